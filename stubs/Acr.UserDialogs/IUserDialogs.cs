// Stand-in for Acr.UserDialogs: the dialogs, toasts and progress that the app's DialogService calls.
using System;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        /// <summary>Shows an alert that stays open until the returned handle is disposed.</summary>
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null);
        /// <summary>Returns the label of the button chosen, the cancel label when none is.</summary>
        Task<string> ActionSheetAsync(string title, string cancel, params string[] buttons);
        void Toast(string message, TimeSpan? duration = null);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
    }
}
