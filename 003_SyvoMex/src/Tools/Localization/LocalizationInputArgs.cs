/*
 * Carries the formatter's settings: the JSON file to embed, the generated class name and
 * namespace, and the output folder, each empty by default; the copy constructor copies all four.
 */
namespace SyvoMex.Tools.Localization
{
#pragma warning disable CS1591
    public class LocalizationInputArgs
    {
        public string inputJsonFile = string.Empty;
        public string className = string.Empty;
        public string classNamespace = string.Empty;
        public string outputDirectories = string.Empty;

        public LocalizationInputArgs() { }
        public LocalizationInputArgs(LocalizationInputArgs input)
        {
            className = input.className;
            classNamespace = input.classNamespace;
            inputJsonFile = input.inputJsonFile;
            outputDirectories = input.outputDirectories;
        }
    }
}
