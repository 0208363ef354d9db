/*
 * Tests version parsing and comparison, JSON conversion of software version lists, and HTTP
 * clients that fetch text and version lists. Serve starts a one-shot loopback server on a free
 * port and returns its URL. Each web test therefore talks to a real socket that answers a single
 * request with a fixed status and body.
 */
using SyvoMex.Model.Versionning;
using SyvoMex.Network.Web;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class VersionTests
    {
        /// <summary>
        /// Parses a four-part version string and fails the test at once if from refuses it.
        /// </summary>
        private static JALNOTORVersion V(string version)
        {
            var v = new JALNOTORVersion();
            Assert.True(v.from(new SoftwareVersionInfo { version = version }));
            return v;
        }

        [Fact]
        public void Version_FromInfoAndTagText_AndCompare()
        {
            var v = V("2.5.1.7");
            Assert.Equal(new[] { 2, 5, 1, 7 }, new[] { v.major, v.minor, v.release, v.revision });
            // A null info object is refused.
            Assert.False(new JALNOTORVersion().from(null));

            var tag = new JALNOTORVersion();
            // The text after the Version: label is read as major.minor.release; a lone number and
            // text without that label are both refused.
            Assert.True(tag.tagVersionFromString("ELA FW Version: 1.2.3"));
            Assert.Equal(new[] { 1, 2, 3 }, new[] { tag.major, tag.minor, tag.release });
            Assert.False(new JALNOTORVersion().tagVersionFromString("Version: 1"));
            Assert.False(new JALNOTORVersion().tagVersionFromString("Firmware 1.2.3 build"));

            Assert.True(V("1.2.3.4").compare(V("1.10.0.0")) < 0);
            Assert.True(V("2.0.0.0").compare(V("1.9.9.9")) > 0);
            Assert.Equal(0, V("1.2.3.4").compare(V("1.2.3.4")));
        }

        [Fact]
        public void SoftwareVersionsInfos_ToAndFromJson()
        {
            var infos = new SoftwareVersionsInfos(new List<SoftwareVersionInfo> { new SoftwareVersionInfo { softName = "app", version = "1.2.0.0" } });
            string json = infos.toJson();
            // The list serializes as a bare JSON array of objects with softName and version.
            Assert.Equal("[{\"softName\":\"app\",\"version\":\"1.2.0.0\"}]", json);

            var back = new SoftwareVersionsInfos();
            Assert.True(back.fromJson(json));
            Assert.Equal("1.2.0.0", Assert.Single(back.softwareInfos).version);
            Assert.False(back.fromJson("not json"));
            // A default instance serializes to an empty string rather than an array.
            Assert.Equal(string.Empty, new SoftwareVersionsInfos().toJson());
        }

        /// <summary>
        /// One-request HTTP server on loopback; gives its address.
        /// </summary>
        private static string Serve(string status, string body)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    // Headers end at the first empty line, and ReadLine gives null at end of
                    // stream, so this loop consumes the whole request before replying.
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    // Content-Length and Connection: close tell the client where the body ends.
                    byte[] head = Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Length: {bytes.Length}\r\nConnection: close\r\n\r\n");
                    stream.Write(head);
                    stream.Write(bytes);
                }
                // The listener serves one connection and then stops, so each Serve call answers
                // exactly one request.
                listener.Stop();
            });
            // The URL is returned while the task may still be waiting; the listener is already
            // started, so the client's connection is queued.
            return $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        }

        [Fact]
        public void WebRequests_ReadTheVersionServiceOnThisMachine()
        {
            var url = new UrlBase();
            // Only the port is taken from the served URL; the host is passed separately.
            url.updateUrl("127.0.0.1", new Uri(Serve("200 OK", "hello")).Port, true);
            Assert.Equal("hello", new WebRequestComm(url).SendRequest());
            Assert.Equal("hi", new WebRequestComm("127.0.0.1", new Uri(Serve("200 OK", "hi")).Port).SendRequest());

            var soft = new WebRequestSoftInfo { StrTargetUrl = Serve("200 OK", "[{\"softName\":\"app\",\"version\":\"3.1.0.0\"}]") };
            Assert.Equal("3.1.0.0", Assert.Single(soft.getInformations().softwareInfos).version);

            // A 404 reply makes getInformations return null.
            Assert.Null(new WebRequestSoftInfo { StrTargetUrl = Serve("404 Not Found", "") }.getInformations());
        }

        [Theory]
        [InlineData("10.1.2.3", "8080", "http://10.1.2.3:8080/production/tags?id=3")]
        [InlineData("10.1.2.3", "x", "http://10.1.2.3:80/production/tags?id=3")]
        [InlineData("not-an-ip", "8080", "http://127.0.0.1:80/production/tags?id=3")]
        public void UrlDbProduction_BuildsAddress(string ip, string port, string expected)
        {
            Assert.Equal(expected, new UrlDbProduction(ip, port, "tags", "id=3").StrUrl);
        }
    }
}
