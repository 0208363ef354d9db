/*
 * Code-behind for a compiled XAML resource dictionary; its constructor loads the markup-defined
 * entries.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EasyProbe.Ressources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Colors : ResourceDictionary
    {
        public Colors()
        {
            InitializeComponent();
        }
    }
}
