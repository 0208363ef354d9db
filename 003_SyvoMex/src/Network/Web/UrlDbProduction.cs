/*
 * Builds an HTTP URL to a /production command path on a given host, with args appended as the raw
 * query string.
 */
using SyvoMex.Tools.Network;

namespace SyvoMex.Network.Web
{
    /// <summary>
    /// Classe d'helper pour la gestion des url navigateur
    /// </summary>
    public class UrlDbProduction : UrlBase
    {
        public UrlDbProduction(string ip, int port, string cmd, string args = "") : base()
        {
            updateUrl(ip, port, true);
            StrUrl += "/production/" + cmd + "?" + args;
        }

        public UrlDbProduction(string ip, string port, string cmd, string args = "") : base()
        {
            try
            {
                updateUrl(ip, int.Parse(port), true);
            }
            catch
            {
                // Reached when port is null, not numeric, or out of int range.
                updateUrl(ip, 80, true);
            }

            StrUrl += "/production/" + cmd + "?" + args;
        }
    }
}
