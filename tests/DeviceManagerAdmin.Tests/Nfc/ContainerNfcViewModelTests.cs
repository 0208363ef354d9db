/*
 * Checks ContainerNfcViewModel.toRows and toSection on one configuration section with a parameter
 * of each kind. toRows picks the field a row fills from the parameter's type, items and readOnly
 * flag. toSection parses the edited fields back into the same section, converting text to the
 * parameter's type and throwing FormatException on text that does not parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceManagerAdmin.ViewModel.Nfc;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using Newtonsoft.Json;
using Xunit;

namespace DeviceManagerAdmin.Tests.Nfc
{
    /// <summary>
    /// The rows of a configuration section, as ConfigExpander's TemplateSelector reads them, and back.
    /// </summary>
    public class ContainerNfcViewModelTests
    {
        /// <summary>
        /// A fresh section is built on each call, so edits in one test do not reach another; count
        /// has no type, yet it is edited as text and comes back as a long.
        /// </summary>
        private static ConfigSection Section() => JsonConvert.DeserializeObject<ConfigSection>(
            "{\"interval\":{\"type\":\"integer\",\"value\":1000},\"offset\":{\"type\":\"number\",\"value\":0.5},\"label\":{\"type\":\"string\",\"value\":\"A\"}," +
            "\"tx\":{\"type\":\"integer\",\"value\":4,\"items\":[0,4,8]},\"led\":{\"type\":\"boolean\",\"value\":false},\"mac\":{\"type\":\"string\",\"value\":\"AB\",\"readOnly\":true}," +
            "\"Sensors\":{\"type\":\"array\",\"value\":\"T\",\"items\":[\"T\",\"RH\"]},\"count\":{\"value\":3}}");

        [Fact]
        public void ToRows_gives_each_parameter_the_row_its_value_needs()
        {
            var rows = ContainerNfcViewModel.toRows(Section()).ToDictionary(r => r.ConfigName);

            Assert.Equal(new[] { "interval", "offset", "label", "tx", "led", "mac", "Sensors", "count" }, rows.Keys);
            Assert.Equal(("1000", "0.5", "A", "3"), (rows["interval"].Edit_Value, rows["offset"].Edit_Value, rows["label"].Edit_Value, rows["count"].Edit_Value));
            // Json.NET reads whole numbers as long, so the picker value is 4L and is the very
            // object at Picker_Items[1].
            Assert.Equal(4L, rows["tx"].Picker_Value);
            Assert.Same(rows["tx"].Picker_Items[1], rows["tx"].Picker_Value);
            Assert.Equal((false, null), (rows["led"].Switch_Value, rows["led"].Edit_Value));
            Assert.Equal(("AB", null), (rows["mac"].Text_Value, rows["mac"].Edit_Value));
            Assert.Equal(("T", null), (rows["Sensors"].Custom_Value, rows["Sensors"].Picker_Items));
            Assert.Empty(ContainerNfcViewModel.toRows(null));
        }

        [Fact]
        public void ToSection_puts_the_edits_back_as_their_types()
        {
            ConfigSection section = Section();
            var rows = ContainerNfcViewModel.toRows(section).ToDictionary(r => r.ConfigName);
            // The leading space in " 250" is accepted; tx's 8L below comes from Picker_Items[2] of
            // [0, 4, 8].
            rows["interval"].Edit_Value = " 250";
            rows["offset"].Edit_Value = "1.25";
            rows["label"].Edit_Value = "B";
            rows["count"].Edit_Value = "7";
            rows["tx"].Picker_Value = rows["tx"].Picker_Items[2];
            rows["led"].Switch_Value = true;
            // mac is read-only and Sensors is an array, so these two edits are ignored and
            // toSection writes back AB and T.
            rows["mac"].Text_Value = "CD";
            rows["Sensors"].Custom_Value = "RH";

            ContainerNfcViewModel.toSection(rows.Values, section);

            Assert.Equal(new object[] { 250L, 1.25, "B", 8L, true, "AB", "T", 7L }, section.Values.Select(p => p.value));
        }

        [Theory]
        [InlineData("interval", "1.5")]
        [InlineData("offset", "x")]
        public void ToSection_refuses_an_entry_that_is_no_number_of_its_type(string name, string text)
        {
            ConfigSection section = Section();
            var rows = ContainerNfcViewModel.toRows(section);
            // 1.5 is no integer and x no number, so each must throw rather than round or default.
            rows.Single(r => r.ConfigName == name).Edit_Value = text;

            Assert.Throws<FormatException>(() => ContainerNfcViewModel.toSection(rows, section));
        }
    }
}
