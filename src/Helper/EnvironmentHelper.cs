using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace CYTELOR.Helper
{
    /// <summary>
    /// 运行环境帮助类
    /// </summary>
    public class EnvironmentHelper
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly EnvironmentHelper Instance = new EnvironmentHelper();

        private EnvironmentHelper() { }

        /// <summary>
        /// 返回本终端的设备识别码（由机器名和网卡物理地址计算得出）
        /// </summary>
        /// <returns>64位十六进制设备识别码</returns>
        public string GetDeviceID()
        {
            // Sorted so the order in which the system lists the interfaces does not change the ID.
            string[] addresses = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Length > 0)
                .OrderBy(a => a, StringComparer.Ordinal)
                .ToArray();
            string source = Environment.MachineName + "|" + string.Join("|", addresses);
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(source));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
