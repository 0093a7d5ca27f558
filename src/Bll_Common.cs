/*
 * Wraps four things in a ReponseModel and returns its JSON text: reads and writes of settings, the
 * executing assembly's version, and a device fingerprint. Every method builds a fresh model and
 * fills it as a success or as an error carrying the exception message. It then serialises the
 * model unindented, with dates formatted as "yyyy-MM-dd HH:mm:ss". The version and fingerprint
 * methods also store their value through the shared AppConfigInstance. They report an error when
 * that write returns false.
 */
using CYDARA.Common;
using CYDARA.Entity;
using Newtonsoft.Json;
using System;

namespace CYDARA.BLL
{
    /// <summary>
    /// 公共操作业务处理
    /// </summary>
    public class Bll_Common
    {
        /// <summary>
        /// 读取配置文件节点数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetAppConfigAppSetting(string key)
        {
            ReponseModel model = new ReponseModel();
            try
            {
                model.ToSuccess(new { key = key, value = ConfigSettingsHandle.AppConfigInstance.ReadSetting(key) });
            }
            catch (Exception x)
            {
                // Any exception from the settings read becomes an error response here instead of
                // propagating to the caller.
                model.ToError(x.Message, null);
            }
            return model.ToJson(Formatting.None, "yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 写入配置文件节点数据（已经存在则更新，未存在则新增节点保存）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string WriteAppConfigAppSetting(string key, string value)
        {
            ReponseModel model = new ReponseModel();
            try
            {
                // The write's boolean result is echoed back with the key and value, so a write
                // that returns false still gives a success response; callers must check result.
                model.ToSuccess(new { key = key, value = value, result = ConfigSettingsHandle.AppConfigInstance.WriteSetting(key, value) });
            }
            catch (Exception x)
            {
                model.ToError(x.Message, null);
            }
            return model.ToJson(Formatting.None, "yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 获取通用控件版本号
        /// </summary>
        /// <returns></returns>
        public string getCommonActivexVersions()
        {
            ReponseModel model = new ReponseModel();
            try
            {
                string val = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();//获取assembly版本号，为方便每次修改了程序，重新编译后，通用控件会自动更新版本
                // The version is written on every call, so a failed write turns the response into
                // an error and the version itself is not returned.
                if (ConfigSettingsHandle.AppConfigInstance.WriteSetting("CommonActivexVersions", val))
                {
                    model.ToSuccess(val);
                }
                else
                {
                    model.ToError("将版本号写入配置文件失败。", null);
                }
            }
            catch (Exception x)
            {
                model.ToError(x.Message, null);
            }
            return model.ToJson(Formatting.None, "yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 获取设备特征码
        /// </summary>
        public string getDeviceFeatureCode()
        {
            ReponseModel model = new ReponseModel();
            try
            {
                string key = "DeviceFeatureCode";
                string val = ConfigSettingsHandle.AppConfigInstance.ReadSetting(key);
                //设备特征码在配置文件中不存在时，则创建特征码，并且写入配置文件
                if (string.IsNullOrEmpty(val))
                {
                    // A null or empty stored value counts as missing. Only then is a code
                    // generated and persisted, so later calls read the stored value back.
                    val = HardwareInfo.getMNum();
                    if (ConfigSettingsHandle.AppConfigInstance.WriteSetting(key, val))
                    {
                        model.ToSuccess(val);
                    }
                    else
                    {
                        model.ToError("将设备特征码写入配置文件失败。", null);
                    }
                }
                else
                {
                    // An existing code is returned as stored, without being regenerated or
                    // rewritten.
                    model.ToSuccess(val);
                }
            }
            catch (Exception x)
            {
                model.ToError(x.Message, null);
            }
            return model.ToJson(Formatting.None, "yyyy-MM-dd HH:mm:ss");
        }


    }
}
