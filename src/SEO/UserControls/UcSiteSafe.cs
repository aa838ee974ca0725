/*
 * Checks a site's safety standing through SiteSafe and shows the result: an icon, a coloured
 * verdict, a score and one label per check. The constructor fills the search combo with the
 * configured URLs. The search handler runs the query and fills the labels from the returned state.
 * It also stores the report address in the link's Tag, and the link handler opens whatever the
 * last search stored there.
 */
using System;
using System.Windows.Forms;
using Common;
using BLL;
using System.Drawing;
using Model.Client;
using SEO.Properties;

namespace SEO.UserControls
{
    public partial class UcSiteSafe : BaseClientControl
    {

        public UcSiteSafe()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            barManager.btn_Search.Caption = "网站检测";
            foreach (UrlInfo temp in BaseConfig.UrlList)
            {
                barManager.repositoryItemComboBox1.Items.Add(temp.Url);
            }
        }

        #region 事件处理

        private void BarManager_OnSearch(object c, BaseBarManager.SearchEventArgs e)
        {
            // A null or empty URL returns before any service call, so the previous result stays on
            // screen.
            if (string.IsNullOrEmpty(e.Url)) { return; }
            string url = e.Url;
            SiteSafe bll = new SiteSafe();
            SiteSafe.SiteState _SiteSatateInfo = bll.SiteSafeWebState(url);
            linkReport.Tag = "http://" + url;
            try
            {
                // The verdict text picks the icon and colour; "无数据" and any unknown message share
                // scan5 and blue.
                switch (_SiteSatateInfo.msg)
                {
                    case "安全":
                        picState.Image = Resources.scan1;
                        lblState.Appearance.ForeColor = Color.Green;
                        break;
                    case "紧张":
                        picState.Image = Resources.scan3;
                        lblState.Appearance.ForeColor = Color.Yellow;
                        break;
                    case "危险":
                        picState.Image = Resources.scan4;
                        lblState.Appearance.ForeColor = Color.Red;
                        break;
                    case "剧毒":
                        picState.Image = Resources.scan2;
                        lblState.Appearance.ForeColor = Color.Red;
                        break;
                    case "无数据":
                        picState.Image = Resources.scan5;
                        lblState.Appearance.ForeColor = Color.Blue;
                        break;
                    default:
                        picState.Image = Resources.scan5;
                        lblState.Appearance.ForeColor = Color.Blue;
                        break;
                }

                // The tooltip lists the loudong high, mid, low and info counts, one per line.
                string tipText = string.Format("高/中/低/信：\n{0}\n{1}\n{2}\n{3}", _SiteSatateInfo.Data.loudong.high, _SiteSatateInfo.Data.loudong.mid, _SiteSatateInfo.Data.loudong.low, _SiteSatateInfo.Data.loudong.info);
                BaseClientControl.ShowToolTip(lblLoudong, tipText, 5000, "提示");
                lblState.Text = _SiteSatateInfo.msg;
                lblScore.Text = _SiteSatateInfo.Data.score.score + "分";//评分
                lblScore.ToolTip = _SiteSatateInfo.Data.score.msg;
                // The score message is appended to the verdict, e.g. verdict "安全" with message m
                // gives "安全，m".
                lblState.Text = lblState.Text + "，" + _SiteSatateInfo.Data.score.msg;
                lblLoudong.Text = _SiteSatateInfo.Data.loudong.msg;//漏洞
                lblPangzhu.Text = _SiteSatateInfo.Data.pangzhu != null ? _SiteSatateInfo.Data.pangzhu.msg : "无数据";//旁注
                lblXujia.Text = _SiteSatateInfo.Data.xujia != null ? _SiteSatateInfo.Data.xujia.msg : "无数据";//虚假
                lblGuama.Text = _SiteSatateInfo.Data.guama != null ? _SiteSatateInfo.Data.guama.msg : "无数据";//挂马
                lblCuangai.Text = _SiteSatateInfo.Data.cuangai != null ? _SiteSatateInfo.Data.cuangai.msg : "无数据";//篡改
                // The section labels are null-checked; a missing loudong, score or data section
                // throws, and the catch logs it, keeping the labels already set.
                lblViolation.Text = _SiteSatateInfo.Data.violation != null ? _SiteSatateInfo.Data.violation.msg : "无数据"; //违规
                lblGoogle.Text = _SiteSatateInfo.Data.google != null ? _SiteSatateInfo.Data.google.msg : "无数据";//谷歌

            }
            catch (Exception ex)
            {
                Logs.Error("网站检测错误，原因：", ex);
            }
        }
        #endregion

        private void LinkReport_LinkClicked(object c, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Before any search the Tag is unset, so ToString throws and the empty catch drops
                // the click.
                UIPlus.LinkUrl(linkReport.Tag.ToString());
            }
            catch (Exception) { }

        }
    }
}
