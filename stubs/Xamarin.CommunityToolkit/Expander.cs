// Stand-in for Xamarin.CommunityToolkit's Expander: a header that toggles IsExpanded when tapped, and
// content shown only while expanded. Drawn as a plain stack.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander),
            propertyChanged: (b, o, n) => ((Expander)b).Place((View)o, (View)n, 0));

        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander),
            propertyChanged: (b, o, n) => ((Expander)b).Place((View)o, (View)n, ((Expander)b).Header == null ? 0 : 1));

        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Expander)b).ShowContent());

        private readonly TapGestureRecognizer headerTap;

        public Expander()
        {
            Spacing = 0;
            headerTap = new TapGestureRecognizer();
            headerTap.Tapped += (s, e) => IsExpanded = !IsExpanded;
        }

        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        /// <summary>Measures the content again, after it changed while open.</summary>
        public void ForceUpdateSize() => InvalidateLayout();

        private void Place(View old, View view, int index)
        {
            if (old != null)
            {
                Children.Remove(old);
                old.GestureRecognizers.Remove(headerTap);
            }
            if (view == null)
            {
                return;
            }
            Children.Insert(index, view);
            if (view == Header)
            {
                view.GestureRecognizers.Add(headerTap);
            }
            ShowContent();
        }

        /// <summary>
        /// The content appears or vanishes at once through IsVisible. The toolkit's Expander
        /// animates this change instead.
        /// </summary>
        private void ShowContent()
        {
            if (Content != null)
            {
                Content.IsVisible = IsExpanded;
            }
        }
    }
}
