/*
 * The plain dialog window the client hosts its screens in (settings, about, account, recharge,
 * pay...), with the shared configuration at hand.
 */
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Seting;

namespace SEO.UserControls
{
    public class BaseForm : XtraForm
    {
        /// <summary>
        /// 客户端共享配置
        /// </summary>
        protected BaseConfigInfo BaseConfig
        {
            get { return ClientConfig.Instance.BaseConfig; }
        }
    }
}
