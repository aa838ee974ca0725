/*
 * Manages a keyword rank grid: clicking a row's cell looks up that keyword's rank on a worker
 * thread or opens its result link, and a button looks up every row still lacking a rank. The
 * keyword list is kept as XML in config.b beside the executable, which the save button overwrites
 * or appends to and the load button reads back with every rank reset. Radio buttons filter the
 * grid view gridView4 on the Rank value. Each save, load or filter change clears the chart's
 * first series and then calls DrawRankChart(null).
 */
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using Model.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;

namespace SEO.UserControls
{
    public partial class UcDelegateSeo : BaseClientControl
    {
        #region 事件
        private void gridView4_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Negative handles are not data rows, such as group rows, so there is no
            // KeywordRankInfo to use.
            if (e.RowHandle < 0)
                return;
            var data = gridView4.GetRow(e.RowHandle) as KeywordRankInfo;
            if (e.Column == gridColumn12)
            {
                //查排名
                try
                {
                    // The status text goes in first so the cell changes at once; the lookup itself
                    // runs on a new thread so the click returns without waiting.
                    gridView4.SetRowCellValue(e.RowHandle, gridColumn12, "获取排名中..");
                    ThreadStart wc = delegate()
                   {
                       try
                       {
                           getRank(data, e.RowHandle);
                       }
                       catch (Exception ex)
                       {
                           Logs.Error(ex);
                       }
                   };
                    new Thread(wc).Start();
                }
                catch (Exception ex)
                {
                    Logs.Error(ex);
                    XtraMessageBox.Show("获取排名失败", "提示");
                }
            }
            if (e.Column == gridColumn7)
            {
                //打开链接，看排名
                try
                {
                    //处理pc或移动真实链接不为空，手机真实链接为空的情况
                    if (string.IsNullOrEmpty(data.LinkUrl))
                    {
                        XtraMessageBox.Show("pc或移动真实链接不为空，手机真实链接为空", "提示");
                        // Falls back to a search URL for the keyword at offset 0, and stores it on
                        // the row object so later clicks reuse it.
                        data.LinkUrl = string.Format(BLL.Baidu.GetBaiduUrl(true) + "/s?wd={0}&pn={1}&ie=utf-8", Uri.EscapeDataString(data.Keyword ?? ""), 0);
                    }
                    UIPlus.LinkUrl(data.LinkUrl);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "获取手机端关键词排名出错");
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 更新排名
        /// </summary>
        /// <param name="data"></param>
        private void getRank(KeywordRankInfo data, int rowHandle)
        {
            //查排名
            data = new BLL.Client.Baidu().GetBaiduLink(data.Keyword, data.RealLinkUrl, cbRankChange.Checked, checkBoxLocal.Checked);
            var rank = data.Rank;
            BeginInvoke(new MethodInvoker(delegate()
            {
                gridView4.SetRowCellValue(rowHandle, gridColumn12, "收录查询中..");
                gridView4.SetRowCellValue(rowHandle, gridColumn2, rank);
            }));
        }
        #endregion

        private void simpleButton13_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == XtraMessageBox.Show(checkBox11.Checked ? "确定要覆盖保存配置吗？" : "确定要追加保存配置吗？", "提示", MessageBoxButtons.OKCancel))
                return;
            // Save and load share this path and both create an empty serialized list when the file
            // is missing, so the read that follows always finds a file.
            var configPath = Application.StartupPath + @"\config.b";
            if (!File.Exists(configPath))
            {
                var data = new List<KeywordRankInfo>();
                var js = DbXml.SerializeXml(data);
                File.WriteAllText(configPath, js, Encoding.Default);
            }
            var listData = new List<KeywordRankInfo>();
            // When the overwrite box is unchecked the saved list is read first and grid rows are
            // added after it, with no duplicate check, so saving the same rows twice stores them
            // twice.
            if (!checkBox11.Checked)
            {
                var s = File.ReadAllText(configPath, Encoding.Default);
                listData = DbXml.DeserializeXml<List<KeywordRankInfo>>(s);
            }
            // RowCount and GetRow follow the view, so an active filter limits which rows are
            // saved.
            for (int i = 0; i < gridView4.RowCount; i++)
            {
                var tag = gridView4.GetRow(i) as KeywordRankInfo;
                if (tag == null) continue;
                listData.Add(tag);
            }
            var js2 = DbXml.SerializeXml(listData);
            File.WriteAllText(configPath, js2, Encoding.Default);
            ShowToolTip(simpleButton13, "保存配置成功", 5000, "提示");
            if (chartControl1.Series[0].Points.Count > 0)
                chartControl1.Series[0].Points.Clear();
            DrawRankChart(null);
        }
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            var configPath = Application.StartupPath + @"\config.b";
            if (!File.Exists(configPath))
            {
                var data = new List<KeywordRankInfo>();
                var js = DbXml.SerializeXml(data);
                File.WriteAllText(configPath, js, Encoding.Default);
            }
            string script = File.ReadAllText(configPath, Encoding.Default);

