using System;
using System.Collections.Generic;
using System.Linq;
using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace DeviceManagerAdmin.Factories.Lora
{
    /// <summary>
    /// Builds a LoRa tag's Sensors parameter from the sensors the user checked.
    /// </summary>
    public class FactoryLoRa
    {
        private static FactoryLoRa instance;

        public static FactoryLoRa getInstance()
        {
            if (instance == null)
            {
                instance = new FactoryLoRa();
            }
            return instance;
        }

        /// <summary>
        /// The "array" parameter listing items, whose value joins with commas the checked sensors
        /// (joined, "T,RH") in the order of items; a name that items does not list is dropped, and
        /// nothing checked gives "".
        /// </summary>
        public ConfigParameter computeLoraValue(List<object> items, string joined)
        {
            var chosen = joined.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return new ConfigParameter
            {
                type = "array",
                items = items,
                value = string.Join(",", items.Select(i => i.ToString()).Where(chosen.Contains))
            };
        }
    }
}
