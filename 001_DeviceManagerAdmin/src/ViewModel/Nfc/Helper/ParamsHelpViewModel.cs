using System.Windows.Input;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;

namespace DeviceManagerAdmin.ViewModel.Nfc.Helper
{
    /// <summary>
    /// How to use the tag: the NFC entry opens the help page.
    /// </summary>
    public class ParamsHelpViewModel : ViewModelBase
    {
        public ICommand TipsNfc_Clicked => new AsyncCommand(() => NavigationService.NavigateToAsync<HelperViewModel>());
    }
}
