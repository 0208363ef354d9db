/*
 * Looks up localized strings in embedded resource sets named
 * "<assembly>.Ressources.Localization_<lang>". The language suffix comes from
 * AppConfiguration.Configuration.lang, and the current UI culture is also passed to the lookup.
 * The XAML markup path and the static helper perform the same lookup, but only the markup path
 * applies StringFormat. Each call builds a new ResourceManager, so a change to the configured
 * language shows up on the next lookup.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.MarkupExtension
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public string StringFormat { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null key skips the lookup entirely, and the markup evaluates to null.
            if (Text == null) return null;

            var assembly = typeof(TranslateExtension).GetTypeInfo().Assembly;
            AssemblyName assemblyName = assembly.GetName();
            ResourceManager resourceManager = new ResourceManager(assemblyName.Name + ".Ressources.Localization_" + AppConfiguration.Configuration.lang, assembly);
            // ResourceManager returns null for a key missing from the selected resource set, so a
            // bad key shows as an empty value rather than an error.
            string translated = resourceManager.GetString(Text, CultureInfo.CurrentCulture);
            // A blank or whitespace format is ignored. Otherwise the translation fills slot {0}:
            // for example, the format "{0}:" with the translation "Name" gives "Name:".
            if (!string.IsNullOrWhiteSpace(StringFormat))
            {
                translated = string.Format(StringFormat, translated);
            }
            return translated;
        }

        /// <summary>
        /// Code-side counterpart of the markup lookup. It has no null-key guard and no formatting.
        /// </summary>
        public static string GetLangRessource(string key)
        {
            var assembly = typeof(TranslateExtension).GetTypeInfo().Assembly;
            AssemblyName assemblyName = assembly.GetName();
            ResourceManager resourceManager = new ResourceManager(assemblyName.Name + ".Ressources.Localization_" + AppConfiguration.Configuration.lang, assembly);
            return resourceManager.GetString(key, CultureInfo.CurrentCulture);
        }
    }
}
