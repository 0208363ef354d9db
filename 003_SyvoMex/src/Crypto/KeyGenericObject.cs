using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Text.Json;

namespace SyvoMex.Crypto
{
    /// <summary>
    /// A key and its kind, exchanged as JSON.
    /// </summary>
    public class KeyGenericObject : IJson
    {
        public EnuKeyType type { get; set; }
        public string key { get; set; }

        /// <summary>
        /// On failure the exception is logged, false is returned and this object is unchanged.
        /// </summary>
        public bool fromJson(string json)
        {
            try
            {
                KeyGenericObject obj = JsonSerializer.Deserialize<KeyGenericObject>(json);
                type = obj.type;
                key = obj.key;
                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
                return false;
            }
        }

        public string toJson()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
