using Xamarin.Forms;

namespace DeviceManagerAdmin.Models.Ui
{
    /// <summary>
    /// One menu row with two action slots. Only the first slot's icon and text notify bound views
    /// when they change. Every other property is a plain auto-property, so it must be set before
    /// binding to appear.
    /// </summary>
    public class MenuNfcAction : BindableObject
    {
		#region FrameIcon
		private string frameIcon;

		public string FrameIcon
		{
			get { return frameIcon; }
			set { frameIcon = value; OnPropertyChanged("FrameIcon"); }
		}
		#endregion

		#region FrameText
		private string frameText;

		public string FrameText
		{
			get { return frameText; }
			set { frameText = value; OnPropertyChanged("FrameText"); }
		}
		#endregion

		public Color FrameColor { get; set; }

		/// <summary>
		/// Text and Visible in the first slot do not notify.
		/// </summary>
		public string Text { get; set; }

		public bool Visible { get; set; }

		#region FrameIcon2
		/// <summary>
		/// The second slot has no notifying members.
		/// </summary>
		public string FrameIcon2 { get; set; }

		#endregion
		#region FrameText2
		public string FrameText2 { get; set; }
		#endregion

		public Color FrameColor2 { get; set; }

		public string Text2 { get; set; }

		public bool Visible2 { get; set; }
	}
}
