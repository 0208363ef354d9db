/*
 * Checks two network pieces. First, a receiver subclass whose Process reports success or failure
 * as a status code. Second, a client that sends its constructor string to the host and port held
 * in static TcpClientObject settings, which must be set before the client is built.
 */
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
        private class Receiver : TcpReceivedObject
        {
            public static int Ok => TCP_OK;
            public override int Process(Socket clientSocket) => clientSocket == null ? TCP_KO : TCP_OK;
        }

        [Fact]
        public void ReceivedObject_FailedProcessDiffersFromSuccess()
        {
            Assert.NotEqual(Receiver.Ok, new Receiver().Process(null));
        }

        [Fact]
        public void TcpClient_SendsItsDataToThePeer()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint for the
            // client's settings.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClientObject.Host = "127.0.0.1";
            TcpClientObject.Port = ((IPEndPoint)listener.LocalEndpoint).Port;

            // The client sends before Accept is called, so the listener's backlog holds the
            // connection. ReadToEnd only returns once the client closes it, so the test also
            // relies on the client closing.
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
