/*
 * Generates C# source that embeds a JSON file as one string constant. formatFile lists the using
 * lines, the namespace and class headers, a public static readonly String field holding the
 * escaped JSON and two closing braces, then ends every line with "\r\n". publishFile stores a copy
 * of its arguments and writes the result to outputDirectories/className.cs. On any failure it
 * prints the exception message and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SyvoMex.Tools.Localization
{
#pragma warning disable CS1591
    public class CSharpFileFormatter
    {
        #region INTERN_USINGS

        private const string STR_USING_SYSTEM = "using System;";
        private const string STR_USING_SYSTEM_COLLECTION_GENERIC = "using System.Collections.Generic;";
        private const string STR_USING_SYSTEM_TEXT = "using System.Text;";

        #endregion

        #region INTERN_STRINGS

        private const string STR_JUMP = "\r\n";
        private const string STR_NAMESPACE = "namespace {0}";
        private const string STR_OPEN_BRACET = "{";
        private const string STR_CLOSE_BRACET = "}";
        private const string STR_CLASS = "public class {0}";

        #endregion

        #region FORMAT_STRING

        private const string STR_FORMATTED_JSON = "public static readonly String JSON_TRANSLATION_DICTIONNAY = \"{0}\";";

        #endregion

        private LocalizationInputArgs inputs = new LocalizationInputArgs();
        public CSharpFileFormatter() { }

        public CSharpFileFormatter(LocalizationInputArgs args) { inputs = new LocalizationInputArgs(args); }

        public string transformJsonForCode(string filename)
        {
            // A missing JSON file yields an empty string, so the generated field is "" rather than
            // an error.
            if (!File.Exists(filename)) { return string.Empty; }

            // Backslashes must be doubled before quotes are escaped. In the other order the
            // backslash added before each quote would be doubled as well, turning \" into \\" and
            // closing the literal early.
            string str = File.ReadAllText(filename);
            // Line breaks and tabs are removed first so the JSON fits on one line; each backslash
            // is then doubled and each double quote becomes a backslash-quote so it can sit in a
            // C# literal. Example: {"a":"b"} becomes {\"a\":\"b\"}.
            return str
                .Replace("\r", "").Replace("\n", "").Replace("\t", "")
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"");
        }

        public string formatFile()
        {
            // STR_JUMP sits in the list as a line of its own and then gets its own line break, so
            // two empty lines follow the usings.
            List<string> lines = new List<string>()
            {
                STR_USING_SYSTEM,
                STR_USING_SYSTEM_COLLECTION_GENERIC,
                STR_USING_SYSTEM_TEXT,
                STR_JUMP,

                string.Format(STR_NAMESPACE, inputs.classNamespace),
                STR_OPEN_BRACET,
                string.Format(STR_CLASS, inputs.className),
                STR_OPEN_BRACET
            };


            string formatted = transformJsonForCode(inputs.inputJsonFile);
            lines.Add(string.Format(STR_FORMATTED_JSON, formatted));

            //end Class
            lines.Add(STR_CLOSE_BRACET);

            lines.Add(STR_CLOSE_BRACET);

            //Formatted out file
            string final = string.Empty;
            foreach (string s in lines)
            {
                final += s + STR_JUMP;
            }

            return final;
        }

        public bool publishFile() { return publishFile(inputs); }
        public bool publishFile(LocalizationInputArgs args)
        {
            // The arguments replace inputs, so a later publishFile() with no arguments reuses
            // them.
            inputs = new LocalizationInputArgs(args);
            try 
            {
                string file = formatFile(); 
                // The path is joined with '/', which Windows also accepts.
                File.WriteAllText($"{inputs.outputDirectories}/{inputs.className}.cs", file); 
                return true;
            }
            catch (Exception ex) 
            {
                Console.WriteLine($"[Exception]\tPublish\t{ex.Message}");
                return false;
            }


        }
    }
}
