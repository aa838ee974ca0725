/*
 * Renews one keyword's subscription for 1, 3, 6 or 12 months. The click handler turns the combo
 * text into a month count and asks the user to confirm the total. It then checks the cached
 * balance and runs one renewal call per month on a worker thread. When that thread has
 * finished, the button is reset and the hosting form closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SEO.Dal;

namespace SEO.UserControls
{
    public partial class UcRenewalKey : BaseClientControl
    {
        /// <summary>
        /// Keyword record whose Id, Keyword and Price feed the label, the confirmation and every
        /// renewal call.
        /// </summary>
        private readonly Model.KeyDelegate _keyDelegate;

        public UcRenewalKey(Model.KeyDelegate data)
        {
            InitializeComponent();
            _keyDelegate = data;
            // The label's AllowHtmlString is set in the designer, so the bold tag renders instead
            // of showing as text.
            lb.Text = string.Format("<b style=\"fontsize:150\">{0}</b>，单价 {1} 元/月", data.Keyword, data.Price);
        }

        private void Btn续费_Click(object sender, EventArgs e)
        {
            var month = cmb续费月数.Text;
            // Starts at 1, so any combo text not matched below renews one month.
            var month_value = 1;
            switch (month)
            {
                case "1个月(默认)":
                    month_value = 1;
                    break;
                case "3个月":
                    month_value = 3;
                    break;
                case "6个月":
                    month_value = 6;
                    break;
                case "12个月":
                    month_value = 12;
                    break;
            }

            // Total is months × price, e.g. 6 months at price 20 shows 120.
            var result = XtraMessageBox.Show("续费 " + month_value + " 个月，单价：" + _keyDelegate.Price + " 元，合共：" + month_value*_keyDelegate.Price,
                _keyDelegate.Keyword + "下的所有关键词续费", MessageBoxButtons.OKCancel);
            if (result != DialogResult.OK)
                return;
            // Checked against the locally held balance before any server call is made.
            if (BaseConfig.UserInfo.Money < _keyDelegate.Price*month_value)
            {
                XtraMessageBox.Show("余额不足，请充值后重试", "温馨提示");
                return;
            }
            Btn续费.Enabled = false;
            var t = new System.Threading.Thread(() =>
            {
                RenewalKey(month_value);
                // Queued after the progress updates, so the button is restored and the form
                // closes only once every renewal attempt has finished; a form already closed is left.
                if (Btn续费.IsHandleCreated) Btn续费.BeginInvoke(new System.Threading.ThreadStart(() =>
                {
                    Btn续费.Text = @"续费";
                    Btn续费.Enabled = true;
                    FindForm().Close();
                }));
            });
            t.Start();
        }

        /// <summary>
        /// Calls DelegateSeo.RenewalKey once per month and stops at the first false Status, showing
        /// the server's message. sucessNum counts the calls that succeeded and feeds both the
        /// summary and the error message.
        /// </summary>
        private void RenewalKey(int month)
        {
            var sucessNum = 0;
            try
            {
                for (var i = 0; i < month; i++)
                {
                    var result = DelegateSeo.RenewalKey(BaseConfig.UserInfo, _keyDelegate.Id);
                    if (result.Status == false)
                    {
                        XtraMessageBox.Show(result.Message);
                        break;
                    }
                    sucessNum++;
                    var remaining = month - (i + 1);
                    if (Btn续费.IsHandleCreated) Btn续费.BeginInvoke(new System.Threading.ThreadStart(() =>
                    {
                        // Shows the calls still to go, e.g. month 6 after the first success shows
                        // 5.
                        Btn续费.Text = remaining.ToString();
                    }));
                }
                XtraMessageBox.Show("对关键词:" + _keyDelegate.Keyword + "成功续费" + sucessNum + "次", "温馨提示");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("在第" + sucessNum + "次续费时发生错误，请重新操作。预计总共续费：" + month);
                BLL.Client.OprBugs.Error("续费失败", ex, Common.BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }
    }
}
