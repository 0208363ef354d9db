/*
 * Keeps a filtered, live list of the Bluetooth tags found by the scanner. While the page is shown,
 * each "NEW_TAG_BLE" message goes to OnNewTagEvent. That method adds the tag to ItemsBle only if
 * it passes the current filter flags and the search text. The bound check-box properties change
 * FiltersAssociated through updateFilters and removeFilter, and every filter change empties
 * ItemsBle and the factory list so the view refills under the new rules. Tapping a tag stores it
 * in DataService and opens the advertising page. Tapping its favourite icon toggles a stored
 * preference and the icon font.
 */
using Acr.UserDialogs;
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.ViewModel.Bluetooth
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class BluetoothViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds which tag types are currently shown. NONE being true lets every type pass, and
        /// switching on any other entry sets NONE to false. Several type entries can be true at
        /// once, and a tag passes if its own type is among them. OnNewTagEvent tests FAVORITE and
        /// CUSTOM before the per-type entries.
        /// </summary>
        private Dictionary<eTagType,bool> FiltersAssociated = new Dictionary<eTagType, bool> {
            { eTagType.NONE, true },
            { eTagType.T, false },
            { eTagType.RHT, false },
            { eTagType.MOV, false },
            { eTagType.MAG, false },
            { eTagType.ANG, false },
            { eTagType.ANALOG_IN, false },
            { eTagType.FAVORITE, false },
            { eTagType.CUSTOM, false }
        };
        
        /// <summary>
        /// Both click commands are created on first read and then reused from these fields.
        /// </summary>
        private Xamarin.Forms.Command _favorite_Clicked;
        private Xamarin.Forms.Command _tag_Clicked;
        private ObservableCollection<BluetoothTag> _itemsBle = new ObservableCollection<BluetoothTag>();
        private ICommand _searchCommand;
        /// <summary>
        /// Starts empty, and every string contains the empty string, so an empty search matches
        /// every tag. Example: SearchText "ab" matches the name "Tag-AB1" because both sides are
        /// lower-cased before comparing.
        /// </summary>
        private string _searchText = string.Empty;
        private ObservableCollection<FilterBle> _itemsFilter = new ObservableCollection<FilterBle>();
        
        private bool _noFilter_Check;
        private bool _tempFilter_Check;
        private bool _rhFilter_Check;
        private bool _movFilter_Check;
        private bool _magFilter_Check;
        private bool _angFilter_Check;
        private bool _aiFilter_Check;
        private bool _favorite_Check;
        private bool _custom_Check;
        
        private List<string> _pickerCustomSource = new List<string>();
        
        public BluetoothViewModel()
        {
            // Setting the property runs removeFilter(true), which also sets every type check to
            // false. Each of those setters runs updateFilters(key, false), so the list starts
            // cleared and only NONE is true.
            NoFilter_Check = true;
        }

        /// <summary>
        /// The order of the tests sets the priority: NONE, then FAVORITE, then CUSTOM, then the
        /// per-type flags. With Favorite checked, the tag's type is not looked at. In every branch
        /// the tag must contain the search text in its name or else in its MAC, with both sides
        /// lower-cased.
        /// </summary>
        private void OnNewTagEvent(App sender, BluetoothTag newTag)
        {
            // Messages for tags flagged isUpdate are ignored, so only arrivals not marked as
            // updates can add to ItemsBle.
            if (newTag.isUpdate)
                return;
            
            if (FiltersAssociated[eTagType.NONE])
            {
                if (newTag.TagName.ToLower().Contains(SearchText.ToLower()))
                {
                    ItemsBle.Add(newTag);
                }
                else if (newTag.TagMac.ToLower().Contains(SearchText.ToLower()))
                {
                    ItemsBle.Add(newTag);
                }
            }
            else if(FiltersAssociated[eTagType.FAVORITE])
            {
                if (newTag.TagName.ToLower().Contains(SearchText.ToLower()) && newTag.Favorite)
                {
                    ItemsBle.Add(newTag);
                }
                else if (newTag.TagMac.ToLower().Contains(SearchText.ToLower()) && newTag.Favorite)
                {
                    ItemsBle.Add(newTag);
                }
            }
            else if(FiltersAssociated[eTagType.CUSTOM])
            {
                if (newTag.TagName.ToLower().Contains(SearchText.ToLower()) && newTag.Custom)
                {
                    ItemsBle.Add(newTag);
                }
                else if (newTag.TagMac.ToLower().Contains(SearchText.ToLower()) && newTag.Custom)
                {
                    ItemsBle.Add(newTag);
                }
            }
            else
            {
                // Only the entry whose key equals the tag's type can match, so at most one Add
                // happens per tag. Example: with T and RHT both checked, an RHT tag passes and a
                // MAG tag does not.
                foreach (var FilterIsChecked in FiltersAssociated)
                {
                    if (newTag.TagType == FilterIsChecked.Key && FilterIsChecked.Value)
                    {
                        if (newTag.TagName.ToLower().Contains(SearchText.ToLower()))
                        {
                            ItemsBle.Add(newTag);
                        }
                        else if (newTag.TagMac.ToLower().Contains(SearchText.ToLower()))
                        {
                            ItemsBle.Add(newTag);
                        }
                    }
                }
                    
            }
        }

        /// <summary>
        /// Any change to a filter, on or off, empties ItemsBle and the factory list first. Turning
        /// a filter on also drops NONE and unticks NoFilter_Check; that setter calls
        /// removeFilter(false), which does nothing, so no loop arises. Turning the last type filter
        /// off leaves NONE false, and only NoFilter_Check sets it back.
        /// </summary>
        private void updateFilters(eTagType key, bool value)
        {
            ItemsBle.Clear();
            FactoryBluetooth.getInstance().ClearList();
            FiltersAssociated[key] = value;
            if (value)
            {
                FiltersAssociated[eTagType.NONE] = false; 
                NoFilter_Check = false;
                // DataService keeps only the filter most recently switched on, not the full set.
                DataService.getInstance().ActiveFilter = key;
            }
        }

        /// <summary>
        /// Does nothing for false, and updateFilters relies on this when it unticks NoFilter_Check.
        /// For true, it re-enables NONE and clears each type check, and each of those setters also
        /// empties the list.
        /// </summary>
        private void removeFilter(bool value)
        {
            if (value)
            {
                FiltersAssociated[eTagType.NONE] = true;
                TempFilter_Check = false;
                RhFilter_Check = false;
                MovFilter_Check = false;
                MagFilter_Check = false;
                AngFilter_Check = false;
                AiFilter_Check = false;
                Favorite_Check = false;
                Custom_Check = false;
                DataService.getInstance().ActiveFilter = eTagType.NONE;
            }
        }

        /// <summary>
        /// Acts on the first listed tag whose name equals the argument, then returns. The
        /// preference is keyed by the MAC, not the name. The icon font comes from the OnPlatform
        /// resource entry whose first platform name matches the running platform.
        /// </summary>
        private void Onfavorite_Clicked(string tagName)
        {
            foreach (BluetoothTag bluetoothTag in ItemsBle)
            {
                if (bluetoothTag.TagName == tagName)
                {
                    if(!bluetoothTag.Favorite)
                    {
                        PreferenceService.SetPreference(bluetoothTag.TagMac ,true);
                        var solidFont = (OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"];
                        bluetoothTag.FontFav = solidFont.Platforms.FirstOrDefault(p => p.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();
                        bluetoothTag.Favorite = true;
                        return;
                    }
                    PreferenceService.RemovePreference(bluetoothTag.TagMac);
                    var regularFont = (OnPlatform<string>)Application.Current.Resources["FontAwesomeRegular"];
                    bluetoothTag.FontFav = regularFont.Platforms.FirstOrDefault(p => p.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();
                    bluetoothTag.Favorite = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the tapped tag by name and stores it in DataService before navigating. Shows a
        /// two-second toast when no listed tag has that name.
        /// </summary>
        private async void Ontag_Clicked(string tagName)
        {
            foreach (BluetoothTag bluetoothTag in ItemsBle)
            {
                if (bluetoothTag.TagName.Equals(tagName))
                {
                    DataService.getInstance().BluetoothTag = bluetoothTag;
                    await NavigationService.NavigateToAsync<AdvertisingViewModel>();
                    return;
                }
            }
            DialogService.ShowToast("Error", 2000);
        }

        #region Bluetooth

        /// <summary>
        /// The subscription is keyed on App.Current and the message name, and
        /// OnBluetooth_OnDisappearing removes it with that same pair. The handler is in place
        /// before the scanner starts.
        /// </summary>
        private async Task OnBluetooth_OnAppearing()
        {
            MessagingCenter.Subscribe<App, BluetoothTag>
                (App.Current, "NEW_TAG_BLE", OnNewTagEvent);
            
            BluetoothService.StartScanner("");
        }

        private async Task OnBluetooth_OnDisappearing()
        {
            MessagingCenter.Unsubscribe<App, BluetoothTag>
                (App.Current, "NEW_TAG_BLE");

            BluetoothService.StopScanner();
        }

        #endregion

        /// <summary>
        /// A new AsyncCommand is built on each read, unlike the cached click commands below.
        /// </summary>
        public ICommand Bluetooth_OnAppearing => new AsyncCommand(OnBluetooth_OnAppearing);
        public ICommand Bluetooth_OnDisappearing => new AsyncCommand(OnBluetooth_OnDisappearing);
        /// <summary>
        /// The command's string parameter is the tag name, and it is passed on unchanged to
        /// Onfavorite_Clicked.
        /// </summary>
        public ICommand Favorite_Clicked =>
            _favorite_Clicked ?? (_favorite_Clicked = new Xamarin.Forms.Command<string>((string param) =>
            { Onfavorite_Clicked(param); return; }));
        public ICommand Tag_Clicked =>
            _tag_Clicked ?? (_tag_Clicked = new Xamarin.Forms.Command<string>((string param) =>
            { Ontag_Clicked(param); return; }));
        public ObservableCollection<BluetoothTag> ItemsBle { get => _itemsBle; set => SetProperty(ref _itemsBle, value); }
        /// <summary>
        /// The text parameter is ignored. The command only empties ItemsBle and the factory list,
        /// and OnNewTagEvent then applies the current SearchText to the tags that arrive next.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ?? (_searchCommand = new Xamarin.Forms.Command<string>((text) => { ItemsBle.Clear(); FactoryBluetooth.getInstance().ClearList(); }));
        public string SearchText{ get => _searchText; set => SetProperty(ref _searchText, value); }
        public ObservableCollection<FilterBle> ItemsFilter { get => _itemsFilter; set => SetProperty(ref _itemsFilter, value); }
        /// <summary>
        /// The side effect runs on every assignment, whether or not the value changed.
        /// </summary>
        public bool NoFilter_Check { get => _noFilter_Check; set { SetProperty(ref _noFilter_Check, value); removeFilter(value); } }
        /// <summary>
        /// Each type check passes its own tag type to updateFilters; for example, ANALOG_IN is tied
        /// to AiFilter_Check.
        /// </summary>
        public bool TempFilter_Check { get => _tempFilter_Check; set { SetProperty(ref _tempFilter_Check, value); updateFilters(eTagType.T, value); } }
        public bool RhFilter_Check { get => _rhFilter_Check; set { SetProperty(ref _rhFilter_Check, value); updateFilters(eTagType.RHT, value); } }
        public bool MovFilter_Check { get => _movFilter_Check; set { SetProperty(ref _movFilter_Check, value); updateFilters(eTagType.MOV, value); } }
        public bool MagFilter_Check { get => _magFilter_Check; set { SetProperty(ref _magFilter_Check, value); updateFilters(eTagType.MAG, value); } }
        public bool AngFilter_Check { get => _angFilter_Check; set { SetProperty(ref _angFilter_Check, value); updateFilters(eTagType.ANG, value); } }
        public bool AiFilter_Check { get => _aiFilter_Check; set { SetProperty(ref _aiFilter_Check, value); updateFilters(eTagType.ANALOG_IN, value); } }
        public bool Favorite_Check { get => _favorite_Check; set { SetProperty(ref _favorite_Check, value); updateFilters(eTagType.FAVORITE, value); } }
        public bool Custom_Check { get => _custom_Check; set { SetProperty(ref _custom_Check, value); updateFilters(eTagType.CUSTOM, value); } }
    }
}
