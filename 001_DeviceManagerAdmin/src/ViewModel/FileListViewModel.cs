/*
 * Fills a list with the display names of stored files. When a file is tapped, its name goes into
 * the shared DataService singleton before navigation to ViewFileViewModel, whose constructor reads
 * that name. FileName must therefore be set before navigating.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DeviceManagerAdmin.Models.Ui;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel
{
    public class FileListViewModel : ViewModelBase
    {
        private Command openView;
        private ObservableCollection<FileModel> items = new ObservableCollection<FileModel>();

        public FileListViewModel()
        {
            // The bound Items collection is filled on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var file in StorageService.getAllFileInPath())
                {
                    var name = string.Empty;
                    if (Device.RuntimePlatform.Equals("Android"))
                    {
                        // Keeps the text after the first "files" marker without its leading
                        // separator; for example, ".../files/log.txt" splits into "..." and
                        // "/log.txt", which becomes "log.txt".
                        name = file.Split(new string[] { "files" }, StringSplitOptions.None)[1].Substring(1);
                    }
                    else
                    {
                        name = file.Split(new string[] { "DeviceManagerMobile" }, StringSplitOptions.None)[1].Substring(1);
                    }

                    Items.Add(new FileModel { FileName = name });
                    // Overwritten on every pass, so after the loop FileName holds the last listed
                    // file's name.
                    DataService.getInstance().FileName = name;
                }
            });
        }

        /// <summary>
        /// Created once and reused on later reads.
        /// </summary>
        public ICommand OpenView => openView ?? (openView = new Command<string>(async param => await OnViewFileTapped(param)));

        private async System.Threading.Tasks.Task OnViewFileTapped(string fileName)
        {
            DataService.getInstance().FileName = fileName;
            await OpenViewFile();
        }

        private System.Threading.Tasks.Task OpenViewFile()
        {
            return NavigationService.NavigateToAsync<ViewFileViewModel>(true);
        }

        public ObservableCollection<FileModel> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }
    }
}
