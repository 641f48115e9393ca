using System.Linq;
using System.Net.NetworkInformation;

namespace checkinternetconnection
{
    public static class CInternetConnection
    {
        /// <summary>
        /// True when a network interface other than loopback and tunnel is up.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel);
        }
    }
}
