/*
 * Every set or remove first writes the phone's store and then rewrites the JSON list of saved
 * keys, so that list follows each change made through this class.
 */
using System.Linq;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace DeviceManagerAdmin.Service.Preference
{
    /// <summary>
    /// Preferences of the phone (favourite MACs, custom frames by "_" + MAC). The saved keys are
    /// kept under SAVED_LIST so that PreferencesList survives a restart.
    /// </summary>
    public class PreferenceService : IPreferenceService
    {
        private const string SAVED_LIST = "SAVED_LIST";

        /// <summary>
        /// Deserialised again on every read. With nothing stored, the default "{}" gives an empty
        /// SavedList. Changes to the returned object are lost unless written back, as SaveKey does.
        /// </summary>
        public PreferencesList PreferencesList =>
            JsonConvert.DeserializeObject<PreferencesList>(Preferences.Get(SAVED_LIST, "{}"));

        public void SetPreference(string key, bool value)
        {
            Preferences.Set(key, value);
            SaveKey(key, true);
        }

        public void SetPreference(string key, string value)
        {
            Preferences.Set(key, value);
            SaveKey(key, true);
        }

        public string GetPreference(string key, string defaultValue)
        {
            return Preferences.Get(key, defaultValue);
        }

        public void RemovePreference(string key)
        {
            Preferences.Remove(key);
            SaveKey(key, false);
        }

        private void SaveKey(string key, bool saved)
        {
            var list = PreferencesList;
            // Removing the key first keeps each key at most once; a key that is set again moves to
            // the end of the list.
            list.SavedList = list.SavedList.Where(k => k != key).ToList();
            if (saved)
            {
                list.SavedList.Add(key);
            }
            Preferences.Set(SAVED_LIST, JsonConvert.SerializeObject(list));
        }
    }
}
