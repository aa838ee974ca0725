/*
 * Sets the DNS servers of the machine's active network cards with Windows' netsh; where netsh is
 * missing the start throws, and the caller reports the failure.
 */
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace Common
{
    public class NetworkSetting
    {
        public static void SetDNS(string[] dns)
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                for (int i = 0; i < dns.Length; i++)
                {
                    string args = i == 0
                        ? string.Format("interface ip set dns name=\"{0}\" static {1}", nic.Name, dns[i])
                        : string.Format("interface ip add dns name=\"{0}\" {1} index={2}", nic.Name, dns[i], i + 1);
                    using (Process p = Process.Start(new ProcessStartInfo("netsh", args) { UseShellExecute = false, CreateNoWindow = true }))
                        p.WaitForExit();
                }
            }
        }
    }
}
