/*
 * Gives tapped frames a short press flash: each handler inverts a frame's colours to a white
 * background with "ela_light_blue" text, waits 150 ms, then restores the light-blue background
 * with white text. The two handlers differ only in how many child labels they recolour, four or
 * three.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Connect
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectPage : ContentPage
    {
        public ConnectPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Expects the sender to be a Frame whose Content is a StackLayout with at least four Label
        /// children; any other layout makes a cast or the index throw. The colour comes from the
        /// application resources, so a missing "ela_light_blue" key also fails here.
        /// </summary>
        private async void Frame_Tapped(object sender, EventArgs e)
        {
            var frame = (Frame)sender;

            // Change

            frame.BackgroundColor = Color.White;

            ((Label)((StackLayout)frame.Content).Children[0]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)((StackLayout)frame.Content).Children[1]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)((StackLayout)frame.Content).Children[2]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)((StackLayout)frame.Content).Children[3]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];

            // Awaiting hands control back to the UI so the inverted colours are drawn before the
            // restore code runs.
            await Task.Delay(150);

            //Return

            frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];

            ((Label)((StackLayout)frame.Content).Children[0]).TextColor = Color.White;
            ((Label)((StackLayout)frame.Content).Children[1]).TextColor = Color.White;
            ((Label)((StackLayout)frame.Content).Children[2]).TextColor = Color.White;
            ((Label)((StackLayout)frame.Content).Children[3]).TextColor = Color.White;
        }

        /// <summary>
        /// Same flash as Frame_Tapped, but only the first three children must be Labels; any later
        /// child keeps its colours.
        /// </summary>
        private async void Frame_Tapped_2(object sender, EventArgs e)
        {
            var frame = (Frame)sender;

            // Change

            frame.BackgroundColor = Color.White;

            ((Label)((StackLayout)frame.Content).Children[0]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)((StackLayout)frame.Content).Children[1]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)((StackLayout)frame.Content).Children[2]).TextColor = (Color)Application.Current.Resources["ela_light_blue"];

            await Task.Delay(150);

            //Return

            frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];

            ((Label)((StackLayout)frame.Content).Children[0]).TextColor = Color.White;
            ((Label)((StackLayout)frame.Content).Children[1]).TextColor = Color.White;
            ((Label)((StackLayout)frame.Content).Children[2]).TextColor = Color.White;
        }
    }
}
