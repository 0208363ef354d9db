namespace DeviceManagerAdmin.ViewModel.Nfc.Helper
{
    /// <summary>
    /// Help page: its two buttons hand the support address and the site on, as About's do.
    /// </summary>
    public class HelperViewModel : AboutViewModel
    {
    }
}
