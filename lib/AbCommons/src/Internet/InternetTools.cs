using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;

namespace AbCommons.Internet
{
    public static class InternetTools
    {
        public static bool IsOnline()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>Sends a GET request (through the default proxy, e.g. http_proxy) and tells whether it was answered.</summary>
        public static bool IsReachable(string url)
        {
            try
            {
                WebRequest.Create(url).GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Opens the address in the desktop's browser (xdg-open on Unix, where Mono can't shell-execute a URL).</summary>
        public static void OpenURL(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
