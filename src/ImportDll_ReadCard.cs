using System;
using System.Runtime.InteropServices;
namespace CYDARA.BLL
{
    /// <summary>
    /// 导入读卡器相关部分DLL
    /// </summary>
    public class ImportDll_ReadCard
    {
        /// <summary>
        /// 关闭读卡设备
        /// </summary>
        /// <returns></returns>
        [DllImport("UserIdCard.dll")]

        public static extern int CloseDevice();
        /// <summary>
        /// 获取身份证信息
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        [DllImport("UserIdCard.dll")]

        public static extern int GetCardInfo(int Index);

        /// <summary>
        /// 获取设备状态
        /// </summary>
        /// <returns></returns>
        [DllImport("UserIdCard.dll")]

        public static extern int GetDeviceStatus();


        /// <summary>
        /// 打开读卡设备
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        [DllImport("UserIdCard.dll")]
        public static extern int OpenDevice(int Port, ref byte Message);

        /// <summary>
        /// 读卡
        /// </summary>
        /// <returns></returns>
        [DllImport("UserIdCard.dll")]

        public static extern int ReadCard();


    }
}
