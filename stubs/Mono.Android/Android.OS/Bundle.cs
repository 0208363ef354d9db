// Stands in for Android.OS.Bundle and Android.OS.IParcelable (Mono.Android): saved state, which
// nothing here keeps, and what an intent may carry.
namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IParcelable
    {
    }
}
