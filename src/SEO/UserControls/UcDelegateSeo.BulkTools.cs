/*
 * A partial user control that handles a checked-keyword grid, bulk deletion of delegated keywords,
 * fast-index URL submission with status checks, and bulk rank checking from a text file. Clicks on
 * the checked-keyword grid toggle report flags or open UcSeeRank on a ranking or link page.
 * Deletion and bulk ranking each drive a ParallelProcessor: items are enqueued, the Process event
 * handles each one on worker threads, and the Stoped event reports completion. Network calls to
 * SEO.Dal.IncludeUrl run on separate threads, and grid and chart updates go back through
 * BeginInvoke. The canSend flag stops a new deletion from starting while one is still queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraCharts;

using HtmlAgilityPack;

using DataType;

using Model;
using Model.Client;
using BLL.Client;

using Common;
using BLL;

namespace SEO.UserControls
{
    public partial class UcDelegateSeo : BaseClientControl
    {
        /// <summary>
        /// Each column test is a separate if on e.Column, so only the branch for the clicked column
        /// runs.
        /// </summary>
        private void gridView1_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Negative row handles are header or group rows, which have no CheckKey behind them.
            if (e.RowHandle < 0 || gridView1.RowCount < 0) { return; }

            CheckKey model = gridView1.GetRow(e.RowHandle) as CheckKey;
            if (model == null) { return; }

            if (e.Column == treport)
            {
                // Only rows whose State is "0" can be flagged for a report; any other state shows
                // a tooltip and forces WebCheck back to false.
                if (model.State == "0")
                {
                    // While the urlF column is shown, a row whose Url still contains "0" is
                    // refused and its flag is left unchanged.
                    if (urlF.Visible && model.Url.Contains("0"))
                    {
                        ShowToolTip("请把需要超级收录的列表全部重新查询，再提交", 5000);
                        return;
                    }
                    // The click toggles the flag, so a second click on the same cell clears it
                    // again.
                    model.WebCheck = !model.WebCheck;

                    if (model.WebCheck)
                    {
                        // The message depends on Rank: Rank 15 (over 10) gets the first text, and
                        // Rank 3 gets the second.
                        ShowToolTip(model.Rank > 10 ? string.Format("关键词“{0}”正在排名第十，已做超级报告。", model.Key) : string.Format("关键词“{0}”已准确查询，已做超级报告。", model.Key), 5000);
                    }

                    // PostEditor commits the pending cell edit before LoadTitle runs, so the title
                    // is recomputed after the flag change is in the grid.
                    gridView1.PostEditor();
                    GetPrice();
                }
                else
                {
                    ShowToolTip(string.Format("关键词“{0}”没有准确查询，不可以报告", model.Key), 5000);
                    model.WebCheck = false;
                }
            }

            if (e.Column == statee)
            {
                // Builds a search URL from the key, a fixed query fragment and the row's rank,
                // then opens it in UcSeeRank with CodingForGetSearchUrlOfMaxRank.
                UcSeeRank.Init(BLL.Client.UrlHelper.GetSearchUrlOfMaxRank(model.Key, "pt=200&amp;rnd=", model.Rank), model.Rank, CodingForGetSearchUrlOfMaxRank, "");//查看排名
            }

            if (e.Column == urlF)
            {
                UcSeeRank.Init(model.Url, 0, "", "");//查看链接
                // After Init returns, a Url still containing "0" is replaced with
                // UcSeeRank.ResultUrl; ResetBindings(false) redraws the values without rebuilding
                // the columns.
                if (model.Url.Contains("0"))
                {
                    model.Url = UcSeeRank.ResultUrl;
                }
                keyDelegateBindingSource.ResetBindings(false);
            }
        }
        
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridView1.CalcHitInfo(e.X, e.Y);
            if (gridView1.RowCount < 0 || hit.RowHandle < 0) { return; }
            CheckKey model = gridView1.GetRow(hit.RowHandle) as CheckKey;
            if (model == null) { return; }
            // MouseMove fires repeatedly, so comparing with mousePot reissues the tooltip only
            // after the cursor has actually moved; it appears only over the state column of rows
            // with a StateTitle.
            if (!string.IsNullOrEmpty(model.StateTitle) && hit.Column == state && Control.MousePosition != mousePot)
            {
                ShowToolTip(string.Format("关键词“{0}”，查询结果：{1}", model.Key, model.StateTitle), Control.MousePosition, 5000);
                mousePot = Control.MousePosition;
            }
        }
      
        /// <summary>
        /// Deletes every delegated keyword in keyDelegateBindingSource after confirmation. A null
        /// list, an empty list, or a deletion still running (canSend false) each stop here with a
        /// tooltip.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {

            if (DialogResult.Cancel == XtraMessageBox.Show("确定删除报告工具？", "提示", MessageBoxButtons.OKCancel))
            {
                return;
            }
            List<KeyDelegate> model = keyDelegateBindingSource.DataSource as List<KeyDelegate>;
            if (model == null)
            {
                ShowToolTip(simpleButton4, "请选择关键词报告的工具，再删除", 5000, "35");
                return;
            }
            if (model.Count == 0)
            {
                ShowToolTip(simpleButton4, "请选择关键词报告的工具，再删除", 5000, "35");
                return;
            }
            if (!canSend)
            {
                ShowToolTip(simpleButton4, "数据添加中，请稍后再试", 5000, "35");
                return;
            }

            ParallelProcessor<int> process = new ParallelProcessor<int>(100);
            // Worker count follows list size: 12 rows gives 5 workers, and 10 rows gives 3.
            process.ConcurrencyLevel =  model.Count > 10 ? 5 : 3;
            // Stoped sets canSend back to true so later deletions are allowed, then announces
            // success.
            process.Stoped += delegate(ParallelProcessor<int> worker)
            {
                canSend = true;
                XtraMessageBox.Show("删除成功", "快乐就好！");
            };
            //每个线程需要处理的事情
            process.Process += delegate(ParallelProcessor<int> worker, int rowHandle)
            {
                try
                {
                    // The queued items are row indexes that are resolved against gridView4 only
                    // when processed; an index that no longer yields a KeyDelegate is skipped, and
                    // exceptions are logged per row.
                    KeyDelegate users = gridKeywordPageView.GetRow(rowHandle) as KeyDelegate;
                    if (users == null) { return; }
                    DeleteKeyDelegate(rowHandle, users);
                }
                catch (Exception e1)
                {
                    Logs.Error("", e1);
                }
            };
            // Started enqueues indexes 0 to Count-1 and clears canSend, then SetAllDataEnqueued
            // tells the workers that no more items will come.
            process.Started += delegate(ParallelProcessor<int> worker)
            {
                //添加要处理的数据
                List<KeyDelegate> model1 = keyDelegateBindingSource.DataSource as List<KeyDelegate>;
                for (int i = 0; i < model1.Count; i++)
                {
                    worker.Enqueue(i);
                }
                canSend = false;
                //告诉线程，数据已经添加完毕
                worker.SetAllDataEnqueued();
            };
            process.Start();
            return;
        }

        /// <summary>
        /// 记下删除的行；整批处理完后一并移出列表，删除过程中行号不变
        /// </summary>
        private void DeleteKeyDelegate(int rowHandle, KeyDelegate key)
        {
            lock (deletedKeys)
            {
                deletedKeys.Add(key);
                if (deletedKeys.Count < gridKeywordPageView.RowCount)
                    return;
            }
            BeginInvoke(new ThreadStart(() =>
            {
                (keyDelegateBindingSource.DataSource as List<KeyDelegate>).RemoveAll(deletedKeys.Contains);
                deletedKeys.Clear();
                keyDelegateBindingSource.ResetBindings(false);
            }));
        }

        private void simpleButton5_Click(object sender, MouseEventArgs e)
        {
            // Hooked to a mouse event, this only shows a usage hint over DBobjectTextBox and sends
            // nothing.
            ShowToolTip(DBobjectTextBox, "可以发送一个网页，也可以发送一个包涵有网页链接的标签，如：<a href=\"http://www.shop.example\" />  如果提交的网页重复率比较高系统会拒绝接收该网页，所以要提交新的或者是修改后的网页​", 5000, "20");
        }

        /// <summary>
        /// Submission checks run in this order: a balance of at least 100, a valid URL, then user
        /// confirmation. The send itself runs on a new thread, and ReLogin is called right away
        /// without waiting for it.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // A balance of 99.5 stops here; 100 passes.
                if (BaseConfig.UserInfo.Money < 100)
                {
                    ShowToolTip(btnHistorySearch, "用户余额不足100元，请及时充值", 5000, "35");
                    return;
                }

                string url = DBobjectTextBox.Text.Trim();
                if (!RequestPlus.IsUrl(url))
                {
                    ShowToolTip(btnHistorySearch, "速包链接格式不正确请，检查", 5000, "35");
                    return;
                }

                if (DialogResult.OK == XtraMessageBox.Show("确定发送速包链接：" + url, "快乐就好!", MessageBoxButtons.OKCancel))
                {
                    // The outer catch cannot see exceptions thrown on this thread, so failures
                    // there are only logged.
                    ThreadStart thread = delegate
                    {
                        try
                        {
                            SendSuperIncludeUrl(url);
                        }
                        catch (Exception e1)
                        {
                            Logs.Error("用户发送超级收录", e1);
                        }
                    };
                    new Thread(thread).Start();
                    ReLogin();

                }
                return;
            }
            catch (Exception ex)
            {
                Logs.Error("发送", ex);
                ShowToolTip(simpleButton3, ex.Message, 5000, "35");
            }
        }

        /// <summary>
        /// Blocks on the send task's Result, shows either success or the returned Error text, then
        /// reloads the list so the new submission appears.
        /// </summary>
        private void SendSuperIncludeUrl(string url)
        {
            SEO.Dal.IncludeUrl Dao = new Dal.IncludeUrl();
            Model.ResultInfo model1 = Dao.SendSuperIncludeUrl(BaseConfig.UserInfo, url).Result;
            XtraMessageBox.Show(model1.IsSuccess ? "操作成功" : model1.Error, "超级收录提示");
            LoadIncludeUrlListMethod();
        }

        private void LoadIncludeUrlList(object sender, EventArgs e)
        {
            try
            {
                // Only the system-administrator role makes gridColumn5 visible; the list load
                // itself always runs off the UI thread.
                if (BaseConfig.UserInfo.Role == Common.UserRole.系统管理员)
                {
                    gridColumn5.Visible = true;
                }

                new Thread(LoadIncludeUrlListMethod).Start();
            }
            catch (Exception ex)
            {
                Logs.Error("", ex);
                ShowToolTip(simpleButton3, ex.Message, 5000, "35");
            }
        }

        /// <summary>
        /// Fetches the submission list for the current user. A null response or a null List shows a
        /// tooltip and leaves the grid as it was.
        /// </summary>
        private void LoadIncludeUrlListMethod()
        {
            SEO.Dal.IncludeUrl Dao = new Dal.IncludeUrl();

            var model = Dao.GetSuperIncludeList(BaseConfig.UserInfo);
            if (model == null)
            {
                ShowToolTip("没有超级收录列表", 5000);
                return;
            }

            if (model.List == null)
            {
                ShowToolTip("没有超级收录列表", 5000);
                return;
            }

            //修改列表信息
            if (model.List != null)
            {
                // The data source is replaced through BeginInvoke because this method runs on a
                // background thread.
                ThreadStart thread = () =>
                {
                    includeUrlInfoBindingSource.DataSource = model.List;
                };
                BeginInvoke(thread);
            }
        }

        /// <summary>
        /// Only clicks on gridColumn4 act; the status query runs on a new thread so the grid stays
        /// responsive.
        /// </summary>
        private void gridView3_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle < 0) { return; }

            try
            {
                if (e.Column == gridColumn4)
                {
                    new Thread(() =>
                    {
                        // The list can be reloaded between the click and this check, so the row
                        // index is checked against the current RowCount, and rows with no
                        // gridColumn5 value are skipped.
                        bool valid = (bool)Invoke(new Func<bool>(() => gridView3.RowCount > e.RowHandle && gridView3.GetRowCellValue(e.RowHandle, gridColumn5) != null));
                        if (!valid) { return; }

                        ShowIncludeCheck(e.RowHandle);
                    }).Start();
                }

            }
            catch (Exception ex)
            {
                Logs.Error("查看详细", ex);
                XtraMessageBox.Show("查看详细");
            }
        }

        /// <summary>
        /// Queries status by the row's id. A null response or null Result shows the no-list
        /// message; otherwise the Error text is shown whether or not IsSuccess is set.
        /// </summary>
        private void ShowIncludeCheck(int rowHandle)
        {
            IncludeUrlInfo model = Invoke(new Func<object>(() => gridView3.GetRow(rowHandle))) as IncludeUrlInfo;
            if (model != null)
            {

                Send_IncludeCheck.Get resut = new SEO.Dal.IncludeUrl().SuperIncludeCheck(BaseConfig.UserInfo, model.id);
                if (resut == null)
                {
                    XtraMessageBox.Show("没有超级收录列表", "消息提示");
                    return;
                }
                if (resut.Result == null)
                {
                    XtraMessageBox.Show("没有超级收录列表", "消息提示");
                    return;
                }

                if (resut.Result.IsSuccess)
                {
                    XtraMessageBox.Show(resut.Result.Error, "消息提示");
                }
                else
                {
                    XtraMessageBox.Show(resut.Result.Error, "消息提示");
                }

            }
        }

        /// <summary>
        /// If the file dialog is cancelled, any path already in textEdit1 is reused; an empty path
        /// stops with a tooltip, and two confirmations follow before anything is read.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "文本文件|*.txt|所有文件|*.*";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            DialogResult result = fileDialog.ShowDialog(this);
            //判断选择框是否被关闭
            if (result == DialogResult.OK)
            {
                textEdit1.Text = fileDialog.FileName;
            }

            if (string.IsNullOrEmpty(textEdit1.Text))
            {
                ShowToolTip(simpleButton6, "请选择批量查询关键词的文件，再查词", 5000, "35");
                return;
            }
            if (DialogResult.Cancel == XtraMessageBox.Show("确定查询？", "快乐就好", MessageBoxButtons.OKCancel))
            {
                return;
            }

            if (DialogResult.Cancel == XtraMessageBox.Show("查询较慢，请耐心等待...", "快乐就好", MessageBoxButtons.OKCancel))
            {
                return;
            }
            try
            {
                // Encoding.Default reads the file in the system's ANSI code page.
                string[] dataRow = File.ReadAllLines(textEdit1.Text, Encoding.Default);
                if (dataRow.Length == 0)
                {
                    ShowToolTip(simpleButton6, "请选择有效的文件", 5000, "35");
                    return;
                }

                keywordRankInfoBindingSource.DataSource = new List<KeywordRankInfo>();

                ParallelProcessor<KeywordRankInfo> processor = new ParallelProcessor<KeywordRankInfo>(100);
                foreach (string s in dataRow)
                {
                    string[] temp = null;
                    if (s.Contains(","))
                    {
                        temp = s.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    if (temp == null)
                    {
                        temp = s.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    if (temp != null && temp.Length >= 2 && RequestPlus.IsUrl(temp[1]))
                    {
                        KeywordRankInfo model = new KeywordRankInfo() { Keyword = temp[0], Rank = 0, RealLinkUrl = temp[1] };
                        processor.Enqueue(model);
                    }
                }

                // When no line is valid, nothing is queued; the grid has already been emptied and
                // no message is shown.
                if (processor.QueueCount > 0)
                {
                    // The bar's maximum is the number of queued lines, and each finished item adds
                    // one.
                    progressBarControl2.Properties.Maximum = processor.QueueCount;
                    progressBarControl2.EditValue = 0;

                    chartControl1.Series[0].Points.Clear();

                    gridColumn6.Visible = false;

                    // Worker count: 8 lines gives 3 workers, and 10 gives 5.
                    processor.ConcurrencyLevel = processor.QueueCount < 10 ? 3 : 5;
                    processor.Process += (worker, model) =>//每个线程需要处理的事情
                    {
                        try
                        {
                            // Each worker looks up one keyword and URL with the two checkbox
                            // options, clears RelateUrl, and appends the result to the shared
                            // list.
                            KeywordRankInfo model1 = new BLL.Client.Baidu().GetBaiduLink(model.Keyword, model.RealLinkUrl, chkAllFind.Checked, chkVerify.Checked);
                            model1.RelateUrl = "";
                            List<KeywordRankInfo> models = keywordRankInfoBindingSource.DataSource as List<KeywordRankInfo>;
                            lock (models)
                            {
                                models.Add(model1);
                            }
                            // Grid refresh and progress step are marshalled to the UI thread; each
                            // worker then pauses 100 ms before its next item.
                            ThreadStart thread = () =>
                            {
                                keywordRankInfoBindingSource.ResetBindings(false);
                                progressBarControl2.Increment(1);
                            };
                            BeginInvoke(thread);
                            Thread.Sleep(100);
                        }
                        catch (Exception e1)
                        {
                            Logs.Error(e1);
                        }
                    };

                    // The completion message appears only when worker is non-null. The chart then
                    // gets four points counting ranks per page of ten results: 1-10, 11-20, 21-30
                    // and 31-40.
                    processor.Stoped += worker =>//结束
                    {
                        if (worker != null)
                        {
                            XtraMessageBox.Show("查询完成！", "提示");
                        }
                        List<KeywordRankInfo> problems = keywordRankInfoBindingSource.DataSource as List<KeywordRankInfo>;

                        // Rank 0 and ranks above 40 fall in no bucket: ranks {3, 12, 0, 55} give
                        // counts 1, 1, 0, 0.
                        SeriesPoint one11 = new SeriesPoint("第一页", new double[] { double.Parse(problems.FindAll(s =>
                        {
                            if (s.Rank <= 10 && s.Rank > 0)
                            {
                                return true;
                            }
                            return false;
                        }).Count.ToString()) });
                        SeriesPoint two11 = new SeriesPoint("第二页", new double[] { double.Parse(problems.FindAll(s =>
                        {
                            if (s.Rank <= 20 && s.Rank > 10)
                            {
                                return true;
                            }
                            return false;
                        }).Count.ToString()) });
                        SeriesPoint three11 = new SeriesPoint("第三页", new double[] { double.Parse(problems.FindAll(s =>
                        {
                            if (s.Rank <= 30 && s.Rank > 20)
                            {
                                return true;
                            }
                            return false;
                        }).Count.ToString()) });
                        SeriesPoint four11 = new SeriesPoint("第四页", new double[] { double.Parse(problems.FindAll(s =>
                        {
                            if (s.Rank <= 40 && s.Rank > 30)
                            {
                                return true;
                            }
                            return false;
                        }).Count.ToString()) });
                        chartControl1.Series[0].Points.Add(one11);
                        chartControl1.Series[0].Points.Add(two11);
                        chartControl1.Series[0].Points.Add(three11);
                        chartControl1.Series[0].Points.Add(four11);
                        // Only the chart refresh is marshalled to the UI thread.
                        BeginInvoke(new ThreadStart(() =>
                        {
                            chartControl1.Refresh();
                        }));
                    };

                    // All items are queued before Start here, and SetAllDataEnqueued follows it,
                    // unlike deletion, which enqueues inside Started.
                    processor.Start();
                    processor.SetAllDataEnqueued();

                }
            }
            catch (Exception ex)
            {
                ShowToolTip(simpleButton6, "导入文件不成功", 5000, "35");
                Logs.Error(ex);
            }
        }

        /// <summary>
        /// Exports gridView2 to an .xls file with a timestamp as the default name, grid lines
        /// shown, cell text exported as text, and hyperlinks left out.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "保存文件";
            dialog.Filter = "excel文件(*.xls)|*.xls|所有文件(*.*)|*.* ";
            dialog.FileName = StringHelper.TimeStamp;
            DialogResult s = dialog.ShowDialog(this);
            if (s == DialogResult.OK)
            {
                gridView2.ExportToXls(dialog.FileName, new DevExpress.XtraPrinting.XlsExportOptions()
                {
                    ShowGridLines = true,
                    TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text,
                    ExportHyperlinks = false
                });
                XtraMessageBox.Show("导出成功", "消息提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
