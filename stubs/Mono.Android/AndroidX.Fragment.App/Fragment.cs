// Stands in for AndroidX.Fragment.App (Xamarin.AndroidX.Fragment, here in Mono.Android): Fragment,
// FragmentActivity and the SupportFragmentManager's transactions. As on the phone, committed
// transactions run later: when the activity starts.
using System.Collections.Generic;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment
    {
        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; } = new FragmentManager();

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.ExecutePendingTransactions();
        }
    }

    public class FragmentManager
    {
        private readonly List<Fragment> pending = new List<Fragment>();
        private readonly List<Fragment> added = new List<Fragment>();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>
        /// Creates the fragments of the committed transactions; true when there were any.
        /// </summary>
        public bool ExecutePendingTransactions()
        {
            var fragments = new List<Fragment>(pending);
            pending.Clear();
            foreach (var fragment in fragments)
            {
                added.Add(fragment);
                // Only OnCreate and OnCreateView run here, with no container; AndroidX also
                // attaches and starts the fragment.
                fragment.OnCreate(null);
                fragment.OnCreateView(new LayoutInflater(), null, null);
            }
            return fragments.Count > 0;
        }

        internal int Commit(List<Fragment> fragments)
        {
            pending.AddRange(fragments);
            // This stub gives the count of added and pending fragments; AndroidX's Commit gives a
            // back-stack id or a negative number.
            return added.Count + pending.Count;
        }
    }

    public class FragmentTransaction
    {
        private readonly FragmentManager manager;
        private readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            fragments.Add(fragment);
            return this;
        }

        public int Commit() => manager.Commit(fragments);
    }
}
