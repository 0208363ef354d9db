/*
 * Contract for opening the page tied to a view model type, with an optional parameter.
 */
using System.Threading.Tasks;
using DeviceManagerAdmin.ViewModel.Base;

namespace DeviceManagerAdmin.Service.Navigation
{
    public interface INavigationService
    {
        Task NavigateToAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase;
    }
}
