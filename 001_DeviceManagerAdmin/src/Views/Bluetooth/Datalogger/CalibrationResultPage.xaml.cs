/*
 * Binds the page to a shared static calibration result and then arranges the Intro, Left and Right
 * views in ResultGrid by device idiom. On phones they stack in one column; on other devices Intro
 * spans two columns above Left and Right, which sit side by side.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalibrationResultPage : ContentPage
    {
        /// <summary>
        /// Only loads the XAML, so no binding context is set and the grid keeps its XAML layout.
        /// </summary>
        public CalibrationResultPage()
        {
            InitializeComponent();
        }

        public CalibrationResultPage(string datalogkey) : base()
        {
            InitializeComponent();

            // When either value is null, the page keeps its XAML layout with no binding context.
            if (Utility.CalibrationResultFromServer != null && Utility.CalibrationResultFromServer.result!= null)
            {
                BindingContext = Utility.CalibrationResultFromServer.result;

                if(Device.Idiom == TargetIdiom.Phone)
                {
                    ResultGrid.Padding = 20;
                    ResultGrid.ColumnDefinitions.Clear();
                    ResultGrid.RowDefinitions.Clear();

                    // Each view is removed and re-added so that Add assigns its new column and
                    // row.
                    ResultGrid.Children.Remove(Intro);
                    ResultGrid.Children.Remove(Left);
                    ResultGrid.Children.Remove(Right);

                    ResultGrid.Children.Add(Intro, 0, 0);
                    // A span of 1 keeps Intro within the single column left after clearing the
                    // definitions.
                    Grid.SetColumnSpan(Intro, 1);

                    ResultGrid.Children.Add(Left, 0, 1);
                    ResultGrid.Children.Add(Right, 0, 2);
                }
                else
                {
                    ResultGrid.Padding = 0;
                    ResultGrid.ColumnDefinitions.Clear();
                    ResultGrid.RowDefinitions.Clear();

                    // Two equal star columns and two equal star rows split the grid into halves,
                    // giving Intro all of row 0, Left column 0 of row 1 and Right column 1 of row
                    // 1.
                    ResultGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
                    ResultGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });

                    ResultGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
                    ResultGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });

                    ResultGrid.Children.Remove(Intro);
                    ResultGrid.Children.Remove(Left);
                    ResultGrid.Children.Remove(Right);

                    ResultGrid.Children.Add(Intro, 0, 0);
                    Grid.SetColumnSpan(Intro, 2);

                    ResultGrid.Children.Add(Left, 0, 1);
                    ResultGrid.Children.Add(Right, 1, 1);
                }
            }
        }
    }
}
