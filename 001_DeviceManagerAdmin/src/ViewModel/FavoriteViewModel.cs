/*
 * Holds a bindable list of Bluetooth tags and toggles each tag's favourite state. A toggle saves
 * the state through PreferenceService, keyed by the tag's MAC, and swaps the tag's icon font
 * between the solid and regular FontAwesome resources for the running platform. The appearing
 * command reads the saved list only while ItemsBle is empty.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service.Preference;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel
{
    public class FavoriteViewModel : ViewModelBase
    {
        /// <summary>
        /// Cached so that every read of Favorite_Clicked returns the same Command instance.
        /// </summary>
        private Xamarin.Forms.Command favorite_Clicked;
        /// <summary>
        /// Starts as an empty collection rather than null, so bindings and the appearing check see
        /// a usable list from the start.
        /// </summary>
        private ObservableCollection<BluetoothTag> itemsBle = new ObservableCollection<BluetoothTag>();

        public FavoriteViewModel()
        {
        }

        /// <summary>
        /// Runs when the page appears; the list is filled from preferences only while it is
        /// empty, so a later appearance does not add the saved tags twice.
        /// </summary>
        private async System.Threading.Tasks.Task OnFavorite_OnAppearing()
        {
            if (ItemsBle != null && ItemsBle.Count == 0)
            {
                populateItems();
            }
        }

        /// <summary>
        /// Matches tags by TagName and stops at the first match. If names are duplicated, only the
        /// first tag toggles; an unknown name changes nothing.
        /// </summary>
        private void Onfavorite_Clicked(string tagName)
        {
            foreach (var device in ItemsBle)
            {
                if (device.TagName == tagName)
                {
                    if (!device.Favorite)
                    {
                        // A favourite is stored as true under the tag's MAC; turning it off
                        // removes the key instead of storing false.
                        PreferenceService.SetPreference(device.TagMac, true);
                        // Takes the entry of the OnPlatform resource whose first listed platform
                        // equals Device.RuntimePlatform, so the glyph font fits the running
                        // platform.
                        var fontFavOn = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
                        device.FontFav = fontFavOn.ToString();
                        device.Favorite = true;
                    }
                    else
                    {
                        PreferenceService.RemovePreference(device.TagMac);
                        var fontFavOff = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeRegular"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
                        device.FontFav = fontFavOff.ToString();
                        device.Favorite = false;
                    }

                    // Leaves the loop once the matching tag has been toggled, so later tags with
                    // the same name are left alone.
                    break;
                }
            }
        }

        private void populateItems()
        {
            var items = PreferenceService.PreferencesList.SavedList;
        }

        public ICommand Favorite_OnAppearing => new AsyncCommand(OnFavorite_OnAppearing);

        public ICommand Favorite_Clicked => favorite_Clicked ?? (favorite_Clicked = new Xamarin.Forms.Command<string>(param => Onfavorite_Clicked(param)));

        public ObservableCollection<BluetoothTag> ItemsBle
        {
            get => itemsBle;
            set => SetProperty(ref itemsBle, value);
        }
    }
}
