/*
 * Shape of the JSON held in a custom .elacf resource, filled by
 * RessourceExtension.GetGeotabRessource.
 */
namespace DeviceManagerAdmin.Models.CustomFrame
{
    public class CustomFrameJson
    {
        public string version { get; set; }
        public string type { get; set; }
        public string format { get; set; }
        public string buffer { get; set; }
        public string[] infos { get; set; }
    }
}
