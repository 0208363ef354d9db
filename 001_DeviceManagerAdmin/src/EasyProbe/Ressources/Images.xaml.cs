/*
 * Code-behind for a compiled XAML resource dictionary; InitializeComponent in the constructor
 * fills its entries.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EasyProbe.Ressources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Images : ResourceDictionary
    {
        public Images()
        {
            InitializeComponent();
        }
    }
}
