/*
 * Forwards each dialog call to the UserDialogs singleton. Only ShowAlert keeps state: the alert's
 * handle sits in a static field, so Dispose on any DialogService instance closes the alert that
 * any other instance opened.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace DeviceManagerAdmin.Service.Dialog
{
    /// <summary>
    /// Native dialogs through Acr.UserDialogs. ShowAlert leaves its alert open until Dispose.
    /// </summary>
    public class DialogService : IDialogService
    {
        private static IDisposable openAlert;

        public Task ShowAlertAsync(string message, string title, string buttonLabel)
        {
            return UserDialogs.Instance.AlertAsync(message, title, buttonLabel);
        }

        public void ShowAlert(string message, string title, string buttonLabel)
        {
            // A second ShowAlert overwrites the handle, so Dispose then closes only the newest
            // alert.
            openAlert = UserDialogs.Instance.Alert(message, title, buttonLabel);
        }

        public Task<bool> ShowConfirmAsync(string message, string title, string okLabel, string cancelLabel)
        {
            return UserDialogs.Instance.ConfirmAsync(message, title, okLabel, cancelLabel);
        }

        /// <summary>
        /// The text entered, or an empty text when the prompt is cancelled.
        /// </summary>
        public async Task<string> ShowPromptAsync(string message, string title, string okLabel, string cancelLabel)
        {
            var result = await UserDialogs.Instance.PromptAsync(message, title, okLabel, cancelLabel);
            // An OK with null text also gives an empty string, so an empty result can mean either
            // a cancel or an empty entry.
            return result.Ok ? result.Text ?? string.Empty : string.Empty;
        }

        public Task<string> SelectActionAsync(string title, string cancelLabel, List<string> actions)
        {
            // The list is copied to an array, so a null list throws here instead of showing a
            // sheet.
            return UserDialogs.Instance.ActionSheetAsync(title, cancelLabel, actions.ToArray());
        }

        public void ShowToast(string message, int duration)
        {
            // The duration is in milliseconds: 2000 keeps the toast up for two seconds.
            UserDialogs.Instance.Toast(message, TimeSpan.FromMilliseconds(duration));
        }

        public void ShowProgress(string text)
        {
            UserDialogs.Instance.ShowLoading(text);
        }

        public void HideProgress()
        {
            UserDialogs.Instance.HideLoading();
        }

        public void Dispose()
        {
            openAlert?.Dispose();
            // Clearing the field makes a later Dispose do nothing until ShowAlert runs again.
            openAlert = null;
        }
    }
}
