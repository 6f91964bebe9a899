using System;
using System.Net.NetworkInformation;

namespace Tools
{
    public static class Methods
    {
        /// <summary>
        /// True when at least one network interface other than loopback or tunnel is up.
        /// </summary>
        public static Boolean IsOnline { get { return NetworkInterface.GetIsNetworkAvailable(); } }
    }
}
