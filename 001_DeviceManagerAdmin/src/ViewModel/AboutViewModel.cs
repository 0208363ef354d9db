/*
 * Exposes two commands that hand off to the operating system: one opens the mail app with a
 * support address, and the other opens a documentation page in the platform's preferred browser.
 */
using System;
using System.Windows.Input;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Essentials;

namespace DeviceManagerAdmin.ViewModel
{
    public class AboutViewModel : ViewModelBase
    {
        public AboutViewModel()
        {
        }

        private async System.Threading.Tasks.Task OnContactSupport_Clicked()
        {
            await Launcher.OpenAsync(new Uri("mailto:support@tagvendor.example"));
        }

        private async System.Threading.Tasks.Task OnOpenWebsite_Clicked()
        {
            await Browser.OpenAsync("https://tagvendor.example/documentation/", BrowserLaunchMode.SystemPreferred);
        }

        /// <summary>
        /// Each read of this property, and of the one below, builds a new AsyncCommand rather than
        /// reusing a cached one.
        /// </summary>
        public ICommand ContactSupport_Clicked => new AsyncCommand(OnContactSupport_Clicked);

        public ICommand OpenWebsite_Clicked => new AsyncCommand(OnOpenWebsite_Clicked);
    }
}
