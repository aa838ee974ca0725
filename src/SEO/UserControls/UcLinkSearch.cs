/*
 * Looks up the pages linking to a chosen address and shows them in a grid with a header, a page
 * picker and row numbers. The constructor fills the address drop-down from the configured address
 * list. The Search button resets the page picker and loads the first page. Picking a page item
 * reloads that page and passes the total remembered from the last lookup. Both paths go through
 * GetLinkList, which binds the rows, rebuilds the page items and stores the new total in
 * _linkCount.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BLL;

namespace SEO.UserControls
{
	/// <summary>
	/// 说明：链接搜索
	/// 创建时间：2016-03-10
	/// </summary>
	public partial class UcLinkSearch : BaseClientControl
	{
        //总链接数
        private int _linkCount = 0;

        /// <summary>
        /// 构事函数，初始化
        /// </summary>
        public UcLinkSearch()
		{
			InitializeComponent();
            this.Dock = DockStyle.Fill;
            foreach (Model.Client.UrlInfo m in BaseConfig.UrlList)
            {
                RepositoryItemUrl.Items.Add(m.Url);
            }
        }

        #region 私有方法

        /// <summary>
        /// 获取链接列表
        /// </summary>
        private void GetLinkList(string path, string page, int record = 0)
        {
            string t;
            bool tm;
            Thread thread;
            Model.LinkInfo linkinfo = null;
            try
            {
                System.Drawing.Point p = Cursor.Position;
                t = BarEditTime.EditValue == null ? null : BarEditTime.EditValue.ToString();
                tm = BarEditIsAsc.EditValue != null ? (bool)BarEditIsAsc.EditValue : false;
                // With no time value the stored total is cleared first, so a lookup that then
                // finds nothing leaves zero for later page requests.
                if (string.IsNullOrEmpty(t)) { _linkCount = 0; }
                ThreadStart threadStart = () =>
                {
                    linkinfo = BLL.Link.GetLinkSearch(path, page, t, tm, record);
                };
                thread = new Thread(threadStart);
                thread.Start();
                // Join blocks this thread until the lookup ends, so linkinfo has been set, or is
                // still null, when it is read below.
                thread.Join();
                if (linkinfo == null)
                {
                    ShowToolTip("没找到此URL的有关数据！", p, 5000);
                    return;
                }
                GridControlLink.DataSource = linkinfo.LinkList;
                GridViewLink.BestFitColumns();
                // The page items are cleared before the null check, so a result without PageList
                // still shows its rows but leaves the picker empty.
                RepositoryItemPage.Items.Clear();
                if (linkinfo.PageList == null)
                {
                    ShowToolTip("没有找到更多连接数据。", p, 5000);
                    return;
                }
                for (int i = 0; i < linkinfo.PageList.Count; i++)
                {
                    // Three pages give "[1]", "[2]" and "[3]"; the page handler strips the
                    // brackets again.
                    RepositoryItemPage.Items.Add(string.Format("[{0}]", (i + 1)));
                }
                GridViewLink.GroupPanelText = string.Format("URL：{0} 总链接数：{1} 当前页数：第 {2} 页，总页数：{3}", path, linkinfo.LinkCount, string.IsNullOrEmpty(page) ? "1" : page, linkinfo.PageList.Count);
                // This is the total that later page requests pass as record.
                _linkCount = IntPlus.Parse(linkinfo.LinkCount);
                ShowToolTip("查找到链接数：" + linkinfo.LinkCount, p, 5000);
            }
            catch (Exception msg)
            {
                Logs.Error("[ERR]" + path, msg);
                XtraMessageBox.Show("获取数据失败", "提示");
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 提交链接搜索
        /// </summary>
        private void barButtonItemSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BarEditUrl.EditValue == null) { return; }
            // Setting "[全部]" raises EditValueChanged, but that handler returns on this value, so
            // only one lookup runs.
            BarEditPage.EditValue = "[全部]";
            string t = BarEditUrl.EditValue != null ? BarEditUrl.EditValue.ToString().Trim() : "";
            t = StringPlus.FullCodeToHalfCode(t);
            BarEditUrl.EditValue = t;
            GetLinkList(t, null);
        }

        /// <summary>
        /// 行号
        /// </summary>
        private void GridViewLink_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // RowHandle starts at 0, so the first data row shows "1"; negative handles are
                // left unnumbered.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 分页链接搜索
        /// </summary>
        private void BarEditPage_EditValueChanged(object sender, EventArgs e)
        {
            if (BarEditPage.EditValue == null) { return; }
            if (BarEditPage.EditValue.ToString() == "[全部]") { return; }
            if (BarEditUrl.EditValue == null) { return; }
            // Picking "[2]" yields "2", which becomes the page argument.
            string t = StringHelper.getMatchValue(BarEditPage.EditValue.ToString(), "\\[(?<val>.*)\\]", RegexOptions.IgnoreCase);
            GetLinkList(BarEditUrl.EditValue.ToString(), t, _linkCount);
        }

        #endregion
    }
}
