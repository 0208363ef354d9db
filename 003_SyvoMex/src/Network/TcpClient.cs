/*
 * Sends the constructor's string on a new thread, which creates a TcpClientObject, calls Send and
 * then Close, so the constructor returns without waiting for the send.
 */
using System.Threading;

namespace SyvoMex.Network
{
    /// <summary>
    /// Client TCP
    /// </summary>
    public class TcpClient
    {
        private string data;

        public TcpClient(string data)
        {
            this.data = data;
            Thread t = new Thread(new ThreadStart(ClientThreadStart));
            t.Start();
        }

        private void ClientThreadStart()
        {
            TcpClientObject cl = new TcpClientObject();
            cl.Send(data);
            cl.Close();
        }
    }
}
