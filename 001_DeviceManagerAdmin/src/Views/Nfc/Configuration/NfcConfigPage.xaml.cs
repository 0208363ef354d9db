/*
 * Builds an NFC configuration view entirely in code: a header whose menu button raises ToggleMenu,
 * a summary card, and nine collapsible configuration sections. Card text, section items, section
 * visibility and the help command all come from bindings against the BindingContext, while images,
 * fonts, colours and header text come from application resources and translations.
 */
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using DeviceManagerAdmin.Views.Widgets.Cards;
using DeviceManagerAdmin.Views.Widgets.Expander;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Configuration
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NfcConfigPage : ContentView
    {
        public static readonly BindableProperty Help_ClickedProperty =
            BindableProperty.Create(nameof(Help_Clicked), typeof(ICommand), typeof(NfcConfigPage));

        public ICommand Help_Clicked { internal get; set; }

        public NfcConfigPage()
        {
            // Builds the view in code; this view has no XAML.
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;
        private void OnMenuTapped(object sender, EventArgs e)
        {
            // Forwards the tapped menu button as the sender, not this view.
            ToggleMenu?.Invoke(sender, e);
        }

        private void InitializeComponent()
        {
            // Header row with the actions menu button
            var menuTap = new TapGestureRecognizer();
            menuTap.Tapped += OnMenuTapped;

            var moreActions = new ButtonMoreActions();
            Grid.SetColumn(moreActions, 0);
            moreActions.GestureRecognizers.Add(menuTap);

            var headerGrid = new Grid
            {
                Margin = new Thickness(0, 10, 0, -10),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            headerGrid.Children.Add(moreActions);

            // Summary section
            var resumeLabel = new Label
            {
                Margin = new Thickness(0, 20, 0, -10),
                Text = "Resume",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.Black,
                FontFamily = GetResource<string>("BoldFont"),
                FontSize = 20
            };

            var resumeTitle = new StackLayout { Orientation = StackOrientation.Horizontal };
            resumeTitle.Children.Add(resumeLabel);

            var cardResume = new CardResume();
            cardResume.SetBinding(CardResume.TagNameProperty, "Name");
            cardResume.SetBinding(CardResume.TagTechnoProperty, "Techno");
            cardResume.SetBinding(CardResume.TagVersionProperty, "Version");

            var resumeStack = new StackLayout { Margin = new Thickness(0, 10, 10, 0) };
            resumeStack.Children.Add(cardResume);

            // Configuration section
            var configLabel = new Label
            {
                Margin = new Thickness(0, 20, 0, -10),
                Text = "Configuration",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.Black,
                FontFamily = GetResource<string>("BoldFont"),
                FontSize = 20
            };

            var helpTap = new TapGestureRecognizer();
            helpTap.SetBinding(TapGestureRecognizer.CommandProperty, "Help_Clicked");

            var helpLabel = new Label
            {
                Margin = new Thickness(0, 27, 15, -10),
                Text = Translate("NFC_CONFIG_HELP"),
                HorizontalOptions = LayoutOptions.End,
                TextColor = Color.Black,
                TextDecorations = TextDecorations.Underline,
                FontFamily = GetResource<string>("RegularFont"),
                FontSize = 13
            };
            helpLabel.GestureRecognizers.Add(helpTap);

            var configTitle = new StackLayout { Orientation = StackOrientation.Horizontal };
            configTitle.Children.Add(configLabel);
            configTitle.Children.Add(helpLabel);

            var configStack = new StackLayout();
            configStack.Children.Add(configTitle);
            configStack.Children.Add(CreateConfigFrame("IsWleConfig", "WIREPAS_WHITE", "BRAND_WIREPAS", "ItemsConfigWirepas"));
            configStack.Children.Add(CreateConfigFrame("IsQpeConfig", "QUUPPA_WHITE", "BRAND_QUUPPA", "ItemsConfigQpe"));
            configStack.Children.Add(CreateConfigFrame("IsLoraConfig", "LORA_WHITE", "BRAND_LORA", "ItemsConfigLora"));
            configStack.Children.Add(CreateConfigFrame("IsElaConfig", "ICONE_ELA_WHITE", "BRAND_SENSOR", "ItemsConfigEla"));
            configStack.Children.Add(CreateConfigFrame("IsNetworkConfig", "ICONE_ELA_WHITE", "BRAND_NETWORK", "ItemsConfigNetwork"));
            configStack.Children.Add(CreateConfigFrame("IsBleConfig", "BLUETOOTH_WHITE", "BRAND_BLUETOOTH", "ItemsConfigBle"));
            configStack.Children.Add(CreateConfigFrame("IsBeaconConfig", "IBEACON_WHITE", "BRAND_IBEACON", "ItemsConfigBeacon"));
            configStack.Children.Add(CreateConfigFrame("IsEddystoneConfig", "EDDYSTONE_WHITE", "BRAND_EDDYSTONE", "ItemsConfigEddystone"));
            configStack.Children.Add(CreateConfigFrame("IsSensorConfig", "ICONE_ELA_WHITE", "BRAND_SENSOR", "ItemsConfigSensor"));
            configStack.Children.Add(new BoxView
            {
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(10),
                HeightRequest = 5
            });

            var mainStack = new StackLayout();
            mainStack.Children.Add(headerGrid);
            mainStack.Children.Add(resumeTitle);
            mainStack.Children.Add(resumeStack);
            mainStack.Children.Add(configStack);

            var scrollView = new ScrollView { Content = mainStack };
            Grid.SetColumn(scrollView, 1);

            var rootGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(10) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            rootGrid.Children.Add(scrollView);

            Content = rootGrid;
        }

        /// <summary>
        /// Each section is shown or hidden by the boolean at visibilityPath, so an unset flag
        /// leaves that section's default visibility.
        /// </summary>
        private Frame CreateConfigFrame(string visibilityPath, string imageKey, string headerKey, string itemsPath)
        {
            var expander = new ConfigExpander
            {
                ImageHeader = GetResource<string>(imageKey),
                HeaderText = Translate(headerKey)
            };
            expander.SetBinding(ConfigExpander.ItemsConfigProperty, itemsPath);

            var frame = new Frame
            {
                Margin = new Thickness(0, 10, 10, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = GetResource<Color>("ela_light_blue"),
                CornerRadius = 10,
                HasShadow = false,
                Content = expander
            };
            frame.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return frame;
        }

        private static T GetResource<T>(string key)
        {
            object value = Xamarin.Forms.Application.Current.Resources[key];
            // OnPlatform<T> converts implicitly to T, yielding the value for the running platform.
            if (value is OnPlatform<T> onPlatform)
            {
                return onPlatform;
            }
            // Throws if the resource is missing or is neither T nor OnPlatform<T>.
            return (T)value;
        }

        private static string Translate(string key)
        {
            // No service provider is passed, so translation depends only on the key.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
