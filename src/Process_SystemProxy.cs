using System;
using System.Net;

namespace UpdateMe
{
    public static class Process_SystemProxy
    {
        /// <summary>
        /// Sends web requests through the system proxy with the user's credentials.
        /// </summary>
        public static bool CheckForSettings()
        {
            try
            {
                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultCredentials;
                WebRequest.DefaultWebProxy = proxy;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
