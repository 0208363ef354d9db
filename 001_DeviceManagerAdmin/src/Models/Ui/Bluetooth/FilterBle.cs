using System;

namespace DeviceManagerAdmin.Models.Ui.Bluetooth
{
    /// <summary>
    /// One named filter choice with its checked state.
    /// </summary>
    public class FilterBle
    {
        public String FilterName { get; set; }
        public bool IsChecked { get; set; }
    }
}
