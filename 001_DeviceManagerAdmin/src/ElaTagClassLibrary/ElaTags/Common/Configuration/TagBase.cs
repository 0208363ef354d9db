using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElaTagClassLibrary.ElaTags.Common.Configuration
{
    /// <summary>
    /// What every tag model holds. The tag's JSON is this class's members, lowercase as in the JSON:
    /// {"title":"TagBle","version":"2.1.0","name":"P T 000001","power":true,
    ///  "ble":{"interval":{"type":"integer","value":1000}, ...}, "ibeacon":{...}, ...}
    /// title is the model's class name (TagBleFactory); each section present is one configuration
    /// of the tag, a section absent from the JSON stays null and is not written back.
    /// </summary>
    public abstract class TagBase
    {
        /// <summary>
        /// Separates the two records of TagBleValues and TagWleValues in toJson; its hex is the
        /// HEADER_R_JSON that the Droid Tools split on.
        /// </summary>
        public const string RECORD_JSON = "r/json";

        public static readonly JsonSerializerSettings SETTINGS = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };

        protected TagBase()
        {
            title = GetType().Name;
        }

        public string title { get; set; }
        /// <summary>
        /// Firmware version, e.g. "2.1.0" (Configuration.ALLOWED_EN12830_FIRM, NFC_MENU_400).
        /// </summary>
        public string version { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Power state the tag takes after the write: true on, false off (kiosk 24 months);
        /// null when the tag's JSON has none.
        /// </summary>
        public bool? power { get; set; }

        public ConfigSection ble { get; set; }
        public ConfigSection ibeacon { get; set; }
        public ConfigSection eddystone { get; set; }
        public ConfigSection sensor { get; set; }
        public ConfigSection network { get; set; }
        public ConfigSection wirepas { get; set; }
        public ConfigSection quuppa { get; set; }
        public ConfigSection ela { get; set; }

        /// <summary>
        /// Second record of a two-record tag (TagBleValues, TagWleValues), read as it is.
        /// </summary>
        [JsonIgnore]
        public JObject values { get; set; }

        public virtual string toJson()
        {
            return JsonConvert.SerializeObject(this, SETTINGS);
        }
    }
}
