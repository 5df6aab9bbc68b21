using System.IO;
using System.Xml.Serialization;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 通信连接配置：1 网口(LAN)，其他 串口
    /// </summary>
    public class AppConectionConfig
    {
        public int ConnType = 1;
        public string LocalAddress = "0.0.0.0";
        public int LocalPort = 8000;
        public string LocalCommName = "COM1";
        public int LocalCommBute = 9600;
    }

    /// <summary>
    /// 通信配置的读写（程序目录下的 AppConectionConfig.xml）
    /// </summary>
    public static class ConfigSerialzation
    {
        /// <summary>
        /// This is a relative path, so it resolves against the process's current directory, which
        /// need not be the program folder.
        /// </summary>
        public const string ConfigFile = "AppConectionConfig.xml";

        public static AppConectionConfig GetAppConfig()
        {
            if (!File.Exists(ConfigFile))
                return new AppConectionConfig();
            using (FileStream fs = new FileStream(ConfigFile, FileMode.Open, FileAccess.Read))
            {
                return (AppConectionConfig)new XmlSerializer(typeof(AppConectionConfig)).Deserialize(fs);
            }
        }

        public static void SaveAppConfig(AppConectionConfig config)
        {
            // FileMode.Create truncates any existing file. A serialisation error therefore can
            // leave the file empty or partly written.
            using (FileStream fs = new FileStream(ConfigFile, FileMode.Create))
            {
                new XmlSerializer(typeof(AppConectionConfig)).Serialize(fs, config);
            }
        }
    }
}
