using System.Collections.Generic;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Models.Ui
{
    /// <summary>
    /// One editable configuration row. It holds a name and separate slots for different input
    /// kinds: free edit text, read-only text, a switch, a picker with its items, and a custom
    /// value. Every setter stores its value and raises a change notification under the property's
    /// literal name, even when the value is unchanged. Which slots a row uses is decided by the
    /// code that fills it, since this class sets nothing itself.
    /// </summary>
    public class NfcTagUi : BindableObject
    {
        #region ConfigName
        private string configName;

        public string ConfigName
        {
            get { return configName; }
            set { configName = value; OnPropertyChanged("ConfigName"); }
        }
        #endregion
        #region Edit_Value
        private string edit_Value;

        public string Edit_Value
        {
            get { return edit_Value; }
            set { edit_Value = value; OnPropertyChanged("Edit_Value"); }
        }
        #endregion
        #region Text_value
        private string text_Value;

        public string Text_Value
        {
            get { return text_Value; }
            set { text_Value = value; OnPropertyChanged("Text_Value"); }
        }
        #endregion
        #region Switch_Value
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        private bool switch_Value;

        public bool Switch_Value
        {
            get { return switch_Value; }
            set { switch_Value = value; OnPropertyChanged("Switch_Value"); }
        }
        #endregion
        #region Picker_Value
        /// <summary>
        /// Stored as object, so any item type can be selected; it starts null.
        /// </summary>
        private object picker_Value;

        public object Picker_Value
        {
            get { return picker_Value; }
            set { picker_Value = value; OnPropertyChanged("Picker_Value"); }
        }
        #endregion
        #region Picker_Items
        /// <summary>
        /// Starts null. Notification fires only when the whole list is replaced; changing items
        /// inside the list raises no event.
        /// </summary>
        private List<object> picker_Items;

        public List<object> Picker_Items
        {
            get { return picker_Items; }
            set { picker_Items = value; OnPropertyChanged("Picker_Items"); }
        }
        #endregion

        #region Custom_Value
        /// <summary>
        /// Starts null, like the other string slots, and notifies under the name "Custom_Value".
        /// </summary>
        private string custom_Value;

        public string Custom_Value
        {
            get { return custom_Value; }
            set { custom_Value = value; OnPropertyChanged("Custom_Value"); }
        }
        #endregion
    }
}
