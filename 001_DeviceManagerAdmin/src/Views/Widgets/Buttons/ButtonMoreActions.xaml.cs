/*
 * Gives tap feedback by flashing inverted colours: on tap the control turns white with a
 * light-blue border, text and icon for 150 ms, then returns to a light-blue background with white
 * text and icon. The blue comes from the app-wide resource "ela_light_blue".
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Widgets.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonMoreActions : Frame
    {
        public ButtonMoreActions()
        {
            // Creates the XAML-named children frame, text and icon that the tap handler recolours.
            InitializeComponent();
        }

        /// <summary>
        /// Each tap restores its own colours 150 ms after it starts, so taps that overlap still end
        /// in the normal colours.
        /// </summary>
        private async void Frame_tapped(object sender, EventArgs e)
        {
            // On click
            this.BackgroundColor = Color.White;
            frame.BorderColor = (Color)Application.Current.Resources["ela_light_blue"];
            text.TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            icon.TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            // Wait for 150 milliseconds
            await Task.Delay(150);
            // Normal color
            this.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];
            frame.BorderColor = (Color)Application.Current.Resources["ela_light_blue"];
            text.TextColor = Color.White;
            icon.TextColor = Color.White;
        }
    }
}
