// Stands in for Android.Runtime.ResourceIdManager (Mono.Android).
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On the phone this renumbers the resource ids of referenced libraries; no library
        /// brings resources here, so the ids compiled into Resource stay as they are.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
