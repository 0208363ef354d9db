/*
 * Implements a tappable filter chip: a Frame whose label shows Text and whose colors show the
 * IsCheck state. Each tap flips IsCheck, and the resulting property-change notification repaints
 * the frame and label: light blue with white text when checked, white with black text and border
 * when not.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Widgets.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonFilter : Frame
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ButtonFilter));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// IsCheck defaults to false, and its TwoWay default binding mode writes taps back to a
        /// bound source.
        /// </summary>
        public static readonly BindableProperty IsCheckProperty = BindableProperty.Create(nameof(IsCheck), typeof(bool), typeof(ButtonFilter),false, BindingMode.TwoWay);
        public bool IsCheck
        {
            get { return (bool)GetValue(IsCheckProperty); }
            set { SetValue(IsCheckProperty, value); }
        }

        public ButtonFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Xamarin calls this after a bindable property changes value, so the visuals follow
        /// IsCheck whether a binding or a tap sets it.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == TextProperty.PropertyName)
            {
                label.Text = Text;
            }
            else if(propertyName == IsCheckProperty.PropertyName)
            {
                if (IsCheck == true)
                {
                    // The cast needs the application resources to hold a Color under this key; a
                    // missing key throws.
                    frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];
                    frame.BorderColor = (Color)Application.Current.Resources["ela_light_blue"];
                    label.TextColor = Color.White;
                }
                else
                {
                    frame.BackgroundColor = Color.White;
                    frame.BorderColor = Color.Black;
                    label.TextColor = Color.Black;
                }

            }
        }

        /// <summary>
        /// Each branch's colors last only until the IsCheck assignment, which raises
        /// OnPropertyChanged and repaints for the new value. For example, a tap while false paints
        /// white and black, then IsCheck = true repaints light blue.
        /// </summary>
        private void Frame_tapped(object sender, EventArgs e)
        {
            if (IsCheck == true)
            {
                frame.BackgroundColor = (Color)Application.Current.Resources["ela_light_blue"];
                frame.BorderColor = (Color)Application.Current.Resources["ela_light_blue"];
                label.TextColor = Color.White;
                IsCheck = false;
            }
            else
            {
                frame.BackgroundColor = Color.White;
                frame.BorderColor = Color.Black;
                label.TextColor = Color.Black;
                IsCheck = true;
            }
        }
    }
}
