/*
 * Contract for storing, reading and removing phone preferences by key, with PreferencesList naming
 * the keys saved.
 */
namespace DeviceManagerAdmin.Service.Preference
{
    public interface IPreferenceService
    {
        PreferencesList PreferencesList { get; }

        void SetPreference(string key, bool value);

        void SetPreference(string key, string value);

        string GetPreference(string key, string defaultValue);

        void RemovePreference(string key);
    }
}
