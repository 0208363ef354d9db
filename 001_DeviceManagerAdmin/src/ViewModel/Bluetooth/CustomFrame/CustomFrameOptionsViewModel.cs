/*
 * Lets the user attach one of the app's bundled custom frames, with a note, to the current
 * Bluetooth tag. Appearing copies the tag's name, MAC, type label and icon into bound properties
 * and loads the frame names. Saving stores the choice as a preference and flags the tag as custom,
 * then returns to the previous page.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.CustomFrame
{
    /// <summary>
    /// Picks a bundled custom frame for the current tag. The choice is kept under "_" + MAC as
    /// the frame's name, a slash and the note.
    /// </summary>
    public class CustomFrameOptionsViewModel : ViewModelBase
    {
        private string tagName;
        private string tagMac;
        private string tagType;
        private string labelSensor;
        /// <summary>
        /// Starts empty so the picker is bound to a list before appearing fills it.
        /// </summary>
        private List<string> listCustom = new List<string>();
        private string selectCustom;
        private string noteText;

        private Task OnCustomFrame_OnAppearing()
        {
            BluetoothTag tag = DataService.getInstance().BluetoothTag;
            TagName = tag.TagName;
            TagMac = tag.TagMac;
            TagType = tag.getAssociatedType(tag.TagType);
            LabelSensor = tag.IconTag;
            ListCustom = RessourceExtension.GetAllCustomRessources();
            return Task.CompletedTask;
        }

        private async Task OnSave_Clicked()
        {
            // Without a selection nothing is stored, the tag keeps its flag and the page stays
            // open.
            if (string.IsNullOrEmpty(SelectCustom))
            {
                return;
            }
            // For MAC M, frame F and note N the key is "_M" and the value "F/N"; a null note
            // concatenates as nothing and gives "F/".
            PreferenceService.SetPreference("_" + TagMac, SelectCustom + "/" + NoteText);
            // Set only after the preference is stored, so the flag never marks a tag that has no
            // saved frame.
            DataService.getInstance().BluetoothTag.Custom = true;
            await Application.Current.MainPage.Navigation.PopAsync();
        }

        public ICommand CustomFrame_OnAppearing => new AsyncCommand(OnCustomFrame_OnAppearing);

        public ICommand Save_Clicked => new AsyncCommand(OnSave_Clicked);

        public string TagName
        {
            get => tagName;
            set => SetProperty(ref tagName, value);
        }

        public string TagMac
        {
            get => tagMac;
            set => SetProperty(ref tagMac, value);
        }

        public string TagType
        {
            get => tagType;
            set => SetProperty(ref tagType, value);
        }

        public string LabelSensor
        {
            get => labelSensor;
            set => SetProperty(ref labelSensor, value);
        }

        public List<string> ListCustom
        {
            get => listCustom;
            set => SetProperty(ref listCustom, value);
        }

        public string SelectCustom
        {
            get => selectCustom;
            set => SetProperty(ref selectCustom, value);
        }

        public string NoteText
        {
            get => noteText;
            set => SetProperty(ref noteText, value);
        }
    }
}
