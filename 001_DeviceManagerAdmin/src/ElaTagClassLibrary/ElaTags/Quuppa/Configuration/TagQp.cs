using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Quuppa.Configuration
{
    /// <summary>
    /// Quuppa tag whose JSON is one "r/json" record.
    /// </summary>
    public class TagQp : TagBase
    {
    }
}
