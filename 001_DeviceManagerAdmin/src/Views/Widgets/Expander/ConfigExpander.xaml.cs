/*
 * Shows an expandable section with a header image, header text and a list of NfcTagUi items, laid
 * out as a StackLayout. Each of the three bindable properties stores its value in the
 * bindable-property system. The OnPropertyChanged override then copies each new value into the
 * matching named child from the XAML.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DeviceManagerAdmin.Models.Ui;

namespace DeviceManagerAdmin.Views.Widgets.Expander
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigExpander : StackLayout
    {
        public static readonly BindableProperty ImageHeaderProperty = BindableProperty.Create(nameof(ImageHeader), typeof(string), typeof(ConfigExpander), null);
        public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(ConfigExpander), null);
        /// <summary>
        /// Defaults to null and binds two-way, unlike the two header properties.
        /// </summary>
        public static readonly BindableProperty ItemsConfigProperty = BindableProperty.Create(nameof(ItemsConfig), typeof(ObservableCollection<NfcTagUi>), typeof(ConfigExpander), null, BindingMode.TwoWay);
        public ConfigExpander()
        {
            // Builds the named children that OnPropertyChanged writes into.
            InitializeComponent();
        }
        public string ImageHeader
        {
            get => (string)GetValue(ImageHeaderProperty);
            set => SetValue(ImageHeaderProperty, value);
        }
        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }
        public ObservableCollection<NfcTagUi> ItemsConfig
        {
            get => (ObservableCollection<NfcTagUi>)GetValue(ItemsConfigProperty);
            set => SetValue(ItemsConfigProperty, value);
        }
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Matches on the registered property names, so any other property gets only the base
            // handling.
            if (propertyName == ImageHeaderProperty.PropertyName)
                image_header.Source = ImageHeader;
            else if (propertyName == HeaderTextProperty.PropertyName)
                label_header.Text = HeaderText;
            else if (propertyName == ItemsConfigProperty.PropertyName)
            {
                items_controler.ItemsSource = ItemsConfig;
                // Replacing the items can change the content height, so the expander recalculates
                // its size.
                expander.ForceUpdateSize();
            }
        }
    }
}
