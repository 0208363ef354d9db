/*
 * Describes one software entry of the version service's JSON as strings: its ID, name, version,
 * build date, news text and download link. Each property is left out of serialized JSON while it
 * is null.
 */
using System.Text.Json.Serialization;

namespace SyvoMex.Model.Versionning
{
    public class SoftwareVersionInfo
    {
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string softID { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string softName { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string version { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string buildDate { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string softNews { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string directLinkUrl { get; set; }
    }
}
