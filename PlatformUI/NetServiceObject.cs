/*
 * Reads the first IPv4 address, mask and gateway of an active network interface, and writes a
 * static address, mask and gateway to adapters through WMI. The two methods share no state; the
 * reader hands back its mask and gateway through ref parameters.
 */
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 本机网卡信息读取与设置
    /// </summary>
    public static class NetServiceObject
    {
        public static IPAddress GetEthernetIPAddress(ref string subNetMask, ref string gatewayIpAddress)
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Interfaces that are down or loopback are skipped, so the result comes from the
                // first up, non-loopback interface that carries an IPv4 address.
                if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                IPInterfaceProperties props = ni.GetIPProperties();
                foreach (UnicastIPAddressInformation ua in props.UnicastAddresses)
                {
                    if (ua.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    subNetMask = ua.IPv4Mask == null ? string.Empty : ua.IPv4Mask.ToString();
                    // If several IPv4 gateways exist the last one wins; with none,
                    // gatewayIpAddress keeps whatever the caller passed in.
                    foreach (GatewayIPAddressInformation gw in props.GatewayAddresses)
                    {
                        if (gw.Address.AddressFamily == AddressFamily.InterNetwork)
                            gatewayIpAddress = gw.Address.ToString();
                    }
                    return ua.Address;
                }
            }
            // Null when no interface qualifies; the ref arguments are then left as passed.
            return null;
        }

        /// <summary>
        /// 通过 WMI 设置已启用 IP 的网卡的地址、子网掩码和网关
        /// </summary>
        public static void SetNetworkAdapter(string ipAddress, string subNetMask, string gateway)
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // Every IP-enabled adapter receives the same address, mask and gateway, with
                // EnableStatic applied before SetGateways.
                if (!(bool)mo["IPEnabled"])
                    continue;
                ManagementBaseObject inPar = mo.GetMethodParameters("EnableStatic");
                inPar["IPAddress"] = new string[] { ipAddress };
                inPar["SubnetMask"] = new string[] { subNetMask };
                mo.InvokeMethod("EnableStatic", inPar, null);
                inPar = mo.GetMethodParameters("SetGateways");
                inPar["DefaultIPGateway"] = new string[] { gateway };
                mo.InvokeMethod("SetGateways", inPar, null);
            }
        }
    }
}
