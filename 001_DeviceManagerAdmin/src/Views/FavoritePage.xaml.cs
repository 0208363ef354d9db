/*
 * Code-behind for a Xamarin.Forms page that reacts to two kinds of taps. One handler switches a
 * star label between the solid and regular FontAwesome font families chosen for the current
 * platform. The other briefly highlights a tapped card in blue and then sets it back. Both
 * handlers find their controls by child index, so they depend on the layout order in the XAML.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoritePage : ContentPage
    {
        public FavoritePage()
        {
            InitializeComponent();
        }
        
        
        void Favorite_Star_Tapped(Object sender, EventArgs e)
        {
            // The sender must be a StackLayout whose first child is the star Label, or the casts
            // throw InvalidCastException.
            Label labelFontstar = (Label)((StackLayout)sender).Children[0];
            string currentFont = labelFontstar.FontFamily;
            // Picks the OnPlatform entry whose first platform name equals Device.RuntimePlatform.
            // If no entry matches, FirstOrDefault returns null and reading Value throws.
            object fullstarspace = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
            object emptystarfontspace = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeRegular"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
            // If the star currently uses the solid family, it becomes regular. Any other family,
            // including an unset one, becomes solid.
            if (currentFont == fullstarspace.ToString())
            {
                labelFontstar.FontFamily = emptystarfontspace.ToString();
            }
            else
            {
                labelFontstar.FontFamily = fullstarspace.ToString();
            }
        }        

        async void Frame_Tapped(object sender, EventArgs e)
        {
            Frame frame = (Frame)sender;
            // Expects the Grid children in this order: a Label at 0, a StackLayout with two Labels
            // at 1, a StackLayout at 2, and a Label at 3.
            Grid grid = (Grid)((Frame)sender).Content;
            frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];
            ((Label)grid.Children[0]).TextColor = Color.White;
            ((Label)((StackLayout)grid.Children[1]).Children[0]).TextColor = Color.White;
            ((Label)((StackLayout)grid.Children[1]).Children[1]).TextColor = Color.White;
            ((Label)((StackLayout)grid.Children[2]).Children[0]).TextColor = Color.White;
            ((Label)grid.Children[3]).TextColor = Color.White;
            // The 200 ms wait makes a short flash. Afterwards the colors are set to fixed values,
            // not to the colors the card had before the tap.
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
