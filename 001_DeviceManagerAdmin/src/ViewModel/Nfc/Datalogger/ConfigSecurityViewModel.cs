using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.ViewModel.Base;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using MvvmHelpers.Commands;

namespace DeviceManagerAdmin.ViewModel.Nfc.Datalogger
{
    /// <summary>
    /// Writes the tag's BLE password: like the data logger write, a tag of the read tag's model
    /// holding only that part, here its ble section's "password" parameter. The navigation
    /// parameter is the ContainerNfcViewModel that opened the page, which hands the write on.
    /// </summary>
    public class ConfigSecurityViewModel : ViewModelBase
    {
        private const string PASSWORD = "password";
        private ContainerNfcViewModel container;
        private string pwdBle;

        public override Task InitializeAsync(object navigationData)
        {
            container = (ContainerNfcViewModel)navigationData;
            ConfigSection ble = ((TagBase)DataService.getInstance().RawTag).ble;
            PwdBle = ble != null && ble.TryGetValue(PASSWORD, out ConfigParameter password) ? password.value?.ToString() : string.Empty;
            return base.InitializeAsync(navigationData);
        }

        private Task OnSave_Clicked()
        {
            var read = (TagBase)DataService.getInstance().RawTag;
            var tag = (TagBase)Activator.CreateInstance(read.GetType());
            tag.title = read.title;
            tag.ble = new ConfigSection { { PASSWORD, new ConfigParameter { type = "string", value = PwdBle ?? string.Empty } } };
            container.sendToTag(this, MessengerKeys.WRITE_TAG, Converter.ToHex(tag.toJson()), "DIALOG_WRITE_OK");
            return Task.CompletedTask;
        }

        public ICommand Save_Clicked => new AsyncCommand(OnSave_Clicked);

        public string PwdBle
        {
            get => pwdBle;
            set => SetProperty(ref pwdBle, value);
        }
    }
}
