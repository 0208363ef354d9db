// Stands in for Android.Content.Intent (Mono.Android): an action with its extras.
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent
    {
        private readonly Dictionary<string, IParcelable> extras = new Dictionary<string, IParcelable>();

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; set; }

        /// <summary>
        /// Only parcelable extras are kept here; Android's Intent also takes strings, numbers and
        /// arrays.
        /// </summary>
        public Intent PutExtra(string name, IParcelable value)
        {
            extras[name] = value;
            return this;
        }

        public IParcelable GetParcelableExtra(string name)
        {
            return extras.TryGetValue(name, out IParcelable value) ? value : null;
        }
    }
}
