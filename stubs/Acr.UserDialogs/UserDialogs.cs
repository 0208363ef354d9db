// Stand-in for Acr.UserDialogs: no screen here, so each dialog is recorded in Shown and the user's
// answers come from Answers, queued by a test. With nothing queued the user cancels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum DialogKind { Alert, Confirm, Prompt, ActionSheet, Toast, Loading }

    /// <summary>One dialog as it was shown. Disposing it closes it (alert, loading).</summary>
    public class ShownDialog : IDisposable
    {
        public DialogKind Kind { get; internal set; }
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public string[] Buttons { get; internal set; } = new string[0];
        public TimeSpan? Duration { get; internal set; }
        /// <summary>What the user answered: the button, the typed text, or null when cancelled.</summary>
        public string Answer { get; internal set; }
        public bool IsOpen { get; internal set; }

        public void Dispose() => IsOpen = false;
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogsImplementation();

        /// <summary>Every dialog shown, oldest first.</summary>
        public static List<ShownDialog> Shown => ((UserDialogsImplementation)Instance).Shown;

        /// <summary>What the user answers next: for a confirm the button label (anything but the
        /// cancel label confirms), for a prompt the text typed, for an action sheet the button.</summary>
        public static Queue<string> Answers => ((UserDialogsImplementation)Instance).Answers;
    }

    public class UserDialogsImplementation : IUserDialogs
    {
        public List<ShownDialog> Shown { get; } = new List<ShownDialog>();
        public Queue<string> Answers { get; } = new Queue<string>();

        public IDisposable Alert(string message, string title = null, string okText = null)
            => Show(DialogKind.Alert, title, message, true, okText);

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            Show(DialogKind.Alert, title, message, false, okText);
            return Task.CompletedTask;
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            var dialog = Show(DialogKind.Confirm, title, message, false, okText, cancelText);
            dialog.Answer = NextAnswer();
            return Task.FromResult(dialog.Answer != null && dialog.Answer != cancelText);
        }

        public Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            var dialog = Show(DialogKind.Prompt, title, message, false, okText, cancelText);
            dialog.Answer = NextAnswer();
            return Task.FromResult(new PromptResult(dialog.Answer != null, dialog.Answer ?? string.Empty));
        }

        public Task<string> ActionSheetAsync(string title, string cancel, params string[] buttons)
        {
            var dialog = Show(DialogKind.ActionSheet, title, null, false, buttons.Concat(new[] { cancel }).ToArray());
            var answer = NextAnswer();
            if (answer != null && !dialog.Buttons.Contains(answer))
            {
                throw new InvalidOperationException($"'{answer}' is not a button of the action sheet '{title}'.");
            }
            dialog.Answer = answer ?? cancel;
            return Task.FromResult(dialog.Answer);
        }

        public void Toast(string message, TimeSpan? duration = null)
            => Show(DialogKind.Toast, null, message, false).Duration = duration;

        public void ShowLoading(string title = null) => Show(DialogKind.Loading, title, null, true);

        public void HideLoading()
        {
            lock (Shown)
                foreach (var dialog in Shown.Where(d => d.Kind == DialogKind.Loading))
                {
                    dialog.IsOpen = false;
                }
        }

        private ShownDialog Show(DialogKind kind, string title, string message, bool open, params string[] buttons)
        {
            var dialog = new ShownDialog { Kind = kind, Title = title, Message = message, IsOpen = open, Buttons = buttons.Where(b => b != null).ToArray() };
            lock (Shown)
                Shown.Add(dialog);
            return dialog;
        }

        private string NextAnswer()
        {
            lock (Answers)
                return Answers.Count > 0 ? Answers.Dequeue() : null;
        }
    }
}
