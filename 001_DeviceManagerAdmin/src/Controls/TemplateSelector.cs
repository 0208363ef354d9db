using DeviceManagerAdmin.Models.Ui;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Controls
{
    /// <summary>
    /// Picks the template of a configuration row by the value it carries: a picker when it has
    /// items, a custom button, an entry, a text, else a switch.
    /// </summary>
    public class TemplateSelector : DataTemplateSelector
    {
        public DataTemplate EntryText { get; set; }
        public DataTemplate Text { get; set; }
        public DataTemplate Switch { get; set; }
        public DataTemplate Picker { get; set; }
        public DataTemplate Custom { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var row = (NfcTagUi)item;
            if (row.Picker_Items != null)
            {
                return Picker;
            }
            if (row.Custom_Value != null)
            {
                return Custom;
            }
            if (row.Edit_Value != null)
            {
                return EntryText;
            }
            if (row.Text_Value != null)
            {
                return Text;
            }
            return Switch;
        }
    }
}
