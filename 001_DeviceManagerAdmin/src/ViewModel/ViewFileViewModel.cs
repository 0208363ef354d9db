/*
 * Shows the text of the file whose name was put into DataService.FileName before navigation, and
 * lets the user email that file as an attachment. The file is read once, in the constructor.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Essentials;

namespace DeviceManagerAdmin.ViewModel
{
    public class ViewFileViewModel : ViewModelBase
    {
        private string text;

        public ViewFileViewModel()
        {
            Text = StorageService.ReadFile(DataService.getInstance().FileName);
        }

        public ICommand ExportFile => new AsyncCommand(onExportFile);

        private async System.Threading.Tasks.Task onExportFile()
        {
            // IsBusy is cleared in the finally block, so it resets even if composing the email
            // throws.
            IsBusy = true;
            // The subject carries the local date and time as dd/MM/yyyy and HH:mm:ss from two
            // separate reads of DateTime.Now; the body is just the file name.
            var message = new EmailMessage
            {
                Subject = "Export - " + DateTime.Now.ToString("dd/MM/yyyy") + " - " + DateTime.Now.ToString("HH:mm:ss"),
                Body = DataService.getInstance().FileName,
            };

            var uri = StorageService.GetFilePath(DataService.getInstance().FileName);
            message.Attachments.Add(new EmailAttachment(uri));
            try
            {
                // With ConfigureAwait(false), the finally block may run off the UI thread.
                await Email.ComposeAsync(message).ConfigureAwait(false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }
    }
}
