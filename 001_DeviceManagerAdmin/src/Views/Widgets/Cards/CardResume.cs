/*
 * Builds a rounded frame that lists three caption and value label pairs. The captions are
 * translated once, when the card is constructed. The three bindable properties copy each new value
 * into its bold value label. CreateValue makes the value labels as field initializers, so they
 * exist before a binding sets TagName, TagTechno or TagVersion.
 */
using DeviceManagerAdmin.MarkupExtension;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Views.Widgets.Cards
{
    /// <summary>
    /// Summary card of a read tag: its name, technology and version, each under its caption.
    /// </summary>
    public class CardResume : Frame
    {
        public static readonly BindableProperty TagNameProperty =
            BindableProperty.Create(nameof(TagName), typeof(string), typeof(CardResume), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CardResume)bindable).name.Text = (string)newValue);
        public static readonly BindableProperty TagTechnoProperty =
            BindableProperty.Create(nameof(TagTechno), typeof(string), typeof(CardResume), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CardResume)bindable).techno.Text = (string)newValue);
        public static readonly BindableProperty TagVersionProperty =
            BindableProperty.Create(nameof(TagVersion), typeof(string), typeof(CardResume), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CardResume)bindable).version.Text = (string)newValue);

        /// <summary>
        /// Each field gets its own label from a separate call, so each value can sit under its own
        /// caption in the layout.
        /// </summary>
        private readonly Label name = CreateValue();
        private readonly Label techno = CreateValue();
        private readonly Label version = CreateValue();

        public CardResume()
        {
            CornerRadius = 10;
            HasShadow = false;
            // The background follows the ela_light_blue resource and changes if that resource is
            // replaced at run time.
            SetDynamicResource(BackgroundColorProperty, "ela_light_blue");
            // The order of the children is the display order: each caption comes directly above
            // the value it names.
            Content = new StackLayout
            {
                Children =
                {
                    CreateCaption("NFC_RESUME_NAME"), name,
                    CreateCaption("NFC_RESUME_TECHNO"), techno,
                    CreateCaption("NFC_RESUME_VERSION"), version
                }
            };
        }

        public string TagName
        {
            get => (string)GetValue(TagNameProperty);
            set => SetValue(TagNameProperty, value);
        }

        public string TagTechno
        {
            get => (string)GetValue(TagTechnoProperty);
            set => SetValue(TagTechnoProperty, value);
        }

        public string TagVersion
        {
            get => (string)GetValue(TagVersionProperty);
            set => SetValue(TagVersionProperty, value);
        }

        private static Label CreateCaption(string key)
        {
            // The caption text is looked up once, here. A later change of language does not reach
            // it, whereas the values change whenever their bound properties do.
            var label = new Label { Text = TranslateExtension.GetLangRessource(key), FontSize = 12, TextColor = Color.White };
            label.SetDynamicResource(Label.FontFamilyProperty, "RegularFont");
            return label;
        }

        private static Label CreateValue()
        {
            var label = new Label { FontSize = 17, TextColor = Color.White };
            label.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
            return label;
        }
    }
}
