using System.Collections.Generic;
using Newtonsoft.Json;

namespace ElaTagClassLibrary.ElaTags.Common.Configuration
{
    /// <summary>
    /// One parameter of a configuration: {"type":"integer","value":1000,"items":[...],"readOnly":true}.
    /// type is "string", "integer", "number", "boolean" or "array"; items lists the values it may
    /// take (for an array, the ones value may join with commas).
    /// </summary>
    public class ConfigParameter
    {
        public string type { get; set; }
        public object value { get; set; }
        public List<object> items { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool readOnly { get; set; }
    }
}
