// Stands in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that shows a
// Forms application. It draws nothing: it makes the application current, starts it when the
// activity starts, lets its main page appear when the activity resumes, makes pushed and popped
// pages appear and disappear, and hands the back button to the main page.
using AndroidX.Fragment.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : FragmentActivity
    {
        private Application application;

        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new System.ArgumentNullException(nameof(application));
            Application.Current = application;

            if (application.MainPage is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) =>
                {
                    var stack = navigation.Navigation.NavigationStack;
                    stack[stack.Count - 2].SendDisappearing();
                    e.Page.SendAppearing();
                };
                navigation.Popped += (sender, e) =>
                {
                    e.Page.SendDisappearing();
                    navigation.CurrentPage.SendAppearing();
                };
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            application?.SendStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
            application?.MainPage?.SendAppearing();
        }

        public override void OnBackPressed()
        {
            if (application?.MainPage?.SendBackButtonPressed() != true)
            {
                base.OnBackPressed();
            }
        }
    }
}
