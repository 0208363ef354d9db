using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Lora.Configuration
{
    /// <summary>
    /// LoRa tag whose JSON is one "r/json" record; its LoRa configuration is "properties".
    /// </summary>
    public class TagLora : TagBase
    {
        public LoraProperties properties { get; set; }
    }

    /// <summary>
    /// The LoRa configuration. Its "Sensors" parameter lists the sensor types in items; value
    /// joins the ones the tag reports with commas ("T,RH").
    /// </summary>
    public class LoraProperties : ConfigSection
    {
        public ConfigParameter Sensors
        {
            get { return TryGetValue("Sensors", out ConfigParameter sensors) ? sensors : null; }
            set { this["Sensors"] = value; }
        }
    }
}
