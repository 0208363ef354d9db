/*
 * Checks InifileParser on files written to fresh temporary folders. It covers section lookup with
 * or without brackets, keys before any section (read under "noname"), comment-only entries, and
 * key lines holding comments, '=' signs, brackets or spaces. Typed getters must give null, or the
 * given default, on missing or bad values. Writes are saved to the file, so a new parser reads
 * them back.
 */
using SyvoMex.Tools.Files.Ini;
using System.IO;
using System.Linq;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class InifileParserTests
    {
        private static string WriteIni()
        {
            // Each call writes into its own temporary folder, so tests never share a file.
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "conf.ini");
            // The ratio is formatted with the current culture's decimal separator.
            File.WriteAllLines(file, new[]
            {
                "; global comment", "top=1",
                "[Other]", "count=1",
                "[Main]", "name=demo", "count=42", $"ratio={0.5}", "on=true", "bad=x", "; about main",
                "[Last]", "k=v",
            });
            return file;
        }

        [Fact]
        public void Parse_ReadsSectionsCommentsEntries_WithTypedGettersAndDefaults()
        {
            var ini = new InifileParser(WriteIni());

            Assert.True(ini.BIsInitialized);
            Assert.True(ini.ContainsSection("Main"));
            Assert.True(ini.ContainsSection("[Main]"));
            Assert.Equal("1", ini.get("noname", "top"));
            Assert.Equal("demo", ini.get("Main", "name"));
            Assert.Equal("; about main", ini["[Main]"].Single(e => e.isCommentOnly).comment);
            Assert.Equal(42, ini.getInteger("Main", "count"));
            Assert.Equal(0.5, ini.getDouble("Main", "ratio"));
            Assert.True(ini.getBoolean("Main", "on"));
            // "x" is not an integer, so getInteger gives null, or the default when one is passed.
            Assert.Null(ini.getInteger("Main", "bad"));
            Assert.Equal(7, ini.getInteger("Main", "bad", 7));
            Assert.False(ini.getBoolean("Main", "missing", false));
            Assert.Equal("def", ini.get("None", "name", "def"));
            Assert.False(new InifileParser(Path.Combine(Path.GetTempPath(), "missing.ini")).BIsInitialized);
        }

        [Fact]
        public void Parse_KeyLines_WithCommentEqualsSignBracketsOrSpaces()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "conf.ini");
            // The ';' comment is split off the value, a value may hold '=' or brackets, and spaces
            // around '=' are trimmed.
            File.WriteAllLines(file, new[] { "[S]", "a=1 ;note", "b=x=y", "c=[v]", "d = 4", "e=5" });
            var ini = new InifileParser(file);

            Assert.Equal("1", ini.get("S", "a"));
            Assert.Equal("note", ini["[S]"].Single(e => e.key == "a").comment);
            Assert.Equal("x=y", ini.get("S", "b"));
            Assert.Equal("[v]", ini.get("S", "c"));
            Assert.Equal("4", ini.get("S", "d"));
            Assert.Equal("5", ini.get("S", "e"));
        }

        [Fact]
        public void Write_ReplacesInItsSection_InsertsNewKeys_AndAppendsNewSections()
        {
            string file = WriteIni();
            var ini = new InifileParser(file);

            // write takes the section with or without brackets and adds section New. The reread
            // checks that the sections around Main kept their keys.
            ini.write("Main", "count", 43);
            ini.write("[Main]", "added", true);
            ini.write("New", "x", "y");
            Assert.Equal(43, ini.getInteger("Main", "count"));

            var reread = new InifileParser(file);
            Assert.Equal(1, reread.getInteger("Other", "count"));
            Assert.Equal(43, reread.getInteger("Main", "count"));
            Assert.True(reread.getBoolean("Main", "added"));
            Assert.Equal("v", reread.get("Last", "k"));
            Assert.Equal("y", reread.get("New", "x"));
        }
    }
}
