using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200
{
    /// <summary>
    /// Bluetooth tag whose JSON is one "r/json" record.
    /// </summary>
    public class TagBle : TagBase
    {
    }
}
