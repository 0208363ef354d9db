/*
 * Checks that text is a dotted IPv4 address: exactly four decimal fields of one to three digits,
 * each from 0 to 255, with nothing before or after. Leading zeros such as 007 pass; surrounding
 * spaces fail.
 */
using System.Text.RegularExpressions;

namespace SyvoMex.Tools.Network
{
    public class NetworkRules
    {
        public static bool checkIpAddress(string value)
        {
            string ipv4pattern = @"^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            return Regex.IsMatch(value, ipv4pattern);
        }
    }
}
