using System;
using System.Configuration;
using System.IO;

namespace QuanoVio.SmartvPro.GlobalConfig
{
    public class SystemConfig
    {
        /// <summary>Root folder of the image store.</summary>
        public string ScsRootDir { get; set; }

        /// <summary>This workstation's equipment code, written into each DICOM file as the device number.</summary>
        public string EquipmentCode { get; set; }
    }

    /// <summary>The workstation's settings, read once from the program's configuration file.</summary>
    public class GlobalConfig
    {
        private static readonly GlobalConfig instance = new GlobalConfig();

        private GlobalConfig()
        {
            SystemConfig = new SystemConfig
            {
                ScsRootDir = ResolvePath(ConfigurationManager.AppSettings["ScsRootDir"]),
                EquipmentCode = ConfigurationManager.AppSettings["EquipmentCode"]
            };
        }

        public SystemConfig SystemConfig { get; }

        public static GlobalConfig GetInstance()
        {
            return instance;
        }

        /// <summary>A setting's path; a relative one stands in the program's folder.</summary>
        public static string ResolvePath(string path)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
