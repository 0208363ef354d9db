/*
 * Exercises a range of utility classes with xUnit: path and directory helpers, JSON and CRC
 * checks, reflective object equality, expiring objects and a dictionary whose factories run once
 * per key. It also covers IP and date text conversion, option lists, generated localization code,
 * theme and rights persistence, and a reflective method runner. Tests that touch disk work in
 * fresh temporary directories, so they share no files.
 */
using SyvoMex.Crypto;
using SyvoMex.Model.Licence;
using SyvoMex.Model.Themes;
using SyvoMex.Test;
using SyvoMex.Tools.Directories;
using SyvoMex.Tools.Equality;
using SyvoMex.Tools.Files;
using SyvoMex.Tools.Format;
using SyvoMex.Tools.LifeCycle;
using SyvoMex.Tools.Localization;
using SyvoMex.Tools.Microservice;
using SyvoMex.Tools.MultiThreading;
using SyvoMex.Tools.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class ToolsTests
    {
        [Fact]
        public void Directories_SeparatorsNamesAndCopy_AndFileSize()
        {
            char sep = Path.DirectorySeparatorChar;
            // Both slash kinds are turned into the platform separator, and getLastFolderName
            // splits on either kind, so a/b\c gives c.
            Assert.Equal($"a{sep}b{sep}c", DirectoryTools.FormatFolderSeparator("a/b\\c"));
            Assert.Equal("c", DirectoryTools.getLastFolderName("a/b\\c"));
            // An empty path has no parent and yields an empty string.
            Assert.Equal(string.Empty, DirectoryTools.getParentFolder(""));

            string src = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "sub", "f.txt"), "12345");
            // The copy target's own folder does not exist yet, so copy must create it and rebuild
            // the sub folder beneath it.
            string dst = Path.Combine(Directory.CreateTempSubdirectory().FullName, "copy");
            Assert.True(DirectoryTools.copy(src, dst));
            // File.WriteAllText writes UTF-8 without a byte order mark, so the five ASCII digits
            // give exactly 5 bytes in the copied file.
            Assert.Equal(5, FileTools.getFileSize(Path.Combine(dst, "sub", "f.txt")));
            // The parent of src/sub must equal src exactly, so getParentFolder returns no trailing
            // separator.
            Assert.Equal(src, DirectoryTools.getParentFolder(Path.Combine(src, "sub")));
        }

        /// <summary>
        /// Surrounding spaces and top-level arrays are accepted; an object missing its closing
        /// brace is rejected.
        /// </summary>
        [Theory]
        [InlineData(" {\"a\":1} ", true)]
        [InlineData("[1,2]", true)]
        [InlineData("{\"a\":1", false)]
        public void JsonCheck(string input, bool valid)
        {
            Assert.Equal(valid, JsonTools.IsValidJson(input));
        }

        /// <summary>
        /// Valid hex gives a two-character uppercase CRC; an empty string and the three-character
        /// ABC both give an empty result instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("313233343536373839", "A1")]
        [InlineData("", "")]
        [InlineData("ABC", "")]
        public void TelvovoCrc8Maxim(string hex, string crc)
        {
            Assert.Equal(crc, TelvovoTools.GetCrc8Maxim(hex));
        }

        private class Sample
        {
            public string Name { get; set; }
            public List<int> Values { get; set; }
            public string[] Tags { get; set; }
        }

        [Fact]
        public void ObjectEquality_ComparesPublicPropertiesAndLists()
        {
            // Separate instances are equal when their public properties match, with lists compared
            // item by item. {1,2} against {1,3} differs, and a null Values list against a filled
            // one differs too.
            var a = new Sample { Name = "x", Values = new List<int> { 1, 2 } };
            Assert.True(ObjectEquality.ObjectEquals(a, new Sample { Name = "x", Values = new List<int> { 1, 2 } }));
            Assert.False(ObjectEquality.ObjectEquals(a, new Sample { Name = "x", Values = new List<int> { 1, 3 } }));
            Assert.False(ObjectEquality.ObjectEquals(a, new Sample { Name = "x" }));
            // Name and Values are null on both sides, and the arrays hold a null element at the
            // same index; this still counts as equal.
            Assert.True(ObjectEquality.ObjectEquals(new Sample { Tags = new[] { "t", null } }, new Sample { Tags = new[] { "t", null } }));
            // An object of another type, or a null first argument, is reported unequal.
            Assert.False(ObjectEquality.ObjectEquals(a, "x"));
            Assert.False(ObjectEquality.ObjectEquals(null, a));
        }

        private class Session : ExpirableObject
        {
            /// <summary>
            /// A 100 ms lifespan keeps the test short; RefreshExpirationTimer is protected, so
            /// Touch exposes it to the test.
            /// </summary>
            public Session() : base(TimeSpan.FromMilliseconds(100)) { }
            public void Touch() => RefreshExpirationTimer();
        }

        [Fact]
        public void ExpirableObject_ExpiresAfterItsLifespan_UntilRefreshed()
        {
            var session = new Session();
            Assert.False(session.IsExpired);
            // SpinUntil gives up after 5 seconds without throwing, so the next assertion is what
            // fails if expiry never comes.
            SpinWait.SpinUntil(() => session.IsExpired, 5000);
            Assert.True(session.IsExpired);
            // Refreshing restarts the lifespan, so the session reads as live straight afterwards,
            // provided 100 ms do not pass before the check.
            session.Touch();
            Assert.False(session.IsExpired);
        }

        [Fact]
        public void LazyConcurrentDictionary_RunsEachFactoryOnce()
        {
            var dict = new LazyConcurrentDictionary<string, int>();
            int calls = 0;
            // Fifty parallel calls race on one key, and the 10 ms sleep keeps the factory busy
            // while others arrive. A count of one therefore shows that only one factory ran.
            Parallel.For(0, 50, i => dict.GetOrAdd("k", k => { Interlocked.Increment(ref calls); Thread.Sleep(10); return 5; }));
            Assert.Equal(1, calls);
            // The key already holds 5, so the add value 0 is ignored and the update gives 5 + 1 =
            // 6.
            Assert.Equal(6, dict.AddOrUpdate("k", 0, (k, v) => v + 1));
            // TryUpdate compares against the current value: 5 no longer matches, while 6 does and
            // is replaced by 9.
            Assert.False(dict.TryUpdate("k", 5, 9));
            Assert.True(dict.TryUpdate("k", 6, 9));
            Assert.Equal(9, dict["k"]);
        }

        /// <summary>
        /// 256 lies outside the 0 to 255 range of an address part, so that address is refused.
        /// </summary>
        [Theory]
        [InlineData("192.168.1.20", true)]
        [InlineData("256.1.1.1", false)]
        public void IpAddressCheck(string ip, bool valid)
        {
            Assert.Equal(valid, NetworkRules.checkIpAddress(ip));
        }

        [Fact]
        public void LocalIpAddress()
        {
            // Whatever address the machine reports must pass the same validator, so the result
            // depends on the host's network setup.
            Assert.True(NetworkRules.checkIpAddress(NetworkTools.GetLocalIPAddress()));
        }

        [Fact]
        public void MacAddressToken_PlaceholderKeyGivesEmptyStrings()
        {
            Assert.Equal(string.Empty, NetworkMacAddress.GetToken("0A1B2C3D4E5F"));
            Assert.Equal(string.Empty, NetworkMacAddress.GetTokenMacAddress());
            string token = new KeyGenericObject { type = EnuKeyType.jalnotor_user_token, key = "token=00112233;modulo=44556677" }.toJson();
            Assert.Equal(string.Empty, NetworkMacAddress.ExtractMacAdressFromToken(token));
        }

        [Fact]
        public void UserDateString_RoundTrips()
        {
            // Dates are written as year;month;day without zero padding, so 5 March 2024 becomes
            // 2024;3;5, and getDate parses it back.
            string text = UserTranslateTools.getStringDate(new DateTime(2024, 3, 5));
            Assert.Equal("2024;3;5", text);
            Assert.Equal(new DateTime(2024, 3, 5), UserTranslateTools.getDate(text));
        }

        /// <summary>
        /// INFINITY maps to 31 December 3000, while a thirteenth month or non-date text falls back
        /// to 1 January 1900.
        /// </summary>
        [Theory]
        [InlineData("INFINITY", 3000, 12, 31)]
        [InlineData("2024;13;1", 1900, 1, 1)]
        [InlineData("soon", 1900, 1, 1)]
        public void UserDateString_InfinityAndInvalid(string text, int year, int month, int day)
        {
            Assert.Equal(new DateTime(year, month, day), UserTranslateTools.getDate(text));
        }

        [Fact]
        public void MicroserviceOptionTranslations()
        {
            // Options round-trip through their text form in the same order.
            string text = MicroserviceOptionsTranslations.translateOptions(new List<eMicroserviceOptions> { eMicroserviceOptions.bluetooth, eMicroserviceOptions.lora });
            Assert.Equal(new[] { eMicroserviceOptions.bluetooth, eMicroserviceOptions.lora }, MicroserviceOptionsTranslations.getOptions(text));
            // From the three tokens 3, x and 99 only two options come back, wirepas then none, and
            // bad tokens do not throw.
            Assert.Equal(new[] { eMicroserviceOptions.wirepas, eMicroserviceOptions.none }, MicroserviceOptionsTranslations.getOptions("3;x;99"));
            // An empty list gives an empty string.
            Assert.Equal(string.Empty, MicroserviceOptionsTranslations.translateOptions(new List<eMicroserviceOptions>()));
        }

        [Fact]
        public void CSharpFileFormatter_PublishesAClassHoldingTheLocalizationJson()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string json = Path.Combine(dir, "en.json");
            // The source JSON holds newlines and a tab, which must not reach the generated
            // constant.
            File.WriteAllText(json, "{\n\t\"hello\": \"Hello\"\n}");
            var args = new LocalizationInputArgs { inputJsonFile = json, className = "Lang_en", classNamespace = "App.Lang", outputDirectories = dir };

            Assert.True(new CSharpFileFormatter().publishFile(args));
            string code = File.ReadAllText(Path.Combine(dir, "Lang_en.cs"));
            // The class is written as className.cs into outputDirectories, with CRLF line breaks
            // in the generated text.
            Assert.Contains("namespace App.Lang\r\n{\r\npublic class Lang_en\r\n{\r\n", code);
            // Newlines and the tab are removed and each quote gets a backslash, while the space
            // after the colon stays.
            Assert.Contains("JSON_TRANSLATION_DICTIONNAY = \"{\\\"hello\\\": \\\"Hello\\\"}\";", code);
            File.WriteAllText(json, "{\"q\":\"a\\\"b\"}");
            // File text a\"b comes out as a\\\"b: the existing backslash is doubled and the quote
            // gets its own backslash.
            Assert.Equal(@"{\""q\"":\""a\\\""b\""}", new CSharpFileFormatter().transformJsonForCode(json));
            // With no input file and an output folder that does not exist, publishFile returns
            // false instead of throwing.
            Assert.False(new CSharpFileFormatter().publishFile(new LocalizationInputArgs { className = "X", outputDirectories = Path.Combine(dir, "none") }));
        }

        [Fact]
        public void UserTheme_SavesAndLoads_DefaultWhenMissingOrBroken()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, FileUserTheme.DEFAULT_USER_THEME_FILE);
            Assert.True(FileUserTheme.saveUserTheme(file, new UserTheme { Name = "dark", PrimaryColor = "#101010" }));
            // The colour read back from the same path shows the theme was written there.
            Assert.Equal("#101010", FileUserTheme.loadUserTheme(file).PrimaryColor);
            // An empty path is refused with false.
            Assert.False(FileUserTheme.saveUserTheme("", new UserTheme()));

            File.WriteAllText(file, "{broken");
            // Unparsable content and a missing file both yield a theme named default instead of an
            // exception.
            Assert.Equal("default", FileUserTheme.loadUserTheme(file).Name);
            Assert.Equal("default", FileUserTheme.loadUserTheme(file + ".none").Name);
        }

        [Fact]
        public void UserRights_ToAndFromJson_BadJsonKeepsContent()
        {
            var rights = new UserRights { Username = "ana" };
            // Rights is already a usable list on a new UserRights, so entries can be added at
            // once.
            rights.Rights.Add(new UserRight { Feature = "export", Expiration = "infinity", NumberMaximumInstances = 2 });

            var back = new UserRights();
            Assert.True(back.fromJson(rights.toJson()));
            Assert.Equal("ana", back.Username);
            Assert.Equal(2, Assert.Single(back.Rights).NumberMaximumInstances);
            // The literal null is valid JSON but is refused, and the object keeps what the earlier
            // successful fromJson loaded.
            Assert.False(back.fromJson("null"));
            Assert.Equal("export", Assert.Single(back.Rights).Feature);
        }

        /// <summary>
        /// Passing, Failing and Throwing are fixtures for AutomateTester. In Passing every bool
        /// method returns true, Failing has one that returns false, and Throwing has one that
        /// throws.
        /// </summary>
        public class Passing
        {
            public bool First() => true;
            public bool Second() => true;
        }

        public class Failing
        {
            public bool Good() => true;
            public bool Bad() => false;
        }

        public class Throwing
        {
            public bool Good() => true;
            public bool Broken() => throw new InvalidOperationException();
            public int NotATest() => 1;
        }

        /// <summary>
        /// A single false result or a thrown exception makes testObject report the whole type as
        /// failed.
        /// </summary>
        [Theory]
        [InlineData(typeof(Passing), true)]
        [InlineData(typeof(Failing), false)]
        [InlineData(typeof(Throwing), false)]
        public void AutomateTester_RunsEveryPublicBoolMethod(Type type, bool expected)
        {
            Assert.Equal(expected, AutomateTester.testObject(type));
        }
    }
}
