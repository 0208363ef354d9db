/*
 * Sensor type name paired with a checked flag.
 */
namespace DeviceManagerAdmin.Models.Ui.Nfc
{
    public class LoRaModel
    {
        public string SensorType { get; set; }
        public bool ValueCheck { get; set; }
    }
}
