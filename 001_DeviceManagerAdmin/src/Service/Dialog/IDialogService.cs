/*
 * Contract for the app's dialogs. The awaited alerts, confirms, prompts and action sheets return
 * the user's answer. ShowAlert, toasts and the progress overlay return at once, and Dispose closes
 * what ShowAlert opened.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DeviceManagerAdmin.Service.Dialog
{
    public interface IDialogService
    {
        Task ShowAlertAsync(string message, string title, string buttonLabel);

        void ShowAlert(string message, string title, string buttonLabel);

        Task<bool> ShowConfirmAsync(string message, string title, string okLabel, string cancelLabel);

        Task<string> ShowPromptAsync(string message, string title, string okLabel, string cancelLabel);

        Task<string> SelectActionAsync(string title, string cancelLabel, List<string> actions);

        void ShowToast(string message, int duration);

        void ShowProgress(string text);

        void HideProgress();

        void Dispose();
    }
}
