using Xamarin.Forms;

namespace DeviceManagerAdmin.Models.Ui
{
    /// <summary>
    /// One display row for a custom frame: its title, category, value and details, plus color, icon
    /// and two integer sizes.
    /// </summary>
    public class CustomFrameUi
    {
        public string Title { get; set; }
        public eCategoryCf FrameElement { get; set; }
        public string Value { get; set; }
        public string Details { get; set; }
        public Color ColorFrame { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// AdvSize and SrSize are plain ints that start at zero.
        /// </summary>
        public int AdvSize { get; set; }
        public int SrSize { get; set; }
    }
}