            var data2 = DbXml.DeserializeXml<List<KeywordRankInfo>>(script);
            // Setting -2 marks every loaded keyword as unranked, so all of them match the "no
            // rank" filter and get looked up by the bulk button.
            data2.ForEach(arg => arg.Rank = -2);
            KeywordRankInfodemobindingSource.DataSource = data2;
            KeywordRankInfodemobindingSource.ResetBindings(false);

            ShowToolTip(simpleButton12, "载入配置成功", 5000, "提示");
            if (chartControl1.Series[0].Points.Count > 0)
                chartControl1.Series[0].Points.Clear();
            DrawRankChart(null);
        }
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;
            if (gridView4.RowCount <= 0)
            {
                ShowToolTip(radioButton9, "没有排名明细，请先导入或编辑词", 5000, "提示");
                return;
            }
            switch (rb.Text)
            {
                case "全部显示":
                    gridView4.ActiveFilterString = "";
                    break;
                case "只显示无排名的词":
                    // The two filters are strict, so a row with Rank 0 shows in neither and
                    // appears only under "show all".
                    gridView4.ActiveFilterString = "[Rank] < 0";
                    break;
                case "只显示存在排名的关键词":
                    gridView4.ActiveFilterString = "[Rank] > 0";
                    break;
            }
            gridView4.PostEditor();
            ShowToolTip(rb, rb.Text + "\r\r(提示：导出的是当前过滤出的当前显示的内容)", 5000, "提示");
            if (chartControl1.Series[0].Points.Count > 0)
                chartControl1.Series[0].Points.Clear();
            DrawRankChart(null);
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            ShowToolTip(checkBox11, "优化导出表格，增加系统级别统计列\r\r会多消耗一倍的时间", 5000, "提示");
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == XtraMessageBox.Show("确定要清除排名结果吗？", "提示", MessageBoxButtons.OKCancel))
                return;
            if (gridView4.RowCount <= 0)
                return;
            // Only rows with Rank <= 0 are looked up: with ranks 5, -2 and 0, rows 1 and 2 are
            // done and row 0 is skipped.
            Thread last = null;
            for (int i = 0; i < gridView4.RowCount; i++)
            {
                var data = gridView4.GetRow(i) as KeywordRankInfo;
                try
                {
                    if (data.Rank <= 0)
                    {
                        gridView4.SetRowCellValue(i, gridColumn12, "获取排名中..");
                        var rowHandle = i;
                        var prev = last;
                        ThreadStart wc = delegate()
                          {
                              try
                              {
                                  if (prev != null)
                                      prev.Join();
                                  getRank(data, rowHandle);
                              }
                              catch (Exception ex2)
                              {
                                  Logs.Error(ex2);
                              }
                          };
                        var th = new Thread(wc);
                        th.Start();
                        // Each lookup thread joins the previous one first, so lookups run one at
                        // a time off the calling thread, and each keeps its own row handle.
                        last = th;
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and shown, and the loop goes on to the next row.
                    Logs.Error(ex);
                    XtraMessageBox.Show("获取排名失败", "提示");
                }
            }
        }

        private void checkEdit1_CheckedChanged_1(object sender, EventArgs e)
        {
            ShowToolTip("过滤前先清除排名，\r然后连接百度一个词获取一次排名，\r数据量大时会有一点慢\r", 5000);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when the finalizer
            // runs, and the base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
