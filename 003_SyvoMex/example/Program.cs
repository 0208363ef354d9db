/*
 * Works in a new temporary directory, and deletes it at the end together with the INI and log
 * files written into it.
 */
using SyvoMex.Error;
using SyvoMex.Log;
using SyvoMex.Model.Versionning;
using SyvoMex.Tools.Files.Ini;
using SyvoMex.Tools.Format;
using SyvoMex.Tools.Nfc;
using System;
using System.IO;

// Calls a few SyvoMex jobs on input made here and prints what they give.
string dir = Directory.CreateTempSubdirectory("syvomex").FullName;

string ini = Path.Combine(dir, "demo.ini");
File.WriteAllLines(ini, new[] { "[Main]", "name=demo", "count=41" });
var parser = new InifileParser(ini);
// Reads count, which is 41 as written above or 0 if absent, and writes 42. A new parser then reads
// the file again, so the printed value is what the file holds.
parser.write("Main", "count", parser.getInteger("Main", "count", 0) + 1);
Console.WriteLine($"INI count after write: {new InifileParser(ini).getInteger("Main", "count")}");

Console.WriteLine($"NFC buffer of {{\"id\":1}}: {NdefHelper.getFormattedBuffer("{\"id\":1}")}");
Console.WriteLine($"CRC-8 Maxim of 313233343536373839: {TelvovoTools.GetCrc8Maxim("313233343536373839")}");

var tag = new JALNOTORVersion();
tag.tagVersionFromString("FW Version: 1.4.2");
var latest = new JALNOTORVersion();
latest.from(new SoftwareVersionInfo { version = "1.5.0.0" });
// A negative compare result is printed as an available update; zero or more is printed as up to
// date.
Console.WriteLine($"Tag 1.4.2 against 1.5.0.0: {(tag.compare(latest) < 0 ? "update available" : "up to date")}");

Console.WriteLine($"Error 32: {ErrorServiceHandlerBase.getErrorMessage(32)}");

var logger = new Logger(Path.Combine(dir, "demo.log"));
logger.add(new LogItem("example done", EnuLogLevel.Info));
// The file is read back only after flush.
logger.flush();
Console.Write($"Log file: {File.ReadAllText(logger.ExportFileName)}");

Directory.Delete(dir, true);
