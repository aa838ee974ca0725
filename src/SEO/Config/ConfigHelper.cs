/*
 * The API addresses the data layer posts to, as the settings file gives them (ClientConfig).
 */
using SEO.Seting;

namespace SEO.Config
{
    public class ConfigHelper
    {
        /// <summary>
        /// 加密接口地址
        /// </summary>
        public static string ApiConfig
        {
            get { return ClientConfig.Instance.ApiConfig; }
        }

        /// <summary>
        /// 新接口地址（明文 JSON）
        /// </summary>
        public static string ApiConfig_New
        {
            get { return ClientConfig.Instance.ApiConfig_New; }
        }
    }
}
