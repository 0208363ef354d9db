using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    /// <summary>
    /// Data logger page: the actions menu lies under the table in the same Grid, over the left
    /// 80%; the "more actions" button of the table opens it and its close icon closes it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataloggerPage : ContentPage
    {
        private bool _isFlyoutOpen;

        public DataloggerPage()
        {
            InitializeComponent();
        }

        private void OnToggleMenu(object sender, EventArgs e)
        {
            this._isFlyoutOpen = !this._isFlyoutOpen;
            this.Flyout.IsVisible = this._isFlyoutOpen;
            // The open menu shifts the table past it, so only the table's left edge stays in view.
            this.MainContent.TranslationX = this._isFlyoutOpen ? this.MainContent.Width * 0.8 : 0;
        }
    }
}
