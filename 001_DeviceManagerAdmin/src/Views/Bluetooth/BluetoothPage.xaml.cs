/*
 * Code-behind for a Xamarin.Forms page whose tap handlers restyle views in place: one toggles an
 * icon label's font family, the other briefly highlights a tapped card. Both cast sender and
 * children by position, so the XAML layout must match.
 */
using System;
using System.Linq;
using Xamarin.Forms;
namespace DeviceManagerAdmin.Views.Bluetooth
{
    public partial class BluetoothPage : ContentPage
    {
        public BluetoothPage()
        {
            InitializeComponent();
        }

        private void Favorite_Star_Tapped(object sender, EventArgs e)
        {
            // Assumes the tapped StackLayout's first child is the icon label.
            Label fontFav = ((Label)((StackLayout)sender).Children[0]);
            // Takes the resource entry whose first listed platform equals Device.RuntimePlatform.
            string starEmpty = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();
            string starFull = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeRegular"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();
            // The Solid family switches to Regular; any other family switches to Solid.
            if (fontFav.FontFamily == starEmpty) fontFav.FontFamily = starFull;
            else fontFav.FontFamily = starEmpty;
        }

        private async void Frame_Tapped(object sender, EventArgs e)
        {
            // Expects Grid content with labels at indices 0 and 3 and StackLayouts at 1 and 2.
            Frame frame = (Frame)sender;
            Grid grid = (Grid)((Frame)sender).Content;
            frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)grid.Children[0]).TextColor = Color.White;
            ((Label)((StackLayout)grid.Children[1]).Children[0]).TextColor = Color.White;
            ((Label)((StackLayout)grid.Children[1]).Children[1]).TextColor = Color.White;
            ((Label)((StackLayout)grid.Children[2]).Children[0]).TextColor = Color.White;
            ((Label)grid.Children[3]).TextColor = Color.White;


            // Holds the highlight 200 ms without blocking the UI thread, then sets fixed colours
            // rather than the previous ones.
            await System.Threading.Tasks.Task.Delay(200);

            frame.BackgroundColor = Color.White;
            ((Label)grid.Children[0]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)((StackLayout)grid.Children[1]).Children[0]).TextColor = Color.Black;
            ((Label)((StackLayout)grid.Children[1]).Children[1]).TextColor = Color.Black;
            ((Label)((StackLayout)grid.Children[2]).Children[0]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)grid.Children[3]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];

        }

    }
}
