namespace DeviceManagerAdmin.Models.Ui
{
    /// <summary>
    /// Wraps one file name for list display.
    /// </summary>
    public class FileModel
    {
        public string FileName { get; set; }
    }
}
