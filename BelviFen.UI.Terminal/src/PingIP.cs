// Name lookup of the terminal editor (missing from the first commit).
using System.Net;
using System.Net.Sockets;

namespace BelviFen.UI.Terminal
{
    public static class PingIP
    {
        /// <summary>The IPv4 address of a host name, or an empty string when it does not resolve.</summary>
        public static string Domain2IP(string domain)
        {
            try
            {
                foreach (IPAddress ip in Dns.GetHostAddresses(domain))
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
            }
            catch (SocketException)
            {
            }
            return string.Empty;
        }
    }
}
