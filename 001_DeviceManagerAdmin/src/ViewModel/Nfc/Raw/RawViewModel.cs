using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Nfc.Raw
{
    /// <summary>
    /// Shows the pages read from the tag, given as hex by the navigation, four bytes a group; a
    /// tap on the button or a long press on the text hands them on by e-mail.
    /// </summary>
    public class RawViewModel : ViewModelBase
    {
        private string rawData = string.Empty;
        private Color rawDataColor = Color.Transparent;

        public override Task InitializeAsync(object navigationData)
        {
            RawData = string.Join(" ", Converter.SplitInParts(navigationData as string ?? string.Empty, 8));
            return base.InitializeAsync(navigationData);
        }

        private async Task OnCopyAndSend()
        {
            // The text handed on stays marked.
            RawDataColor = Color.LightGray;
            await Email.ComposeAsync(new EmailMessage
            {
                Subject = TranslateExtension.GetLangRessource("NFC_MENU_ACTION_RAW") + " - " + DateTime.Now.ToString("dd/MM/yyyy") + " - " + DateTime.Now.ToString("HH:mm:ss"),
                Body = RawData
            });
        }

        public ICommand CopyAndSend => new AsyncCommand(OnCopyAndSend);
        public ICommand LongPressCommand => new AsyncCommand(OnCopyAndSend);

        public string RawData
        {
            get => rawData;
            set => SetProperty(ref rawData, value);
        }

        public Color RawDataColor
        {
            get => rawDataColor;
            set => SetProperty(ref rawDataColor, value);
        }
    }
}
