using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Elason.Configuration
{
    /// <summary>
    /// Tag whose JSON is one "r/eson" record. custom_frame.value is its custom frame as
    /// FramecustomWrapper.unwrap reads it.
    /// </summary>
    public class TagElasonBase : TagBase
    {
        public ConfigParameter custom_frame { get; set; }
    }
}
