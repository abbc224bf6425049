using System.Linq;
using System.Net.NetworkInformation;

namespace RazorAdministrationTool
{
    class RazorIDFunction
    {
        /// <summary>
        /// This host's ID: the hardware address of the first running network interface that is
        /// not loopback, as hex digits.
        /// </summary>
        public string GetID()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .First(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic.GetPhysicalAddress().ToString();
        }
    }
}
