/*
 * The personal centre (我的账户): the signed-in user's account as the vendor server last reported
 * it: name, level, role, points, balance and reseller site.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Model.Client;

namespace SEO.UserControls
{
    public class UcUserData : BaseClientControl
    {
        private LabelControl lblUserData;

        public UcUserData()
        {
            InitializeComponent();
            UserInfo user = BaseConfig.UserInfo;
            lblUserData.Text = string.Format("用户名：{0}\r\n\r\n用户等级：{1}\r\n\r\n用户角色：{2}\r\n\r\n我的积分：{3}分\r\n\r\n我的余额：{4}元\r\n\r\n所属网站：{5}\r\n\r\n网址数量：{6}个",
                user.Username, user.UserLevel, user.Role, user.Score, user.Money, user.SiteUrl, BaseConfig.UrlList.Count);
        }

        private void InitializeComponent()
        {
            this.lblUserData = new LabelControl();
            this.SuspendLayout();
            // 
            // lblUserData
            // 
            this.lblUserData.Location = new Point(40, 30);
            this.lblUserData.Name = "lblUserData";
            // 
            // UcUserData
            // 
            this.Controls.Add(this.lblUserData);
            this.Name = "UcUserData";
            this.Size = new Size(400, 440);
            this.ResumeLayout(false);
        }
    }
}
