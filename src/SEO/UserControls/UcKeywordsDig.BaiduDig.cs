/*
 * Finds which keywords a website ranks for on Baidu, checks each ranked page's cache, and lets the
 * user pick keywords, price the selection in score and export or hand it to keyword management.
 * btnStartDig_Click validates the keyword and URL and starts DigSearchedKeywords through
 * ThreadProgress. That worker binds a list to the grid, fills it row by row and marshals progress
 * refreshes back with Invoke. When the worker ends, tpDigFormBaidu_OnCompleted re-enables the
 * controls. The checkbox handlers enforce ranking rules and always finish with ComputeScore, which
 * reads the list bound to resultsBindingSource together with the times and multiplier inputs.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BLL.Client;
using Common;
using Model;
using Model.Client;
using Keywords = DataType.Send_Keywords.Model;
using Label = System.Windows.Forms.Label;

namespace SEO.UserControls
{
    public partial class UcKeywordsDig : BaseClientControl
    {
        /// <summary>
        /// Signature of KeywordAdded handlers; btnDig_Click raises the event with the button's own
        /// EventArgs.
        /// </summary>
        public delegate void KeywordAddedDelegate(object sender, EventArgs e);

        /// <summary>
        /// 添加关键词成功后触发
        /// </summary>
        public event KeywordAddedDelegate KeywordAdded
        {
            // Handlers are stored in the keywordAddedHandler field, which btnDig_Click invokes directly
            // with no null check, so a handler must be attached before that button is used.
            add { keywordAddedHandler += value; }
            remove { keywordAddedHandler -= value; }
        }

        /// <summary>
        /// 刷新检查排名界面
        /// </summary>
        private void SetProgress()
        {
            // The label shows counter2 keywords checked out of counter1, with counter3 of
            // them having a ranking; the bar's maximum is counter1 and its value is counter2,
            // so 10 of 40 draws it a quarter full.
            resultsInfoLabel.Text = "已检查关键词数 " + counter1 + "/" + counter2 + " (包含排名 " + counter3 + ")";
            resultsProgressBar.Properties.Maximum = counter1;
            resultsProgressBar.Properties.Minimum = 0;
            resultsProgressBar.Properties.Step = 1;
            resultsProgressBar.EditValue = counter2;
        }

        /// <summary>
        /// 根据状态设置某些操作是否有效
        /// </summary>
        /// <param name="status"></param>
        private void SetButtonStatus(bool status)
        {
            // Marshals itself onto the UI thread, since it is also reached from the ThreadProgress
            // completion callback.
            if (InvokeRequired)
            {
                Invoke((ThreadStart)(() => SetButtonStatus(status)));
                return;
            }
            else
            {
                // Every call resets the times and multiplier inputs to "1" and the score text to
                // zero, so a fresh dig starts from the default price.
                limitTextEdit.Text = "1";
                depthCombo.Text = "1";
                depthLabel.Text = "需" + 0 + "具体分";
                limitTextEdit.Enabled = status;
                depthCombo.Enabled = status;
                okButton.Enabled = status;
                cancelButton.Enabled = status;
                resultsActionButton2.Enabled = status;
                resultsActionButton1.Enabled = status;
            }

            // The status label changes only on re-enable: "check complete" when the grid has rows,
            // otherwise "no keywords".
            if (status)
            {
                if (this.resultsGrid.MainView.RowCount > 0)
                    statusLabel.Text = "检查排名完成";
                else
                    statusLabel.Text = "无关键词";
            }
        }

        /// <summary>
        /// Hands the dug keywords over: save first, then raise KeywordAdded so subscribers run
        /// after the save, then hide the loading form and tell the user to refresh keyword
        /// management.
        /// </summary>
        private void btnDig_Click(object sender, EventArgs e)
        {
            SaveDigKeywords(null, e);
            keywordAddedHandler.Invoke(this, e);
            Loading frmLoading = new Loading();
            frmLoading.HideLoading(ParentForm);
            XtraMessageBox.Show("关键词导出完成,请回到关键词管理点击'刷新'按钮获取你导出的关键词列表", "提示");

            //如果打开关键词管理界面，则定位到已导出的关键词
            var uckeywords = this.FindControl(typeof(UcKeywords), "") as UcKeywords;
            // When the keyword management control exists, switches it to tab 0 and asks its child
            // "ucKeywordsAll" to select keywords matching the two text fields; each call is
            // marshalled if needed.
            if (uckeywords != null)
            {
                if (InvokeRequired)
                    Invoke((ThreadStart)(() => uckeywords.SelectTabIndex(0)));
                else
                    uckeywords.SelectTabIndex(0);

                var keywordsManager = uckeywords.FindControl(typeof(UcKeywordsManage), "ucKeywordsAll") as UcKeywordsManage;
                if (keywordsManager != null)
                {
                    if (InvokeRequired)
                    {
                        Invoke((ThreadStart)(() => keywordsManager.SelectedLoadingKeywords(this.textOnlyLabel.Text, this.resultsSiteValueLabel.Text)));
                    }
                    else
                    {
                        keywordsManager.SelectedLoadingKeywords(this.textOnlyLabel.Text, this.resultsSiteValueLabel.Text);
                    }
                }
            }
        }

        private void btnStartDig_Click(object sender, EventArgs e)
        {
            string key = textInputEdit.Text.Trim();
            string url = textSiteCombo.Text.Trim();
            if (key == "" || url == "")
            {
                ShowToolTip(textSiteCombo, "请输入关键词和网站地址", 5000, "提示");
                return;
            }
            if (!StringHelper.IsMatch(url, @"^https?://\S+$", RegexOptions.IgnoreCase))
            {
                ShowToolTip(textSiteCombo, "网站地址格式不正确，请以http://开头", 5000, "提示");
                textSiteCombo.Focus();
                return;
            }
            // Only free users go through the phishing and safety checks; if either check fails,
            // the dig is refused before any UI state changes.
            if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
            {
                if (BLL.SiteSafe.IsPhish(url, BLL.SiteSafe.TimeStamp))
                {
                    XtraMessageBox.Show("该网站为钓鱼网站，不能挖掘", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!BLL.SiteSafe.IsSafe(url))
                {
                    XtraMessageBox.Show("该网站存在安全风险，不能挖掘", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Shows the progress area, disables the inputs and clears the bound data before the
            // worker starts, so the grid does not show old rows during a new dig.
            resultsPanel.Visible = true;
            textPanel.Visible = false;
            SetButtonStatus(false);
            resultsBindingSource.DataSource = null;
            ThreadProgress tpDigFormBaidu = new ThreadProgress();
            // The completion handler is attached before Progress starts the work, so the end
            // signal cannot arrive before anyone is listening.
            tpDigFormBaidu.OnCompleted += new ThreadProgress.CompletedDelegate(tpDigFormBaidu_OnCompleted);
            tpDigFormBaidu.Progress(new ThreadProgress.Function(() => DigSearchedKeywords(key, url, tpDigFormBaidu)));
            // The dig condition (independent keyword type, Baidu engine, this URL) is published
            // right after the worker starts.
            var condition = new DigSiteInfo();
            condition.SetKeywordType(KeywordType.独立关键词);
            condition.SetEnginType(UcHelper.SearchEngine.百度.ToString());
            condition.Url = url;
            SetDigCondition(condition);
        }

        /// <summary>
        /// 挖掘网站有排名的关键词并检查快照
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <param name="url"></param>
        /// <param name="tpDigFormBaidu"></param>
        private void DigSearchedKeywords(string strKeyword, string url, ThreadProgress tpDigFormBaidu)
        {
            // Runs as the ThreadProgress function, so every grid update goes through Invoke. An
            // empty list is bound first and then filled in place, and the grid shows new rows each
            // time RefreshDigProgress runs.
            BLL.ISearchEnginer engin = new BLL.Baidu();
            List<KeysView> list = engin.GetAllRanking(strKeyword, url);
            var sh = new BLL.SiteHelper();
            var keywordsList = new List<Keywords>();

            resultsGrid.Invoke((ThreadStart)(() => resultsBindingSource.DataSource = keywordsList));
            foreach (var k in list)
            {
                try
                {
                    // counter2 counts every keyword returned. counter3 counts only those with
                    // a CacheUrl, and only those become grid rows, each with its cache redirect
                    // URL and cache title.
                    counter2++;
                    if (k.CacheUrl != null)
                    {
                        counter3++;
                        var cache = sh.CheckCache(k.Url, k.CacheUrl);
                        k.LinkUrl = cache.RedirectUrl;
                        // IncludeNum.Value throws when the count is null. The catch then logs the
                        // error and continues, which also skips that keyword's progress refresh.
                        keywordsList.Add(new Keywords()
                        {
                            IncludeNum = k.IncludeNum.Value,
                            IsChecked = k.IsCheckedAll,
                            Keywords = k.Keyword,
                            KeywordType = KeywordType.独立关键词,
                            LinkUrl = k.LinkUrl,
                            RalateUrl = k.RalateUrl,
                            Ranking = k.CurrentRanking,
                            SearchEngine = Engine().GetEnginType(),
                            Title = cache.CacheTitle,
                            PageTitle = k.PageTitle,
                            Url = k.Url,
                            UrlPrefix = k.UrlPrefix
                        });
                    }
                }
                catch (Exception ex) { Logs.Error("自定义关键词导出队列排名关键词时出错 ", ex); continue; }
                Invoke((ThreadStart)RefreshDigProgress);
            }
            // Ending the progress fires OnCompleted, which restores the controls.
            tpDigFormBaidu.End(ParentForm, null);
        }

        /// <summary>
        /// 挖掘完成后恢复操作状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tpDigFormBaidu_OnCompleted(object sender, EventArgs e)
        {
            // Controls are re-enabled and the engine is set back to Baidu, whatever engine the
            // rows were tagged with.
            SetButtonStatus(true);
            Engine().SetEnginType(UcHelper.SearchEngine.百度.ToString());
        }

        /// <summary>
        /// Numbers data rows from 1: handle 0 shows "1". Negative handles, such as group rows, keep
        /// their default text.
        /// </summary>
        private void gvKeywords_RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            ////显示行号
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>
        /// Select-all only touches ranked rows. For free users, rows ranked above 50 are always
        /// unchecked. Every other ranked row takes the parsed value of the select-all box. Unranked
        /// rows keep their state.
        /// </summary>
        private void cb_all_CheckedChanged(object sender, EventArgs e)
        {
            if (this.resultsBindingSource.DataSource == null)
            {
                ShowToolTip("当前关键词队列为空", 5000);
                return;
            }

            var keywordsList = this.resultsBindingSource.DataSource as List<Keywords>;

            if (keywordsList == null)
                return;

            foreach (var k in keywordsList)
            {
                if (k.Ranking > 0)
                {
                    if (k.Ranking > 50 && BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
                        k.IsChecked = false;
                    else
                        k.IsChecked = bool.Parse(selectAllCheck.EditValue.ToString());
                }
            }

            // ResetBindings(false) pushes the changed IsChecked values to the grid without
            // rebuilding its columns.
            resultsBindingSource.ResetBindings(false);

            ComputeScore();
        }

        private void txtDownload_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder prompt the first time the box is entered and switches the
            // text to black.
            if (this.linkPathEdit.Text.Contains("请输入要导入的txt文件路径"))
            {
                this.linkPathEdit.Text = "";
                this.linkPathEdit.ForeColor = System.Drawing.Color.Black;
            }
            ShowToolTip("可以是txt文本关键词文件所在的路径", 5000);
        }

        /// <summary>
        /// Opens the view that fits the clicked column. The two ranking columns open the search
        /// page for the row's rank. The cache column opens LinkUrl. The keyword column opens a
        /// Baidu search. Url.SearchUrl is the fallback when no better URL is found.
        /// </summary>
        private void gvKeywords_CellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            var row = resultsGrid.MainView.GetRow(e.RowHandle) as Keywords;

            if (row == null)
                return;

            string searchUrl = Url.SearchUrl;

            try
            {
                if (e.Column == countColumn || e.Column == detailCountColumn)
                {
                    string keywords = row.Keywords;
                    int rank = row.Ranking;
                    string userSearchUrl = UrlHelper.GetSearchUrlOfMaxRank(keywords, Engine().GetEnginType(), rank);  //得到最新的排名url
                    if (!string.IsNullOrEmpty(userSearchUrl))
                        searchUrl = userSearchUrl;
                    UcSeeRank.Init(searchUrl, rank, row.Url, "");
                }
                else if (e.Column == linkColumn)
                {
                    string linkUrl = row.LinkUrl;
                    if (!string.IsNullOrEmpty(linkUrl))
                        searchUrl = linkUrl;
                    UcSeeRank.Init(searchUrl, 0, row.Url, "");
                }
                else if (e.Column == keywordColumn)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // The whole encoded string is upper-cased, so both the percent-escapes and
                        // the keyword's ASCII letters become capitals ("seo" becomes "SEO").
                        string urlBaidu = @"http://www.baidu.com/s?wd=" + StringHelper.UrlEncode(row.Keywords, Encoding.UTF8).ToUpper();
                        UcSeeRank.Init(urlBaidu, 0, "", "");
                        return;
                    }
                    // A right click opens the iframe search, and only for roles at or above 高级用户.
                    if (e.Button == MouseButtons.Right && BaseConfig.UserInfo.Role >= UserRole.高级用户)
                    {
                        UcSeeRank.Init(@"http://www.baidu.com/iframe/ns/baidu.html", 0, "", "query=" + row.Keywords);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowToolTip("查看排名失败", 5000);
                Logs.Error("自定义关键词端导出排名的快照出错", ex);
                BugProduct bugProduct = BugProduct.客户端;
                // Every failure is logged, but InvalidOperationException is not sent to OprBugs.
                if (ex.GetType().FullName != "System.InvalidOperationException")
                    OprBugs.Error("自定义关键词端导出排名的快照出错", ex, bugProduct, BaseConfig.UserInfo.Username, row.Keywords, row.Ranking.ToString(), Engine().GetEnginType(), searchUrl);
            }
        }

        /// <summary>
        /// Posts the active editor's value at once, so a checkbox click reaches CellValueChanged
        /// without waiting for the cell to lose focus.
        /// </summary>
        private void gv_keywords_CustomRowCellEdit(object sender, EventArgs e)
        {
            resultsGrid.MainView.PostEditor();
        }


        private void gv_keywords_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.RowHandle < 0 || resultsGrid.MainView == null)
                return;

            var row = resultsGrid.MainView.GetRow(e.RowHandle) as Keywords;
            if (row == null)
                return;

            // The two checkbox columns follow the same rules as select-all. A row without a
            // ranking is always forced back to unchecked, with a tooltip.
            if (e.Column == selectColumn || e.Column == detailSelectColumn)
            {
                if (row.Ranking > 0)  //如果有排名,限制最大人次
                {
                    if (row.Ranking > 50 && BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
                    {
                        row.IsChecked = false;
                        ShowToolTip("关键词所在排名位置大于50名，不能挖掘", 5000);
                        // Here ResetBindings(true) tells the grid that metadata changed, so the
                        // forced-off value is shown again instead of the user's click.
                        resultsBindingSource.ResetBindings(true);
                    }
                    else
                    {
                        row.IsChecked = bool.Parse(e.Value.ToString());
                        resultsBindingSource.ResetBindings(false);
                    }
                }
                else
                {
                    row.IsChecked = false;
                    ShowToolTip("关键词无排名, 不能挖掘 ", 5000);
                }
                this.resultsGrid.MainView.PostEditor();
                ComputeScore();
            }
        }

        /// <summary>
        /// Price = ScoreUsedPerDay × ranked checked rows × times × multiplier. For example, 2 × 3 ×
        /// 5 × 6 = 180. Empty or non-numeric times leave times at 0, so the price is 0.
        /// </summary>
        private void ComputeScore()
        {
            int keyCount = 0;
            var keywordsList = resultsBindingSource.DataSource as List<Keywords>;
            if (keywordsList != null)
            {
                foreach (var k in keywordsList)
                {
                    if (k.Ranking > 0 && k.IsChecked)
                        keyCount++;
                }
            }
            int scorePerTimes = BaseConfig.ScoreUsedPerDay;
            int times = 0;
            if (limitTextEdit.Text.Trim() != "")
            {
                if (PageValidate.IsNumber(limitTextEdit.Text.Trim()))
                {
                    times = int.Parse(limitTextEdit.Text);
                    // Only 1 to 998 pass without a warning. The warning does not stop the
                    // calculation, so an out-of-range number is still used.
                    if (times <= 0 || times >= 999)
                    {
                        XtraMessageBox.Show("挖掘次数应为1~999次计费", "提示");
                        limitTextEdit.SelectAll();
                        limitTextEdit.Focus();
                    }
                }
                else
                {
                    XtraMessageBox.Show("挖掘次数应为1~999次计费", "提示");
                    limitTextEdit.SelectAll();
                    limitTextEdit.Focus();
                }
            }
            int NeedScore = 0;
            // Convert.ToInt32 turns a null selection into 0, which makes the price 0.
            int digSE = Convert.ToInt32(depthCombo.SelectedItem);
            NeedScore = scorePerTimes * keyCount * times * digSE;

            depthLabel.Text = NeedScore.ToString();
        }

        private void cbScore_Leave(object sender, EventArgs e)
        {
            // A cleared times box goes back to "1" before the price is recomputed.
            if (string.IsNullOrEmpty(limitTextEdit.Text))
            {
                limitTextEdit.Text = "1";
            }
            ComputeScore();
        }

        private void cbSearchEngin_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComputeScore();
            // Every engine change recomputes the price, because the selected item is the
            // multiplier.
            ShowToolTip(depthCombo, "挖掘请使用6-8个分数", 5000, "提示");
        }

        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character goes through StringPlus.FullCodeToHalfCode before
            // base.OnKeyPress is called.
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        private void cbUrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);
            base.OnKeyPress(e);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Excel export reuses UcKeywordsManage's exporter on the grid's main view.
            UcKeywordsManage.ExportDataGridViewToExcel(resultsGrid.MainView as GridView);
        }

        private void btnExportToTxt_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "csv (逗号分隔)|*.csv";  //文件类型
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "导出文件保存路径";
            // The default file name is the current time as 14 digits (yyyyMMddHHmmss), and the
            // save-only dialog returns if it is cancelled.
            saveFileDialog.FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            if (DialogResult.OK != saveFileDialog.ShowDialog()) return;   //点击取消 返回
            try
            {
                Stream myStream = saveFileDialog.OpenFile();   //声明一个Stream 来写文件
                // Encoding.UTF8 writes a byte-order mark first. Closing the writer flushes the
                // text before the stream is closed.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.UTF8);//声明一个StreamWriter对象
                // Writes a 10-column header, then six fixed rows, each pairing a label with an
                // RC2-based formula or engine template. No grid rows are written.
                sw.Write("关键词,搜索引擎,是否采集,收录数,标题,");
                sw.Write("URL,着陆页,整站关键词,排名,时间" + "\r\n");
                sw.Write(@"百度首页是否收录(不加auto),=Concatenate(""site:"",RC2)" + "\r\n");
                sw.Write(@"百度是否触及(加auto),=Concatenate(""site:"",RC2,"" auto"")" + "\r\n");
                sw.Write(@"360首页是否收录(不加 keyvance),360Engine.EXE|Concatenate(""SITE::"",RC2)" + "\r\n");
                sw.WriteLine(@"360是否触及(加 keyvance),360Engine.EXE|Concatenate(""SITE::"",RC2,""keyvance"")");
                sw.WriteLine(@"搜狗首页是否收录(不加 auto),sougouEngine.EXE|Concatenate(""site:"",RC2)");
                sw.WriteLine(@"搜狗是否触及(加 auto),sougouEngine.EXE|Concatenate(""site:"",RC2,""auto"")");
                sw.Close();
                myStream.Close();
            }
            catch (Exception ex)
            {
                // A write failure is logged and reported to OprBugs with the user name, and the
                // user is not told.
                Logs.Error("自定义关键词页挖掘队列导出文件到txt出错", ex);
                OprBugs.Error("自定义关键词页挖掘队列导出文件到txt出错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The picker shows only .TXT files, starts on the desktop, and copies the chosen path
            // into linkPathEdit only when the user confirms.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Text File|*.TXT";
            ofd.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory); ;//获取桌面的路径
            DialogResult dr = ofd.ShowDialog(this);
            if (DialogResult.OK == dr)
            {
                this.linkPathEdit.Text = ofd.FileName;//获取选择文件的路径。
            }
        }
    }
}
