/*
 * Returns the first IPv4 address in the DNS entry for the local host name, in the order the
 * resolver lists them. It throws if the entry holds only other address families.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SyvoMex.Tools.Network
{
    public class NetworkTools
    {
        public static String GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }
    }
}
