/*
 * A Frame-based card shows an icon, a name and a value in three labels, and flashes when tapped.
 * Four bindable string properties hold the data, and the OnPropertyChanged override copies each
 * new value into its label. The tap handler inverts the colours for 200 ms, then sets the resting
 * colours.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DeviceManagerAdmin.Views.Widgets.Cards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardValueClickable : Frame
    {
        /// <summary>
        /// Applied only to label_font, the same label that displays Icon.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty =
           BindableProperty.Create("FontFamily", typeof(string), typeof(CardValueClickable), null, BindingMode.OneWay);

        public static readonly BindableProperty IconProperty =
          BindableProperty.Create("Icon", typeof(string), typeof(CardValueClickable), null, BindingMode.OneWay);
        public static readonly BindableProperty TextNameProperty =
          BindableProperty.Create("TextName", typeof(string), typeof(CardValueClickable), null, BindingMode.OneWay);
        public static readonly BindableProperty ValueProperty =
          BindableProperty.Create("Value", typeof(string), typeof(CardValueClickable), null, BindingMode.OneWay);

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }

        }
        public string TextName
        {
            get { return (string)GetValue(TextNameProperty); }
            set { SetValue(TextNameProperty, value); }

        }
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Bindable properties raise this only when a value actually changes. Each branch writes
        /// exactly one label, and other property names fall through.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == FontFamilyProperty.PropertyName)
            {
                label_font.FontFamily = FontFamily;
            }
            else if (propertyName == IconProperty.PropertyName)
            {
                label_font.Text = Icon;
            }
            else if (propertyName == TextNameProperty.PropertyName)
            {
                label_text.Text = TextName;
            }
            else if (propertyName == ValueProperty.PropertyName)
            {
                label_value.Text = Value;
            }
        }

        public CardValueClickable()
        {
            // Builds the XAML-declared elements, so the labels exist before any value is pushed
            // into them.
            InitializeComponent();
            
        }

        /// <summary>
        /// The await yields the UI thread so the inverted colours can render. Restoring writes
        /// fixed colours rather than the earlier ones, so the resting look is always a light-blue
        /// background with white text. A second tap within 200 ms starts another flash, and the
        /// last delay to finish leaves those same resting colours.
        /// </summary>
        private async void Frame_tapped(object sender, EventArgs e)
        {
            frame.BackgroundColor = Color.White;
            label_font.TextColor = (Color)Application.Current.Resources["jalnotor_light_blue"];
            label_text.TextColor = (Color)Application.Current.Resources["jalnotor_light_blue"];
            label_value.TextColor = (Color)Application.Current.Resources["jalnotor_light_blue"];
            label_next.TextColor = (Color)Application.Current.Resources["jalnotor_light_blue"];
            await Task.Delay(200);
            frame.BackgroundColor = (Color)Application.Current.Resources["jalnotor_light_blue"];
            label_font.TextColor = Color.White;
            label_text.TextColor = Color.White;
            label_value.TextColor = Color.White;
            label_next.TextColor = Color.White;
        }
    }
}
