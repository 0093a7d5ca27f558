/*
 * Reads and writes appSettings entries in the configuration file found from this assembly's
 * location. Every call opens that file again, so a read sees what an earlier write saved. The
 * private constructor means callers share the one static instance built from the assembly path.
 */
using System;
using System.Configuration;

namespace CYDARA.Common
{
    /// <summary>
    /// 配置文件 appSettings 节点读写
    /// </summary>
    public class ConfigSettingsHandle
    {
        /// <summary>
        /// 本程序集配置文件（CYDARA.dll.config）的共享实例
        /// </summary>
        public static readonly ConfigSettingsHandle AppConfigInstance = new ConfigSettingsHandle(typeof(ConfigSettingsHandle).Assembly.Location);

        private readonly string exePath;

        private ConfigSettingsHandle(string exePath)
        {
            this.exePath = exePath;
        }
        /// <summary>
        /// 读取节点值，节点不存在时返回 null
        /// </summary>
        public string ReadSetting(string key)
        {
            return ConfigurationManager.OpenExeConfiguration(exePath).AppSettings.Settings[key]?.Value;
        }
        /// <summary>
        /// 写入节点值（已经存在则更新，未存在则新增），写入失败返回 false
        /// </summary>
        public bool WriteSetting(string key, string value)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
                KeyValueConfigurationCollection settings = config.AppSettings.Settings;
                // An absent key reads as null, so it is added; an existing key keeps its entry and
                // only its value changes.
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                // Modified mode saves only changed settings, and nothing reaches the file without
                // this call.
                config.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as the one a null key causes in the tests, becomes false
                // instead of reaching the caller.
                return false;
            }
        }
    }
}
