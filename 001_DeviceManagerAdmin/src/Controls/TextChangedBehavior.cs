using Xamarin.Forms;

namespace DeviceManagerAdmin.Controls
{
    /// <summary>
    /// Runs the search bar's SearchCommand with the new text at each change, so the search
    /// follows the typing.
    /// </summary>
    public class TextChangedBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(SearchBar bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var searchBar = (SearchBar)sender;
            if (searchBar.SearchCommand?.CanExecute(e.NewTextValue) == true)
            {
                searchBar.SearchCommand.Execute(e.NewTextValue);
            }
        }
    }
}
