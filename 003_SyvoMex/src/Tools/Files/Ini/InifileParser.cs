/*
 * Reads an INI file into itself as a dictionary from section header text to that section's entries
 * in file order, and writes single keys back to both the file and the dictionary. Parsing runs
 * once, in the constructor, and only when the file exists. Every non-empty line becomes an entry,
 * so comment lines and lines without '=' are kept with a null key that lookups skip. Each write
 * rereads or appends to the file itself rather than regenerating it from the dictionary.
 */
using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyvoMex.Tools.Files.Ini
{
    /// <summary>
    /// Parseur de fichier au format ini
    /// 
    /// Le fichier INI est lu et retranscrit sous la forme d'un dictionnaire de liste d'entrée ini.
    /// 
    ///     Un dictionnaire est utilisé pour la lecture au format: [Section]
    ///     Une liste d'entrée ini, est affecté pour chaque key du dictionnaire
    ///     
    ///     { 
    ///         ["Section"], List<InifileEntry>(), 
    ///         ["Section2"], List<InifileEntry>(), 
    ///     }
    ///     
    /// </summary>
    public class InifileParser : Dictionary<string, List<InifileEntry>>
    {
        #region CONSTANTS

        /// <summary>
        /// Key of the section holding lines found before the first header. It has no brackets, so
        /// get finds it only by this exact name.
        /// </summary>
        private const string KEY_SECTION_NO_NAME = "noname";
        private const string KEY_SECTION_OPEN = "[";
        private const string KEY_SECTION_CLOSE = "]";
        private const string KEY_SECTION_COMMENT = ";";
        private const char KEY_C_SECTION_COMMENT = ';';

        private const string KEY_INIFILE_SEP = "=";
        private const char KEY_C_INIFILE_SEP = '=';
        #endregion

        /// <summary>
        /// False when the file was missing at construction or parsing threw; content read before
        /// the throw stays in the dictionary.
        /// </summary>
        private bool m_bIsInitialized = false;
        /// <summary>
        /// Regex template for a section header line; the section name is inserted escaped.
        /// </summary>
        private string strSection = "^\\[{0}\\]$";
        /// <summary>
        /// Regex template for a key line; the key is inserted escaped. The comment group is the
        /// text from the ';' after "key=value" that write keeps when replacing the value.
        /// </summary>
        private string strKey = @"^\s*{0}\s*\=[^;]*(?<comment>[; ]*.*)$";

        private string m_filepath = string.Empty;
        /// <summary>
        /// Starts at the unnamed section and moves to each header as parse meets it, so entries go
        /// to the header above them.
        /// </summary>
        private string m_strLastSectionParsed = KEY_SECTION_NO_NAME;

        public InifileParser(string filepath)
        {
            this.m_filepath = filepath;
            // With no file, nothing is parsed and the parser stays empty; write can still create
            // the file later.
            if (File.Exists(m_filepath))
            {
                m_bIsInitialized = parse(m_filepath);
            }
        }

        public string Filepath { get { return m_filepath; } }

        public bool BIsInitialized { get { return m_bIsInitialized; } }

        private string getTabbedSection(string section)
        {
            // Wraps only names with neither bracket: "net" becomes "[net]", while "[net]" and
            // "net]" come back unchanged.
            if ((!section.Contains(KEY_SECTION_OPEN)) && (!section.Contains(KEY_SECTION_CLOSE)))
            {
                return $"{KEY_SECTION_OPEN}{section}{KEY_SECTION_CLOSE}";
            }
            return section;
        }

        private bool parse(string filepath)
        {
            try
            {

                string[] lines = File.ReadAllLines(filepath);
                if (lines.Length != 0)
                {

                    // Lines are not trimmed. Only truly empty lines are skipped, a header must
                    // have '[' in the first column, and a line of spaces becomes a null-key entry.
                    foreach (string line in lines)
                    {
                        InifileEntry entry = new InifileEntry();
                        entry.isCommentOnly = false;
                        entry.containCommentOnly = false;
                        // Every entry is typed as string; nothing here infers another type.
                        entry.type = typeof(string);
                        //Check if entry is empty
                        if (!line.Equals(string.Empty))
                        {
                            //check if entry is a section or a pair key/value
                            if (line.StartsWith(KEY_SECTION_OPEN) && line.Contains(KEY_SECTION_CLOSE))
                            {//Add section
                                // Section keys are stored with their brackets exactly as the line
                                // reads, including any text after them. A repeated section header
                                // makes Add throw, which ends parsing with a false result.
                                m_strLastSectionParsed = line;
                                this.Add(m_strLastSectionParsed, new List<InifileEntry>());
                            }
                            else
                            {

                                //description line, entry only contain comment
                                if (line.StartsWith(KEY_SECTION_COMMENT))
                                {//contain desc or global comment
                                    // Comment-only lines keep their whole text, ';' included, and
                                    // a null key.
                                    entry.isCommentOnly = true;
                                    entry.comment = line;
                                }
                                else
                                {//contient la valeur
                                    // Split on the first '=' only, so the value may hold more.
                                    string[] keyValue = line.Split(new[] { KEY_C_INIFILE_SEP }, 2);
                                    // A line with no '=' leaves key and value null but is still
                                    // stored below.
                                    if (keyValue.Length >= 2)
                                    {
                                        entry.key = keyValue[0].Trim();
                                        entry.value = keyValue[1].Trim();
                                        if (line.Contains(KEY_SECTION_COMMENT))
                                        {//si il y a un commentaire
                                            entry.containCommentOnly = true;
                                            // The value ends at the ';'. When the ';' is not in the
                                            // value the whole line is stored as the comment.
                                            string[] perLineComment = entry.value.Split(KEY_C_SECTION_COMMENT);
                                            if (perLineComment.Length >= 2)
                                            {
                                                entry.value = perLineComment[0].Trim();
                                                // Only the text between the first and second ';' is
                                                // kept as the comment, without the ';': "a = 1 ;x;y"
                                                // gives value "1" and comment "x".
                                                entry.comment = perLineComment[1];
                                            }
                                            else { entry.comment = line; }
                                        }
                                    }
                                }
                                if (ContainsKey(m_strLastSectionParsed)) { this[m_strLastSectionParsed].Add(new InifileEntry(entry)); }
                                else
                                {//section [NO_NAME] first because no header [....] in the top of file
                                    // Created on the first line that needs it, so a file that
                                    // starts with a header has no unnamed section.
                                    if (!ContainsKey(KEY_SECTION_NO_NAME))
                                    {
                                        this.Add(KEY_SECTION_NO_NAME, new List<InifileEntry>());
                                    }
                                    this[KEY_SECTION_NO_NAME].Add(new InifileEntry(entry));
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the constructor sees only false.
                LoggerHandler.getInstance().Logger.add(new LogItem(ex));
                return false;
            }
        }

        public bool ContainsSection(string section)
        {
            // Accepts the name as stored, such as "[net]" or "noname", or a bare name that is
            // retried with brackets.
            if (ContainsKey(section)) { return true; }
            return ContainsKey(getTabbedSection(section));
        }



        #region GETTER

        public string get(string section, string key)
        {
            // Returns the value of the first entry with this key. Key matching is exact and
            // case-sensitive, and a missing section or key gives null, not an empty string.
            if (ContainsSection(section))
            {
                // The name as given first (such as the unnamed section), else its bracketed form.
                foreach (var entry in this[ContainsKey(section) ? section : getTabbedSection(section)])
                {
                    if (entry.key != null)
                    {
                        if (entry.key.Equals(key))
                        {
                            return entry.value;
                        }
                    }
                }
            }
            return null;
        }
        public string get(string section, string key, string default_value)
        {
            var value = get(section, key);
            // Only null falls back to the default; an empty value such as "key=" is returned as
            // "".
            return value == null ? default_value : value;
        }

        public int? getInteger(string section, string key)
        {
            string value = get(section, key);
            if ((value != null) && (!value.Equals(string.Empty)))
            {
                int result = 0;
                // Empty or unparsable text, such as "12a" or "1.5", gives null; int.TryParse uses
                // the current culture.
                if (int.TryParse(value, out result))
                {
                    return result;
                }
            }
            return null;
        }
        public int getInteger(string section, string key, int default_value)
        {
            var value = getInteger(section, key);
            return value == null ? default_value : value.Value;
        }

        public bool? getBoolean(string section, string key)
        {
            string value = get(section, key);
            if ((value != null) && (!value.Equals(string.Empty)))
            {
                bool result = false;
                // bool.TryParse accepts only "true" or "false" in any letter case, so "1" or "yes"
                // gives null.
                if (bool.TryParse(value, out result))
                {
                    return result;
                }
            }
            return null;
        }
        public bool getBoolean(string section, string key, bool default_value)
        {
            var value = getBoolean(section, key);
            return value == null ? default_value : value.Value;
        }

        public double getDouble(string section, string key, double default_value)
        {
            var value = getDouble(section, key);
            return value == null ? default_value : value.Value;
        }
        public double? getDouble(string section, string key)
        {
            string value = get(section, key);
            if ((value != null) && (!value.Equals(string.Empty)))
            {
                double result = 0.0;
                // double.TryParse follows the current culture, so the same text can read
                // differently on a machine with another decimal separator. write(double) formats
                // with that same culture.
                if (double.TryParse(value, out result))
                {
                    return result;
                }
            }
            return null;
        }


        #endregion

        #region SETTER

        /// <summary>
        /// The section name is reduced to its bare form and looked up as "[name]", then one of
        /// three paths runs. A new section is appended to the end of the file with the key, a known
        /// key is rewritten in place, or a new key is inserted into an existing section. The
        /// dictionary entry is updated alongside the file.
        /// </summary>
        public void write(string section, string key, string value)
        {
            section = section.Replace(KEY_SECTION_OPEN, "").Replace(KEY_SECTION_CLOSE, "");
            if (!ContainsSection(getTabbedSection(section)))
            {
                // AppendAllLines creates the file when it is missing, so the first write to a new
                // path gives "[name]" and then "key=value".
                File.AppendAllLines(this.m_filepath, new List<string>() { getTabbedSection(section), $"{key}{KEY_INIFILE_SEP}{value}" });
                InifileEntry entry = new InifileEntry();
                entry.key = key;
                entry.value = value;
                this.Add(getTabbedSection(section), new List<InifileEntry>() { entry });
            }
            else
            {
                if (this[getTabbedSection(section)].Any(x => x.key != null && x.key.Equals(key)))
                {
                    List<string> lines = File.ReadAllLines(this.m_filepath).ToList();
                    bool found = false;
                    // The header must match the whole line "[name]" exactly, with no surrounding
                    // spaces.
                    Regex sectionRe = new Regex(string.Format(strSection, Regex.Escape(section)));
                    Regex keyRe = new Regex(string.Format(strKey, Regex.Escape(key)));
                    for (int i = 0; i < lines.Count; i++)
                    {
                        // Once the header line is seen, each later line is tested, and the first
                        // key match is the one rewritten.
                        if (sectionRe.Match(lines[i]).Success) { found = true; }

                        if (found)
                        {
                            Match m = keyRe.Match(lines[i]);
                            if (m.Success)
                            {
                                // The comment group keeps the text from the first ';' on, and the
                                // spacing around '=' is dropped: "port = 80 ; http" written with
                                // 81 becomes "port=81; http".
                                lines[i] = $"{key}{KEY_INIFILE_SEP}{value}{m.Groups["comment"].Value}";
                                this[getTabbedSection(section)].Where(x => x.key != null && x.key.Equals(key)).First().value = value;
                                break;
                            }
                        }
                    }

                    // The file is written back even when no line matched, leaving its lines and
                    // the dictionary value unchanged.
                    File.WriteAllLines(this.m_filepath, lines);
                }
                else
                {
                    List<string> lines = File.ReadAllLines(this.m_filepath).ToList();
                    string newLine = $"{key}{KEY_INIFILE_SEP}{value}";
                    // The insert position is the header's index plus the section's entry count
                    // plus one. With no blank lines this lands right after the section's last
                    // line: a header at index 2 with 3 entries inserts at 6. Blank lines are not
                    // counted as entries, so each one inside the section moves the insert point up
                    // a line.
                    lines.Insert(lines.IndexOf(getTabbedSection(section)) + this[getTabbedSection(section)].Count + 1, newLine);

                    File.WriteAllLines(this.m_filepath, lines);

                    InifileEntry entry = new InifileEntry();
                    entry.key = key;
                    entry.value = value;
                    this[getTabbedSection(section)].Add(entry);
                }
            }
        }

        public void write(string section, string key, int value)
        {
            // int, double and bool values are stored as their ToString text, so a bool is written
            // as "True" or "False", which getBoolean reads back.
            write(section, key, value.ToString());
        }

        public void write(string section, string key, double value)
        {
            write(section, key, value.ToString());
        }

        public void write(string section, string key, bool value)
        {
            write(section, key, value.ToString());
        }
        #endregion
    }
}
