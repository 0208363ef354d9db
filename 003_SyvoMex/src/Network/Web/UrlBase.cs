using SyvoMex.Tools.Network;

namespace SyvoMex.Network.Web
{
    public class UrlBase
    {
        string m_strUrl = string.Empty;
        const string DEFAULT_IP = "127.0.0.1";
        const int DEFAULT_PORT = 80;
        const string KEY_HTTP = "http://";
        public string StrUrl { get => m_strUrl; set => m_strUrl = value; }
        public UrlBase()
        {
            updateUrl(DEFAULT_IP, DEFAULT_PORT);
        }

        public void updateUrl(string ip = DEFAULT_IP, int port = DEFAULT_PORT, bool isHttp = false)
        {
            // A rejected address also resets the port, so the caller's port is dropped along with
            // the address.
            if (!NetworkRules.checkIpAddress(ip))
            {
                ip = DEFAULT_IP;
                port = DEFAULT_PORT;
            }

            if (isHttp)
            {
                m_strUrl = string.Format("{0}{1}:{2}", KEY_HTTP, ip, port);
            }
            else
                m_strUrl = string.Format("{0}:{1}", ip, port);
        }

        /// <summary>
        /// Stored as given, with no address check.
        /// </summary>
        public void updateUrl(string url)
        {
            m_strUrl = url;
        }
    }
}
