namespace DeviceManagerAdmin
{
    /// <summary>
    /// Values shared between pages. CalibrationResultFromServer is the calibration result a server
    /// gives for CalibrationResultPage(string); nothing in this program sets it.
    /// </summary>
    public static class Utility
    {
        public static CalibrationResultHolder CalibrationResultFromServer { get; set; }
    }

    /// <summary>
    /// A set result becomes the binding context of CalibrationResultPage(string).
    /// </summary>
    public class CalibrationResultHolder
    {
        public object result { get; set; }
    }
}
