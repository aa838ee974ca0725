/*
 * The client's settings and the configuration every screen shares. Instance.BaseConfig is the
 * signed-in user's configuration. The settings file named by Resources.Setting beside the program
 * holds, as XML, the API addresses, the hotkey and the stored BaseConfigInfo (skin, names, links,
 * auto-login and the remembered user); images are not stored. ClientType is the edition sent with
 * every request: the free edition unless the licence check (UpgradeKey) finds a valid licence.
 * RegisterHotKey and UnregisterHotKey are Windows calls; where the system lacks them they return
 * false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Model.Client;
using SEO.Properties;

namespace SEO.Seting
{
    [XmlRoot("Setting")]
    public class ClientConfig
    {
        public static readonly ClientConfig Instance = new ClientConfig();

        private static XmlSerializer serializer;

        public ClientConfig()
        {
            BaseConfig = new BaseConfigInfo();
        }

        /// <summary>
        /// 客户端接口地址
        /// </summary>
        public string ApiConfig { get; set; }

        /// <summary>
        /// 新接口地址
        /// </summary>
        public string ApiConfig_New { get; set; }

        /// <summary>
        /// 热键标识
        /// </summary>
        public int HotKey { get; set; }

        /// <summary>
        /// 是否启用热键 Alt+Y
        /// </summary>
        public bool HasHotKey { get; set; }

        public BaseConfigInfo BaseConfig { get; set; }

        /// <summary>
        /// 客户端类型（版本）
        /// </summary>
        [XmlIgnore]
        public Common.ClientType ClientType { get; set; }

        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Resources.Setting); }
        }

        /// <summary>
        /// 读取配置文件：接口地址与热键存入本实例，返回其中的基础配置
        /// </summary>
        public BaseConfigInfo ReadConfig()
        {
            ClientConfig file;
            using (StreamReader reader = new StreamReader(FilePath))
                file = (ClientConfig)Serializer.Deserialize(reader);
            ApiConfig = file.ApiConfig;
            ApiConfig_New = file.ApiConfig_New;
            HotKey = file.HotKey;
            HasHotKey = file.HasHotKey;
            return file.BaseConfig;
        }

        /// <summary>
        /// 保存配置文件：本实例的接口地址与热键，及给定的基础配置
        /// </summary>
        public void SaveConfig(BaseConfigInfo config)
        {
            ClientConfig file = new ClientConfig { ApiConfig = ApiConfig, ApiConfig_New = ApiConfig_New, HotKey = HotKey, HasHotKey = HasHotKey, BaseConfig = config };
            using (StreamWriter writer = new StreamWriter(FilePath))
                Serializer.Serialize(writer, file);
        }

        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    XmlAttributeOverrides overrides = new XmlAttributeOverrides();
                    foreach (Type type in new[] { typeof(UrlInfo), typeof(ToolInfo) })
                        foreach (var property in type.GetProperties())
                            if (typeof(Image).IsAssignableFrom(property.PropertyType))
                                overrides.Add(type, property.Name, new XmlAttributes { XmlIgnore = true });
                    serializer = new XmlSerializer(typeof(ClientConfig), overrides);
                }
                return serializer;
            }
        }

        [Flags]
        public enum KeyModifiers { None = 0, Alt = 1, Ctrl = 2, Shift = 4, WindowsKey = 8 }

        [DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        private static extern bool RegisterHotKeyApi(IntPtr hWnd, int id, KeyModifiers fsModifiers, int vk);

        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey", SetLastError = true)]
        private static extern bool UnregisterHotKeyApi(IntPtr hWnd, int id);

        /// <summary>
        /// 注册全局热键
        /// </summary>
        public static bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, int vk)
        {
            try
            {
                return RegisterHotKeyApi(hWnd, id, fsModifiers, vk);
            }
            catch (Exception ex)
            {
                Common.Logs.Error("注册热键失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 注销全局热键
        /// </summary>
        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            try
            {
                return UnregisterHotKeyApi(hWnd, id);
            }
            catch (Exception ex)
            {
                Common.Logs.Error("注销热键失败", ex);
                return false;
            }
        }
    }
}
