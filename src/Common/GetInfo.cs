/*
 * The machine's identity as the client reports it: ClientNo (an MD5 of the machine name and the
 * network cards' hardware addresses) and the machine's own IP address.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Common
{
    public class GetInfo
    {
        /// <summary>
        /// 机器码
        /// </summary>
        public static string GetMcInfo()
        {
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(m => m));
            return Security.Md5(System.Environment.MachineName + "|" + macs).ToUpper();
        }

        /// <summary>
        /// 本机 IP（IPv4 优先）
        /// </summary>
        public static string GetClientIp()
        {
            IPAddress[] addresses = Dns.GetHostAddresses(Dns.GetHostName());
            IPAddress ip = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.FirstOrDefault();
            return ip == null ? "127.0.0.1" : ip.ToString();
        }
    }
}
