/*
 * Reads the app's embedded "custom" resources. One method lists their short names and the other
 * loads one by name and parses its JSON into a CustomFrameJson. The two are linked only by the
 * resource naming pattern "<assembly>.Ressources.custom.<name>.elacf". A name taken from a
 * resource that follows this pattern can be passed back to load that same resource. Both look in
 * the assembly that defines this class, so the files must be embedded there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DeviceManagerAdmin.Models.CustomFrame;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.MarkupExtension
{
    [ContentProperty(nameof(Text))]
    public class RessourceExtension : IMarkupExtension
    {
        private const string CUSTOM = "custom";
        public string Text { get; set; }
        public string StringFormat { get; set; }
        /// <summary>
        /// Using this class as a XAML markup value always throws, because no value is provided;
        /// only its static helpers do any work.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Keeps only the text before the first '/' as the resource name. For example, "temp/abc"
        /// becomes "temp", which is read from "&lt;assembly&gt;.Ressources.custom.temp.elacf". If
        /// no resource has that name, no stream is returned and creating the reader fails.
        /// </summary>
        public static CustomFrameJson GetGeotabRessource(string fileName)
        {
            fileName = fileName.Split('/')[0];
            var assembly = typeof(RessourceExtension).GetTypeInfo().Assembly;
            AssemblyName assemblyName = assembly.GetName();

            using (var reader = new StreamReader(assembly.GetManifestResourceStream(assemblyName.Name + $".Ressources.{CUSTOM}." + fileName + ".elacf")))
            {
                return JsonConvert.DeserializeObject<CustomFrameJson>(reader.ReadToEnd());
            }
        }

        public static List<string> GetAllCustomRessources()
        {
            List<string> listOut = new List<string>();
            var assembly = typeof(RessourceExtension).GetTypeInfo().Assembly;
            AssemblyName assemblyName = assembly.GetName();

            // The match is a case-sensitive substring test on the whole manifest name, so "custom"
            // anywhere in the name counts, not only in the folder part.
            foreach (string elem in assembly.GetManifestResourceNames())
            {
                if (elem.Contains(CUSTOM))
                {
                    // Takes the second-to-last dot-separated segment, which is the name just
                    // before the extension. For example, "App.Ressources.custom.temp.elacf" yields
                    // "temp".
                    listOut.Add(elem.Split(new char[] { '.' })[elem.Split(new char[] { '.' }).Length - 2]);
                }
            }
            return listOut;
        }

    }
}
