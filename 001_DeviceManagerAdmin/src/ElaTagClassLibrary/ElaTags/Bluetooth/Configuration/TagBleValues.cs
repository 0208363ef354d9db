using ElaTagClassLibrary.ElaTags.Common.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElaTagClassLibrary.ElaTags.Bluetooth.Configuration
{
    /// <summary>
    /// Bluetooth tag holding two records: its configuration, then its values.
    /// </summary>
    public class TagBleValues : TagBase
    {
        /// <summary>
        /// Both records joined by RECORD_JSON, as the Droid Tools split them.
        /// </summary>
        public override string toJson()
        {
            return base.toJson() + RECORD_JSON + (values ?? new JObject()).ToString(Formatting.None);
        }
    }
}
