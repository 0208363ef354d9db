/*
 * A static table maps each listed model's class name to its type, and createInstance looks the
 * title up there and builds a new object with the parameterless constructor, which sets title back
 * to that class name. Only the nine listed types can be created; TagNfcReader picks its own model
 * when this returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using ElaTagClassLibrary.ElaTags.Elason.Configuration;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using ElaTagClassLibrary.ElaTags.Quuppa.Configuration;
using ElaTagClassLibrary.ElaTags.Wirepas.Configuration;
using ElaTagClassLibrary.ElaTags.Wirepas.Configuration.V110;

namespace ElaTagClassLibrary.ElaTags.Bluetooth
{
    /// <summary>
    /// Creates the empty model that a tag JSON's title names: the title is the model's class name.
    /// </summary>
    public class TagBleFactory
    {
        private static TagBleFactory instance;

        /// <summary>
        /// Keys are Type.Name without namespace and match exactly: "TagBle" is found, "tagble" is
        /// not.
        /// </summary>
        private static readonly Dictionary<string, Type> MODELS = new[]
        {
            typeof(TagBle), typeof(TagBleBase200), typeof(TagBleBase300), typeof(TagBleValues),
            typeof(TagWle), typeof(TagWleValues), typeof(TagQp), typeof(TagLora), typeof(TagElasonBase)
        }.ToDictionary(t => t.Name);

        public static TagBleFactory getInstance()
        {
            if (instance == null)
            {
                instance = new TagBleFactory();
            }
            return instance;
        }

        /// <summary>
        /// Null for a title that names no model.
        /// </summary>
        public TagBase createInstance(string title)
        {
            // The null check must come first, since Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (title == null || !MODELS.TryGetValue(title, out Type type))
            {
                return null;
            }
            // Each call gives a fresh object whose sections stay null until JSON is populated into
            // it.
            return (TagBase)Activator.CreateInstance(type);
        }
    }
}
