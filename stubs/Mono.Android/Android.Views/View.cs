// Stands in for Android.Views.View, ViewGroup and LayoutInflater (Mono.Android): nothing is drawn.
namespace Android.Views
{
    public class View
    {
    }

    public class ViewGroup : View
    {
    }

    public class LayoutInflater
    {
    }
}
