/*
 * Builds a machine feature code by joining the sorted adapter addresses, processor count and
 * machine name, then taking the MD5 hash as hex.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace CYDARA.Common
{
    /// <summary>
    /// 本机硬件信息
    /// </summary>
    public class HardwareInfo
    {
        /// <summary>
        /// 由网卡物理地址、处理器数与机器名生成本机特征码（32 位大写十六进制）
        /// </summary>
        public static string getMNum()
        {
            // Sorting keeps the code stable whatever order the adapters come in.
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).OrderBy(m => m));
            string text = macs + "|" + Environment.ProcessorCount + "|" + Environment.MachineName;
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }
    }
}
