using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Tools
{
    public static class Methods
    {
        /// <summary>
        /// True when at least one network interface other than loopback or tunnel is up.
        /// </summary>
        public static Boolean IsOnline { get { return NetworkInterface.GetAllNetworkInterfaces().Any(I => I.OperationalStatus == OperationalStatus.Up && I.NetworkInterfaceType != NetworkInterfaceType.Loopback && I.NetworkInterfaceType != NetworkInterfaceType.Tunnel); } }
    }
}
