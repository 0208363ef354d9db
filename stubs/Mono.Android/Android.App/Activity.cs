// Stands in for Android.App.Activity (Mono.Android): a screen of the app. Launch and NewIntent do
// what Android does when it starts the activity or hands it a new intent; the user presses back
// with OnBackPressed.
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Activity : Context
    {
        /// <summary>
        /// Starts the activity as Android starts the launcher activity: OnCreate, OnStart, OnResume.
        /// </summary>
        public void Launch(Bundle savedInstanceState = null)
        {
            OnCreate(savedInstanceState);
            OnStart();
            OnResume();
        }

        /// <summary>
        /// Hands the running activity a new intent, as Android does for a singleTop activity.
        /// </summary>
        public void NewIntent(Intent intent) => OnNewIntent(intent);

        /// <summary>
        /// The user pressed the back button.
        /// </summary>
        public virtual void OnBackPressed() { }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnResume() { }

        protected virtual void OnNewIntent(Intent intent) { }
    }
}
