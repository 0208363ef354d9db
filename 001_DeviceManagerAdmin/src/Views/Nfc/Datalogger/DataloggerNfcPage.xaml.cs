/*
 * Builds a scrolling form in code with date, time and time-offset pickers, two switches, and two
 * buttons whose taps run bound commands. Each input binds by property name to whatever
 * BindingContext the page is given. Section labels and framed rows come from shared helpers. Text
 * and styles are read from Application.Current.Resources, so those resources must be loaded before
 * the page is constructed.
 */
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataloggerNfcPage : ContentPage
    {
        public DataloggerNfcPage()
        {
            // Builds the layout in code; this page has no XAML.
            InitializeComponent();
        }

        private void InitializeComponent() {
            Title = "Datalogger";

            var layout = new StackLayout();

            layout.Children.Add(new Label {
                Text = Translate("NFC_DATA_TITLE"),
                HorizontalTextAlignment = TextAlignment.Center,
                FontFamily = GetResource<string>("BoldFont"),
                FontSize = 22,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(20, 20, 0, 20),
                TextColor = Color.Black
            });

            layout.Children.Add(CreateSectionLabel("NFC_DATA_REPORT", new Thickness(10, 0, 0, 0)));
            var reportDatePicker = new DatePicker {
                Format = "dd/MM/yyyy",
                Margin = new Thickness(10, 0, 10, 0),
                FontSize = 15,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            reportDatePicker.SetBinding(DatePicker.DateProperty, "DateBinding");
            layout.Children.Add(CreateFrame("\uF073", reportDatePicker));

            layout.Children.Add(CreateSectionLabel("NFC_DATA_STATE_CALIB", new Thickness(10, 10, 0, 0)));
            var calibrationSwitch = new Switch { Margin = new Thickness(10, 0, 0, 0) };
            calibrationSwitch.SetBinding(Switch.IsToggledProperty, "StateCalibration");
            layout.Children.Add(CreateFrame("\uF00C", calibrationSwitch));

            layout.Children.Add(CreateSectionLabel("NFC_DATA_CALIB_DATE", new Thickness(10, 10, 0, 0)));
            var calibrationDatePicker = new DatePicker {
                Format = "dd/MM/yyyy",
                Margin = new Thickness(10, 0, 10, 0),
                FontSize = 15,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            calibrationDatePicker.SetBinding(DatePicker.DateProperty, "ActualDate");
            layout.Children.Add(CreateFrame("\uF073", calibrationDatePicker));

            layout.Children.Add(CreateSectionLabel("NFC_DATA_CALIB_HOUR", new Thickness(10, 10, 0, 0)));
            var calibrationTimePicker = new TimePicker {
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Format = "HH:mm:ss",
                FontSize = 15
            };
            calibrationTimePicker.SetBinding(TimePicker.TimeProperty, "ActualTime");
            layout.Children.Add(CreateFrame("\uF017", calibrationTimePicker));

            layout.Children.Add(CreateSectionLabel("NFC_DATA_GMT", new Thickness(10, 10, 0, 0)));
            var gmtPicker = new Picker {
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 15
            };
            gmtPicker.SetBinding(Picker.SelectedItemProperty, "GmtSelected");
            gmtPicker.SelectedIndex = 1;
            foreach (var offset in new[] {
                "+00:00", "+01:00", "+02:00", "+03:00", "+04:00", "+05:00", "+06:00", "+07:00",
                "+08:00", "+09:00", "+10:00", "+11:00", "+12:00",
                "-01:00", "-02:00", "-03:00", "-04:00", "-05:00", "-06:00", "-07:00", "-08:00",
                "-09:00", "-10:00", "-11:00", "-12:00" }) {
                gmtPicker.Items.Add(offset);
            }
            layout.Children.Add(CreateFrame("\uF0AC", gmtPicker));

            layout.Children.Add(CreateSectionLabel("NFC_DATA_CALIB_EN", new Thickness(10, 10, 0, 0)));
            var calibrationEnabledSwitch = new Switch { Margin = new Thickness(10, 0, 0, 0) };
            calibrationEnabledSwitch.SetBinding(Switch.IsToggledProperty, "StateCalibEn");
            layout.Children.Add(CreateFrame("\uF00C", calibrationEnabledSwitch));

            layout.Children.Add(CreateSectionLabel("NFC_DATA_CALIB_COEFF", new Thickness(10, 10, 0, 0)));
            var configurationButton = new ButtonLargeIcon {
                TextValue = "Configuration",
                Margin = new Thickness(10, 0, 10, 0)
            };
            configurationButton.SetValue(ButtonLargeIcon.IconValueProperty, "\uF013");
            var configurationTap = new TapGestureRecognizer();
            configurationTap.SetBinding(TapGestureRecognizer.CommandProperty, "OpenConfigurationCoeff");
            configurationButton.GestureRecognizers.Add(configurationTap);
            layout.Children.Add(configurationButton);

            layout.Children.Add(new BoxView {
                BackgroundColor = Color.Black,
                HeightRequest = 1,
                Margin = new Thickness(10)
            });

            var writeButton = new ButtonLargeIcon {
                TextValue = Translate("NFC_DATA_WRITE"),
                Margin = new Thickness(10, 0, 10, 10)
            };
            writeButton.SetValue(ButtonLargeIcon.IconValueProperty, "\uF0C7");
            var writeTap = new TapGestureRecognizer();
            writeTap.SetBinding(TapGestureRecognizer.CommandProperty, "WriteDatalogger");
            writeButton.GestureRecognizers.Add(writeTap);
            layout.Children.Add(writeButton);

            Content = new ScrollView { Content = layout };
        }

        private static Label CreateSectionLabel(string key, Thickness margin) {
            return new Label {
                Text = Translate(key),
                FontFamily = GetResource<string>("RegularFont"),
                FontSize = 15,
                Margin = margin,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.Black
            };
        }

        /// <summary>
        /// Puts an icon-font glyph before the input in a horizontal row, inside a rounded frame
        /// with a light-blue border; every picker and switch row is built here.
        /// </summary>
        private static Frame CreateFrame(string icon, View input) {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.Children.Add(new Label {
                FontFamily = GetResource<string>("FontAwesomeSolid"),
                Text = icon,
                FontSize = 15,
                Margin = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetResource<Color>("ela_light_blue")
            });
            row.Children.Add(input);

            return new Frame {
                BorderColor = GetResource<Color>("ela_light_blue"),
                Margin = new Thickness(10),
                CornerRadius = 10,
                HasShadow = false,
                Padding = new Thickness(10),
                Content = row
            };
        }

        private static string Translate(string key) {
            // The markup extension is called from code, with no service provider passed.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private static T GetResource<T>(string key) {
            // The fonts are OnPlatform<T>, unwrapped to the running platform's value.
            object value = Application.Current.Resources[key];
            if (value is OnPlatform<T> onPlatform)
                return onPlatform;
            // Plain resources are cast directly, so a stored value of another type throws here.
            return (T)value;
        }
    }
}
