/*
 * Passes the interface check through; true means only that some non-loopback, non-tunnel interface
 * is up, not that any site answers.
 */
using checkinternetconnection;

namespace UpdateMe
{
    public static class Process_InternetConnection
    {
        public static bool CheckAvalability()
        {
            return CInternetConnection.IsConnectedToInternet();
        }
    }
}
