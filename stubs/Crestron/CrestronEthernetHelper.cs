// Stand-in for the control system's libraries (not the vendor's code): the Ethernet parameters the
// parts ask for, read from this machine's network interfaces.
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Crestron.SimplSharp
{
    public static class CrestronEthernetHelper
    {
        public enum ETHERNET_PARAMETER_TO_GET { GET_MAC_ADDRESS }

        /// <summary>GET_MAC_ADDRESS: this machine's first non-loopback MAC (one that is up first) as xx:xx:xx:xx:xx:xx; "" when there is none.</summary>
        public static string GetEthernetParameter(ETHERNET_PARAMETER_TO_GET parameter, short adapter)
        {
            byte[] mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .OrderByDescending(n => n.OperationalStatus == OperationalStatus.Up)
                .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(b => b.Length == 6);
            return mac == null ? "" : string.Join(":", mac.Select(b => b.ToString("x2")));
        }
    }
}
