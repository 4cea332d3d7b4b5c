using System;
using System.Configuration;

namespace NewPassive
{
    /// <summary>
    /// 系统选项, 保存在程序的配置文件中
    /// </summary>
    public static class SSOption
    {
        /// <summary> 语言: 0 中文, 1 英文 </summary>
        public static int Language { get; set; }
        /// <summary> 通讯方式: 0 串口, 1 网络 </summary>
        public static int Communication { get; set; }
        public static string PortName { get; set; }
        public static int BaudRate { get; set; }
        public static string IP { get; set; }
        public static int IPPort { get; set; }

        static SSOption()
        {
            Load();
        }

        private static Configuration Open()
        {
            // The file that ConfigurationManager.AppSettings reads, so Load and Save agree.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        public static void Load()
        {
            KeyValueConfigurationCollection settings = Open().AppSettings.Settings;
            Func<string, string> get = key => settings[key] == null ? "" : settings[key].Value;
            int value;
            Language = int.TryParse(get("Language"), out value) ? value : SConsts.LanguageType.Chinese;
            Communication = int.TryParse(get("Communication"), out value) ? value : 0;
            PortName = get("PortName");
            BaudRate = int.TryParse(get("BaudRate"), out value) ? value : 0;
            IP = get("IP");
            IPPort = int.TryParse(get("IPPort"), out value) ? value : 0;
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public static void Save()
        {
            Configuration config = Open();
            KeyValueConfigurationCollection settings = config.AppSettings.Settings;
            Action<string, object> set = (key, value) => { settings.Remove(key); settings.Add(key, value.ToString()); };
            set("Language", Language);
            set("Communication", Communication);
            set("PortName", PortName);
            set("BaudRate", BaudRate);
            set("IP", IP);
            set("IPPort", IPPort);
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
