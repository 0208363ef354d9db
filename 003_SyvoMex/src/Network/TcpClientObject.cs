using SyvoMex.Log;
using System;
using System.Text;

namespace SyvoMex.Network
{
    /// <summary>
    /// Connection to the TCP peer set by Host and Port, opened at construction. Failures are logged.
    /// </summary>
    public class TcpClientObject
    {
        public static string Host { get; set; } = "127.0.0.1";
        public static int Port { get; set; } = 9000;

        private readonly System.Net.Sockets.TcpClient m_Client = new System.Net.Sockets.TcpClient();

        public TcpClientObject()
        {
            try { m_Client.Connect(Host, Port); }
            catch (Exception ex) { LoggerHandler.getInstance().Logger.add(ex); }
        }

        /// <summary>
        /// Writes the text as UTF-8; nothing is sent when the connection failed.
        /// </summary>
        public void Send(string data)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                m_Client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex) { LoggerHandler.getInstance().Logger.add(ex); }
        }

        public void Close()
        {
            m_Client.Close();
        }
    }
}
