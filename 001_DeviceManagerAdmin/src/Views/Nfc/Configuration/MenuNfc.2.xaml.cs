using System;
using DeviceManagerAdmin.Helpers;
using DeviceManagerAdmin.Resources;
using DeviceManagerAdmin.Services.Navigation;
using DeviceManagerAdmin.ViewModels.Configuration.Nfc;
using DeviceManagerAdmin.Views.Widgets.Cards;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static System.Net.Mime.MediaTypeNames;

namespace DeviceManagerAdmin.Views.Nfc.Configuration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuNfc : ContentView
    {
        internal bool is_clear = false;

        public MenuNfc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the command on the tapped recognizer with that recognizer's own parameter; a
        /// recognizer without a Command, like the header's close icon, does nothing.
        /// </summary>
        private void OnMenuTapped(object sender, EventArgs e)
        {
            ((TapGestureRecognizer)sender).Command?.Execute(((TapGestureRecognizer)sender).CommandParameter);
        }
    }
}
