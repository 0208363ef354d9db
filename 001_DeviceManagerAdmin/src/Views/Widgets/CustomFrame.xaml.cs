/*
 * A Frame-based widget that exposes text, icon, colour and command settings as bindable properties
 * and copies each change onto its child elements. Every property setter goes through SetValue,
 * which raises OnPropertyChanged with the property's registered name. That override then copies
 * the new value to the value label, the icon label or the frame itself. For the icon it also picks
 * a font family from an application resource by matching the current runtime platform. A tap
 * handler briefly swaps the colours, and those changes flow through the same path.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomFrame : Frame
    {
        
        public CustomFrame()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Registered under the name "Value", which OnPropertyChanged compares against to update
        /// the value label's text. All the properties here default to two-way binding.
        /// </summary>
        public static readonly BindableProperty ValueTextProperty
            = BindableProperty.Create(
                "Value",
                typeof(string),
                typeof(CustomFrame),
                null,
                BindingMode.TwoWay);

        public string Value
        {
            set { SetValue(ValueTextProperty, value); }
            get { return (string)GetValue(ValueTextProperty); }
        }

        public static readonly BindableProperty IconTextProperty
            = BindableProperty.Create(
                "Icon",
                typeof(string),
                typeof(CustomFrame),
                null,
                BindingMode.TwoWay);

        public string Icon
        {
            set { SetValue(IconTextProperty, value); }
            get { return (string)GetValue(IconTextProperty); }
        }

        /// <summary>
        /// Registered as "TextColor", so a change recolours both the value label and the icon
        /// label.
        /// </summary>
        public static readonly BindableProperty ValueColorProperty
            = BindableProperty.Create(
                "TextColor",
                typeof(Color),
                typeof(CustomFrame),
                default(Color),
                BindingMode.TwoWay);

        public Color TextColor
        {
            set { SetValue(ValueColorProperty, value); }
            get { return (Color)GetValue(ValueColorProperty); }
        }

        public static readonly BindableProperty BackgroundFrameProperty
            = BindableProperty.Create(
                "BackgroundFrame",
                typeof(Color),
                typeof(CustomFrame),
                default(Color),
                BindingMode.TwoWay);

        public Color BackgroundFrame
        {
            set { SetValue(BackgroundFrameProperty, value); }
            get { return (Color)GetValue(BackgroundFrameProperty); }
        }

        public static readonly BindableProperty BorderFrameProperty
            = BindableProperty.Create(
                "BorderFrame",
                typeof(Color),
                typeof(CustomFrame),
                default(Color),
                BindingMode.TwoWay);

        public Color BorderFrame
        {
            set { SetValue(BorderFrameProperty, value); }
            get { return (Color)GetValue(BorderFrameProperty); }
        }

        /// <summary>
        /// Each branch matches the registered name of one bindable property. Other names, including
        /// those of the base Frame properties, only reach the base handler.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ValueTextProperty.PropertyName)
            {
                value.Text = Value;
            }
            else if (propertyName == ValueColorProperty.PropertyName)
            {
                value.TextColor = TextColor;
                icon.TextColor = TextColor;
            }
            else if (propertyName == IconTextProperty.PropertyName)
            {
                // This one glyph code takes its font from the "FontAwesomeBrands" resource; every
                // other icon value uses "FontAwesomeSolid".
                if (Icon == "\uF294")
                {
                    // The resource is cast to OnPlatform<string>, and the entry whose first
                    // platform name equals Device.RuntimePlatform supplies the font family. An
                    // entry for the current platform is required: otherwise FirstOrDefault yields
                    // null before .Value is read.
                    var result = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeBrands"])
                        .Platforms
                        .FirstOrDefault(p => p.Platform
                          .FirstOrDefault() == Device.RuntimePlatform).Value;

                    this.icon.FontFamily = result.ToString();
                }
                else
                {
                    var result = ((OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"])
                    .Platforms
                    .FirstOrDefault(p => p.Platform
                        .FirstOrDefault() == Device.RuntimePlatform).Value;

                    this.icon.FontFamily = result.ToString();
                }
                icon.Text = Icon;
            }
            else if (propertyName == BackgroundFrameProperty.PropertyName)
            {
                frame.BackgroundColor = BackgroundFrame;
            }
            else if (propertyName == BorderFrameProperty.PropertyName)
            {
                frame.BorderColor = BorderFrame;
            }
        }

        /// <summary>
        /// Gives tap feedback: a white background with light-blue text for 150 ms, then a
        /// light-blue background with white text. Each assignment passes through OnPropertyChanged,
        /// so the child elements update at once. It always ends on the light-blue background, not
        /// on the colours held before the tap. Being async void, it returns to its caller at the
        /// delay.
        /// </summary>
        private async void Frame_tapped(object sender, EventArgs e)
        {
            BackgroundFrame = Color.White;
            TextColor = (Color)Application.Current.Resources["ela_light_blue"];
            await System.Threading.Tasks.Task.Delay(150);
            BackgroundFrame = (Color)Application.Current.Resources["ela_light_blue"];
            TextColor = Color.White;
        }


        public event EventHandler Clicked;

        /// <summary>
        /// Bindable command slot with two-way binding; the code here only stores and returns it.
        /// </summary>
        public static BindableProperty ClickCommandProperty =
       BindableProperty.Create("ClickCommand", typeof(ICommand), typeof(CustomFrame), null, BindingMode.TwoWay);

        public ICommand ClickCommand
        {
            get { return (ICommand)GetValue(ClickCommandProperty); }
            set { SetValue(ClickCommandProperty, value); }
        }
    }
}
