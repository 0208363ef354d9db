/*
 * Sends an HTTP GET to the address held in a UrlBase and returns the response body as text, or an
 * empty string after logging any failure.
 */
using System;
using System.IO;
using System.Net;

namespace SyvoMex.Network.Web
{
    /// <summary>
    /// Execution des requêtes pour récupérer les infos de version
    /// </summary>
    /// 
    public class WebRequestComm
    {
        UrlBase m_urlBase = new UrlBase();
        public UrlBase UrlBase { get => m_urlBase; set => m_urlBase = value; }
        public bool IsHttp { get => m_bIsHttp; set => m_bIsHttp = value; }

        bool m_bIsHttp = true;



        public WebRequestComm()
        {
            m_urlBase = new UrlBase();
        }

        public WebRequestComm(string ip, int port)
        {

            m_urlBase = new UrlBase();
            m_urlBase.updateUrl(ip, port, m_bIsHttp);

        }

        public WebRequestComm(UrlBase url)
        {
            // This constructor and the string one reuse the UrlBase created by the field
            // initializer and only replace its URL text, which is stored unchecked.
            m_urlBase.updateUrl(url.StrUrl);

        }

        public WebRequestComm(string url)
        {
            m_urlBase.updateUrl(url);

        }

        public WebRequestComm(string ip, string port)
        {
            m_urlBase = new UrlBase();
            // A port that does not parse as int falls back to 80.
            if (int.TryParse(port, out int Iport))
                m_urlBase.updateUrl(ip, Iport, m_bIsHttp);
            else
                m_urlBase.updateUrl(ip, 80, m_bIsHttp);
        }

        public string SendRequest()
        {
            string strObject = string.Empty;

            try
            {
                // Any exception from here on, including the WebException that GetResponse raises
                // for an error status, ends in the catch. An empty result can therefore mean
                // either a failure or an empty body.
                var request = (HttpWebRequest)WebRequest.Create(m_urlBase.StrUrl);
                request.AutomaticDecompression = DecompressionMethods.GZip;

                using (var response = (HttpWebResponse)request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var reader = new StreamReader(stream))
                {
                    strObject = reader.ReadToEnd();
                }
                return strObject;
            }
            catch (Exception e)
            {
                Log.LoggerHandler.getInstance().Logger.add(new Log.LogItem(e));
                return string.Empty;
            }
        }
    }
}
