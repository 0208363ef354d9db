/*
 * One target value paired with its measured value, both as strings.
 */
namespace DeviceManagerAdmin.Models.Export
{
    public class CalibTargetMeasure
    {
        public string Target { get; set; }
        public string Measured { get; set; }
    }
}
