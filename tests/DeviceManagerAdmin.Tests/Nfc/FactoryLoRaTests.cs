/*
 * Checks that computeLoraValue keeps only the checked sensors found in items, in the order of
 * items, as an array parameter sharing the given list: MAG,T,CO2 becomes T,MAG, and CO2 is
 * dropped.
 */
using System.Collections.Generic;
using DeviceManagerAdmin.Factories.Lora;
using Xunit;

namespace DeviceManagerAdmin.Tests.Nfc
{
    public class FactoryLoRaTests
    {
        [Theory]
        [InlineData("MAG,T,CO2", "T,MAG")]
        [InlineData("", "")]
        public void ComputeLoraValue_joins_the_checked_sensors_in_the_order_of_items(string joined, string value)
        {
            var items = new List<object> { "T", "RH", "MAG" };

            var sensors = FactoryLoRa.getInstance().computeLoraValue(items, joined);

            Assert.Equal(("array", value), (sensors.type, sensors.value));
            Assert.Same(items, sensors.items);
        }
    }
}
