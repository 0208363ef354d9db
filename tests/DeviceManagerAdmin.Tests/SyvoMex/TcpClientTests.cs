using SyvoMex.Network;
using SyvoTcpClient = SyvoMex.Network.TcpClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class TcpClientTests
    {
        [Fact]
        public void TcpClient_SendsItsDataToThePeer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClientObject.Host = "127.0.0.1";
            TcpClientObject.Port = ((IPEndPoint)listener.LocalEndpoint).Port;

            new SyvoTcpClient("hello peer");

            using (var peer = listener.AcceptTcpClient())
            using (var reader = new StreamReader(peer.GetStream()))
            {
                Assert.Equal("hello peer", reader.ReadToEnd());
            }
            listener.Stop();
        }
    }
}
