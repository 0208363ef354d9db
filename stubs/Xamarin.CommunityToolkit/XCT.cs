// Stand-in for Xamarin.CommunityToolkit's XCT.Init: the app calls it before using toolkit types.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Nothing here needs setting up; true once called.</summary>
        public static bool IsInitialized { get; private set; }

        public static void Init() => IsInitialized = true;
    }
}
