/*
 * A tappable Frame shows an icon label and a text label, each filled from a bindable string
 * property. OnPropertyChanged copies each property into its label when it changes. Frame_tapped
 * swaps the colors for 150 ms as a press effect.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Widgets.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonLargeIcon : Frame
    {
        public ButtonLargeIcon()
        {
            // This builds labelIcon, labelText, labelChevron and frame from the XAML.
            InitializeComponent();
            
        }
        /// <summary>
        /// Defaults to null and binds one way from source to control.
        /// </summary>
        public static readonly BindableProperty IconValueProperty = BindableProperty.Create(
  propertyName: "IconValue",
  returnType: typeof(string),
  declaringType: typeof(ButtonLargeIcon),
  defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);

        public string IconValue
        {
            get { return (string)GetValue(IconValueProperty); }
            set { SetValue(IconValueProperty, value); }
        }
        public static readonly BindableProperty TextValueProperty = BindableProperty.Create(
  propertyName: "TextValue",
  returnType: typeof(string),
  declaringType: typeof(ButtonLargeIcon),
  defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);

        public string TextValue
        {
            get { return (string)GetValue(TextValueProperty); }
            set { SetValue(TextValueProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Every property change reaches this override by name, so only these two names update
            // labels and all others are ignored.
            if(propertyName == IconValueProperty.PropertyName)
            {
                labelIcon.Text =IconValue;
            }
            else if (propertyName == TextValueProperty.PropertyName)
            {
                labelText.Text = TextValue;
            }
        }


        async void Frame_tapped(System.Object sender, System.EventArgs e)
        {
            this.frame.BackgroundColor = Color.White;
            labelIcon.TextColor =(Color) Application.Current.Resources["ela_light_blue"];
            labelText.TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            labelChevron.TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            // Awaiting yields to the UI thread, so the pressed colors render before they are
            // restored.
            await Task.Delay(150);
            // The resting look is written here rather than read back, so it must match the XAML's
            // starting colors.
            this.frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];
            labelIcon.TextColor = Color.White;
            labelText.TextColor = Color.White;
            labelChevron.TextColor = Color.White;
        }
    }
}
