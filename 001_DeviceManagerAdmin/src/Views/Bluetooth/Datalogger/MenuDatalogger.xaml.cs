/*
 * Builds a datalogger action menu entirely in code: a rounded frame holding a title, a close icon
 * and a wrapping, scrollable row of action cards. Tapping the close icon raises ToggleMenu.
 * Tapping a card runs the Action_Clicked command found on the list's binding context, passing the
 * card's translated label.
 */
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Views.Widgets.Cards;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuDatalogger : ContentView
    {
        /// <summary>
        /// Holds the cards. It is registered in the name scope under "listActions" and is the
        /// binding source for every card's command.
        /// </summary>
        private FlexLayout listActions;

        public MenuDatalogger()
        {
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;

        void OnMenuTapped(object sender, EventArgs e)
        {
            // The close-icon tap is passed on unchanged; subscribers decide whether the menu shows
            // or hides.
            ToggleMenu?.Invoke(sender, e);
        }

        private void InitializeComponent()
        {
            listActions = new FlexLayout { StyleId = "listActions" };
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("listActions", listActions);

            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            var resources = new ResourceDictionary();
            resources.Add(labelStyle);
            Resources = resources;

            var rootGrid = new Grid();
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var outerLayout = new StackLayout();
            Grid.SetRow(outerLayout, 0);
            if (Device.RuntimePlatform == Device.Android)
                outerLayout.Padding = new Thickness(25, 50);
            else if (Device.RuntimePlatform == Device.iOS)
                outerLayout.Padding = new Thickness(20, 50, 20, 25);

            var innerLayout = new StackLayout();

            var hasShadow = new OnPlatform<bool>();
            hasShadow.Platforms.Add(new On { Platform = new List<string> { "ios" }, Value = false });

            var frame = new Frame
            {
                BackgroundColor = GetResource<Color>("ela_light_blue"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 20f,
                HasShadow = hasShadow
            };

            var menuGrid = new Grid();
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });
            menuGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            menuGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var titleLayout = new StackLayout();
            Grid.SetRow(titleLayout, 0);
            Grid.SetColumn(titleLayout, 0);
            titleLayout.Children.Add(new Label
            {
                Text = Translate("NFC_MENU_ACTIONS"),
                FontFamily = GetResource<string>("BoldFont"),
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(6, 0, 0, 0),
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = 20
            });
            menuGrid.Children.Add(titleLayout);

            var closeLayout = new StackLayout();
            Grid.SetRow(closeLayout, 0);
            Grid.SetColumn(closeLayout, 0);
            Grid.SetColumnSpan(closeLayout, 2);
            var closeTap = new TapGestureRecognizer();
            closeTap.Tapped += OnMenuTapped;
            closeLayout.GestureRecognizers.Add(closeTap);
            closeLayout.Children.Add(new Label
            {
                Text = "\uF00D",
                FontFamily = GetResource<string>("FontAwesomeSolid"),
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = 30
            });
            menuGrid.Children.Add(closeLayout);

            listActions.AlignItems = FlexAlignItems.Center;
            listActions.JustifyContent = FlexJustify.Start;
            listActions.Direction = FlexDirection.Row;
            listActions.Wrap = FlexWrap.Wrap;
            listActions.HorizontalOptions = LayoutOptions.FillAndExpand;
            listActions.VerticalOptions = LayoutOptions.FillAndExpand;
            listActions.Padding = new Thickness(5);

            AddActionCard("\uF144", "DATALOGGER_ACTION_START", "ela_light_blue", true);
            AddActionCard("\uF28D", "DATALOGGER_ACTION_STOP", "ela_light_blue", true);
            AddActionCard("\uF56D", "DATALOGGER_ACTION_READ", "ela_light_blue", true);
            AddActionCard("\uF085", "DATALOGGER_ACTION_READ_CALIB", "ela_light_blue", true);
            AddActionCard("\uF205", "DATALOGGER_ACTION_EN", "ela_light_blue", true);
            AddActionCard("\uF1C6", "DATALOGGER_ACTION_REPORT", "ela_light_blue", true);
            AddActionCard("\uF56D", "DATALOGGER_ACTION_READ", "ela_light_blue", false);
            AddActionCard("\uF12D", "DATALOGGER_ACTION_ERASE", "ela_red", false);

            var scrollView = new ScrollView { Content = listActions };
            Grid.SetRow(scrollView, 1);
            Grid.SetColumn(scrollView, 0);
            Grid.SetColumnSpan(scrollView, 2);
            Grid.SetRowSpan(scrollView, 2);
            menuGrid.Children.Add(scrollView);

            frame.Content = menuGrid;
            innerLayout.Children.Add(frame);
            outerLayout.Children.Add(innerLayout);
            rootGrid.Children.Add(outerLayout);
            Content = rootGrid;
        }

        private void AddActionCard(string icon, string action, string colorKey, bool bindVisibility)
        {
            var cardLayout = new StackLayout { Margin = new Thickness(10), WidthRequest = 80 };
            if (bindVisibility)
            {
                // The card is shown only while the binding context's VisibleEn12830 is true.
                cardLayout.SetBinding(VisualElement.IsVisibleProperty, "VisibleEn12830");
            }

            var card = new CardMenu();
            card.SetValue(CardMenu.CardIconProperty, icon);
            card.CardValue = Translate(action);
            card.CardColor = GetResource<Color>(colorKey);

            var tap = new TapGestureRecognizer();
            // The path starts at listActions, so the command comes from whatever binding context
            // the list inherits.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.Action_Clicked", source: listActions));
            // The handler receives the localized label, not the key.
            tap.CommandParameter = Translate(action);
            card.GestureRecognizers.Add(tap);

            cardLayout.Children.Add(card);
            listActions.Children.Add(cardLayout);
        }

        private static T GetResource<T>(string key)
        {
            // Throws if the key is absent or of another type; the fonts are OnPlatform<T>,
            // unwrapped to the running platform's value.
            object value = Application.Current.Resources[key];
            if (value is OnPlatform<T> onPlatform)
            {
                return onPlatform;
            }
            return (T)value;
        }

        private static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
