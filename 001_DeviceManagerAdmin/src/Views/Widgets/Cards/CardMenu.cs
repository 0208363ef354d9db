/*
 * Builds a rounded frame with no shadow that shows a white icon label above a white text label.
 * Three bindable properties copy each new value straight into those labels or into the frame's
 * background. Both labels are field initializers, so they already exist when the constructor adds
 * them to the StackLayout. They also exist before any binding can fire a property-changed callback
 * that writes to them.
 */
using Xamarin.Forms;

namespace DeviceManagerAdmin.Views.Widgets.Cards
{
    /// <summary>
    /// Menu card: a FontAwesome icon over its text, on a frame of the card's colour. The tap is
    /// left to the gesture recognizer that the menu adds.
    /// </summary>
    public class CardMenu : Frame
    {
        /// <summary>
        /// The callback runs only when the value actually changes. With the null default, the icon
        /// label stays empty until a glyph is set.
        /// </summary>
        public static readonly BindableProperty CardIconProperty =
            BindableProperty.Create(nameof(CardIcon), typeof(string), typeof(CardMenu), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CardMenu)bindable).icon.Text = (string)newValue);
        public static readonly BindableProperty CardValueProperty =
            BindableProperty.Create(nameof(CardValue), typeof(string), typeof(CardMenu), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CardMenu)bindable).text.Text = (string)newValue);
        /// <summary>
        /// Only changes to CardColor reach BackgroundColor. While CardColor keeps Color.Default,
        /// the background is whatever the Frame already had.
        /// </summary>
        public static readonly BindableProperty CardColorProperty =
            BindableProperty.Create(nameof(CardColor), typeof(Color), typeof(CardMenu), Color.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((CardMenu)bindable).BackgroundColor = (Color)newValue);

        private readonly Label icon = new Label { FontSize = 30, TextColor = Color.White, HorizontalOptions = LayoutOptions.Center };
        private readonly Label text = new Label { FontSize = 12, TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };

        public CardMenu()
        {
            CornerRadius = 20;
            HasShadow = false;
            Padding = new Thickness(5, 10);
            BorderColor = Color.White;
            // The glyph codes given through CardIcon show as icons only in the FontAwesomeSolid
            // font set here. Because it is a dynamic resource, the label follows any replacement
            // of that resource.
            icon.SetDynamicResource(Label.FontFamilyProperty, "FontAwesomeSolid");
            text.SetDynamicResource(Label.FontFamilyProperty, "RegularFont");
            Content = new StackLayout { Children = { icon, text } };
        }

        public string CardIcon
        {
            get => (string)GetValue(CardIconProperty);
            set => SetValue(CardIconProperty, value);
        }

        public string CardValue
        {
            get => (string)GetValue(CardValueProperty);
            set => SetValue(CardValueProperty, value);
        }

        public Color CardColor
        {
            get => (Color)GetValue(CardColorProperty);
            set => SetValue(CardColorProperty, value);
        }
    }
}
