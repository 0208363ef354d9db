// Stand-in for Xamarin.Essentials Preferences: the phone's key/value store, kept for real in a
// JSON file (StorePath) so that values survive a restart of the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object sync = new object();

        /// <summary>
        /// File holding the values; a run or a test may point it elsewhere.
        /// </summary>
        public static string StorePath { get; set; } =
            Path.Combine(Path.GetTempPath(), "DeviceManagerAdmin", "preferences.json");

        // The values of the file last read, kept until StorePath changes: reads need no file access.
        private static string loadedPath;
        private static Dictionary<string, string> loaded;

        private static Dictionary<string, string> Load()
        {
            if (loadedPath != StorePath)
            {
                loaded = File.Exists(StorePath)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(StorePath))
                    : new Dictionary<string, string>();
                loadedPath = StorePath;
            }
            return loaded;
        }

        private static void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
            File.WriteAllText(StorePath, JsonSerializer.Serialize(values));
            loaded = values;
            loadedPath = StorePath;
        }

        public static bool ContainsKey(string key)
        {
            lock (sync) return Load().ContainsKey(key);
        }

        public static void Remove(string key)
        {
            lock (sync)
            {
                var values = Load();
                if (values.Remove(key))
                {
                    Save(values);
                }
            }
        }

        public static void Clear()
        {
            lock (sync) Save(new Dictionary<string, string>());
        }

        public static string Get(string key, string defaultValue)
        {
            lock (sync) return Load().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static bool Get(string key, bool defaultValue)
        {
            var value = Get(key, (string)null);
            return value == null ? defaultValue : bool.Parse(value);
        }

        public static void Set(string key, string value)
        {
            lock (sync)
            {
                var values = Load();
                values[key] = value;
                Save(values);
            }
        }

        public static void Set(string key, bool value)
        {
            Set(key, value.ToString());
        }
    }
}
