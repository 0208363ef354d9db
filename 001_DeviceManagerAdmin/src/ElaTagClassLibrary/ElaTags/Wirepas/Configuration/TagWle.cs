using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Wirepas.Configuration
{
    /// <summary>
    /// Wirepas tag whose JSON is one "r/json" record.
    /// </summary>
    public class TagWle : TagBase
    {
    }
}
