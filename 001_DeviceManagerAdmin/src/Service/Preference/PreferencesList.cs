using System.Collections.Generic;

namespace DeviceManagerAdmin.Service.Preference
{
    /// <summary>
    /// Keys saved through the preference service; the phone's store cannot list its own keys.
    /// </summary>
    public class PreferencesList
    {
        public List<string> SavedList { get; set; } = new List<string>();
    }
}
