using System;

namespace SyvoMex.Tools.Files.Ini
{
    /// <summary>
    /// CLasse représentant la forme d'une entrée dans un fichier ini
    /// 
    /// ex: key=value
    /// </summary>
    public class InifileEntry
    {
        /// <summary>
        /// True when the whole line is a comment starting with ';'.
        /// </summary>
        public bool isCommentOnly { get; set; }
        /// <summary>
        /// Set by the parser when a key=value line also contains ';'.
        /// </summary>
        public bool containCommentOnly { get; set; }
        public string key { get; set; }
        public string value { get; set; }

        /// <summary>
        /// Type de la valeur contenue par cette entré
        /// 
        /// Cela peut être des string, des int, des boolean, etc....
        /// </summary>
        public Type type { get; set; }

        public string comment { get; set; }

        public InifileEntry() { }
        /// <summary>
        /// Copy constructor; the parser stores copies so the working entry is never shared between
        /// sections.
        /// </summary>
        public InifileEntry(InifileEntry entry)
        {
            this.isCommentOnly = entry.isCommentOnly;
            this.containCommentOnly = entry.containCommentOnly;
            this.key = entry.key;
            this.value = entry.value;
            this.type = entry.type;
            this.comment = entry.comment;
        }
    }


}
