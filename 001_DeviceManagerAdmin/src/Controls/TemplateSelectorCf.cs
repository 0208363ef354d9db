using DeviceManagerAdmin.Models.Ui;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Controls
{
    /// <summary>
    /// Custom frame list: a row carrying a Title is a section heading, any other row a tile (the
    /// tile template shows Value, Details and Icon, never Title).
    /// </summary>
    public class TemplateSelectorCf : DataTemplateSelector
    {
        public DataTemplate Title { get; set; }
        public DataTemplate Tile { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return string.IsNullOrEmpty(((CustomFrameUi)item).Title) ? Tile : Title;
        }
    }
}
