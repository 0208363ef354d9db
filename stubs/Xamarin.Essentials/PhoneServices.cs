// Stand-in for the phone services of Xamarin.Essentials that the app calls: device name, e-mail
// composer, launcher, browser and platform init. Nothing leaves this machine: each request is
// recorded so that a run or a test can see what was asked.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static object CurrentActivity { get; private set; }

        public static void Init(object activity, object bundle)
        {
            CurrentActivity = activity;
        }
    }

    public static class DeviceInfo
    {
        public static string Name { get; set; } = Environment.MachineName;
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    public class EmailAttachment
    {
        public EmailAttachment(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<EmailAttachment> Attachments { get; set; } = new List<EmailAttachment>();
    }

    public static class Email
    {
        public static List<EmailMessage> Composed { get; } = new List<EmailMessage>();

        /// <summary>
        /// False: the phone has no mail client, and composing throws as on such a phone.
        /// </summary>
        public static bool Supported { get; set; } = true;

        public static Task ComposeAsync(EmailMessage message)
        {
            if (!Supported)
            {
                throw new FeatureNotSupportedException();
            }
            Composed.Add(message);
            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        public static List<Uri> Opened { get; } = new List<Uri>();

        public static Task OpenAsync(Uri uri)
        {
            Opened.Add(uri);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        public static List<string> Opened { get; } = new List<string>();

        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Opened.Add(uri);
            return Task.FromResult(true);
        }
    }
}
