/*
 * Implements the grid actions of the keyword-promotion control. Cell clicks in the
 * contracted-keyword grid gridKeywordPageView open rank screenshots, renewals, details and delivery logs.
 * QueryKeyRank re-checks one keyword's rank and reports it to the server. A ParallelProcessor
 * feeds entered or related keywords through sender_Started, sender_Process and sender_Stoped,
 * which build priced NoRankKeyWord rows in the list bound to localResultBindingSource. Slow work runs on
 * background threads, which post grid and control changes back through Invoke or BeginInvoke and
 * share the bound lists under lock(this).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Model;
using DevExpress.XtraEditors;
using SEO.Dal;
using SEO.UserControls;
using Model.Client;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Common;
using BLL.Client;
using DevExpress.XtraGrid.Views.Grid;
using BLL;
using System.IO;
using System.Threading;
using DevExpress.XtraGrid.Columns;
using System.Web;
using System.Text.RegularExpressions;
using System.Diagnostics;
using NoRankKeyWord = Model.Client.NoRankKeyWord;
using HttpApiManager = BLL.HttpApiManager;
namespace SEO.UserControls
{
    public partial class UcDelegateSeo : SEO.UserControls.BaseClientControl
    {
        /// <summary>
        /// Chooses an action by the clicked column of gridKeywordPageView and acts on that row's
        /// KeyDelegate; screenshot, rank-image and auto-renew work run on new threads so the UI
        /// stays responsive.
        /// </summary>
        void colKeyWord_Click(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Negative handles are header, filter or group rows, which carry no KeyDelegate.
            if (e.RowHandle < 0)
            {
                return;
            }
            KeyDelegate data = this.gridKeywordPageView.GetRow(e.RowHandle) as KeyDelegate;
            if (data == null)
                return;
            if (e.Column == gDestSearchUrlColumn)
            {
                // Both mouse buttons on this column need Rank_Static\autoit.exe under the startup
                // folder; without it nothing else runs.
                if (!System.IO.File.Exists(Application.StartupPath + @"\Rank_Static\autoit.exe"))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("排名截图功能未启动！", "提示");
                    return;
                }
                if (e.Button == MouseButtons.Left)
                {
                    // When Update does not match the pattern, a live screenshot is taken of the
                    // search page at the keyword's recorded rank.
                    if (!Common.StringHelper.IsMatch(data.Update, "无数据", RegexOptions.IgnoreCase))
                    {
                        Thread show = new Thread(() =>
                        {
                            try
                            {
                                BLL.Client.AutoItProcess.GetInstance().GotoUrl(BLL.Client.UrlHelper.GetSearchUrlOfMaxRank(data.Keyword, "SEO", data.Rank));
                                // Gives the browser two seconds to load the search page before the
                                // capture.
                                System.Threading.Thread.Sleep(2000);
                                // The new Guid in the file name keeps repeated captures of the
                                // same keyword from overwriting each other.
                                BLL.Client.AutoItProcess.GetInstance().TakeScreenShow(Application.StartupPath + "\\" + data.Keyword + "_" + Guid.NewGuid() + ".png");
                            }
                            catch (Exception ex)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("截图失败：" + ex.Message);
                            }
                            finally
                            {
                                // Runs even when navigation or capture throws, so the automated
                                // browser is always closed.
                                BLL.Client.AutoItProcess.GetInstance().CloseBrowser();
                            }
                        });
                        show.Start();
                        return;
                    }
                    if (Common.StringHelper.IsMatch(data.Update, "无数据", RegexOptions.IgnoreCase))
                    {
                        // Opens UcSeeRank with the search URL, Update parsed as a number, and the
                        // keyword's site URL.
                        UcSeeRank.Init(BLL.Client.UrlHelper.GetSearchUrlOfMaxRank(data.Keyword, "SEO", data.Rank), Common.IntPlus.Parse(data.Update), data.Url, "");
                        return;
                    }
                }
                else
                {
                    // Any button other than left fetches the stored rank screenshot from the
                    // server as base64 for this email, Id and keyword.
                    ThreadStart ts = new ThreadStart(() =>
                    {
                        System.Drawing.Image image = ImageHelper.Base64StringToImage(SEO.Dal.DelegateSeo.GetRank(data.EmailAddress, data.Id.ToString(), data.Keyword));
                        if (image == null)
                        {
                            MessageBox.Show("暂无排名截图！");
                            return;
                        }
                        // The image is written as JPEG under Rank_Static and then reloaded from
                        // that file for display.
                        string path = Application.StartupPath + @"\Rank_Static\" + data.Keyword + "_" + Guid.NewGuid().ToString() + "_排名截图" + ".jpg";
                        if (File.Exists(path))
                        {
                            ShowImage(System.Drawing.Image.FromFile(path));
                            return;
                        }
                        using (FileStream fs = new FileStream(path, FileMode.Create))
                        {
                            image.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
                            fs.Close();
                            // The decoded image is disposed once saved; display uses the copy read
                            // back from disk.
                            image.Dispose();

                        }
                        ShowImage(System.Drawing.Image.FromFile(path));
                    });
                    Thread threadRankImage = new Thread(ts);
                    threadRankImage.Start();
                    return;
                }

            }
            else if (e.Column == gStatusColumn)
            {
                // Auto-renew accepts only rows whose Status is 0; other states ask for a refresh.
                if (data.Status != 0)
                {
                    XtraMessageBox.Show("请刷新页面后，重新点击！");
                    return;
                }

                DialogResult dr = XtraMessageBox.Show(string.Format("您要自动续费【{0}】？", data.Keyword), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // With no EndTime, confirming does nothing further.
                    if (data.EndTime != null)
                    {
                        // TimeSpan.Days truncates, so 7.9 days left gives 7 and proceeds, while
                        // 8.2 days gives 8 and shows the seven-day notice.
                        if ((data.EndTime.Value - DateTime.Now).Days < 8)
                        {
                            ThreadStart ts = new ThreadStart(() =>
                            {
                                AddEndDayKey(data.Id);
                            });
                            Thread thBtn = new Thread(ts);
                            thBtn.Start();
                        }
                        else
                        {
                            XtraMessageBox.Show("请在到期前7天续费！");
                        }
                    }
                }
            }
            else if (e.Column == btnJumpUrl)
            {

                // Only cells showing this text start a renewal; any other value in the column
                // shows the not-your-keyword tooltip.
                if (e.CellValue.ToString() == "续费按钮")
                {
                    DialogResult isOk = XtraMessageBox.Show(string.Format(@"您要续费【{0}】嘛？", data.Keyword), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    if (isOk == System.Windows.Forms.DialogResult.OK)
                    {
                        // The balance check comes first, so a user short of funds is told so even
                        // when the keyword belongs to someone else.
                        if (BaseConfig.UserInfo.Money < data.Price)
                        {
                            XtraMessageBox.Show("你的余额不足！", "提示");
                        }
                        else if (data.UserName.Trim() != BaseConfig.UserInfo.Username.Trim())
                        {
                            // Reached when the row's owner, trimmed, differs from the logged-in
                            // username.
                            BaseClientControl.ShowToolTip(data.Keyword + "与自己关键词相同，请到我指定的关键词界面进行续费！", 5000);
                        }
                        else
                        {
                            try
                            {
                                BaseForm frm = new BaseForm();
                                frm.Height = 200;
                                frm.Width = 320;
                                frm.ShowIcon = false;
                                frm.Text = string.Format("关键词续费 ，关键词 [{0}]", data.Keyword);
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.MaximizeBox = false;
                                frm.MinimizeBox = false;
                                // UcRenewalKey receives the row's KeyDelegate and fills the modal
                                // renewal dialog.
                                frm.Controls.Add(new UcRenewalKey(data) { Dock = DockStyle.Fill });
                                frm.ShowDialog();
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show("请刷新页面后，重新操作！");
                                // Records the failure with the username, balance and price so it
                                // can be traced.
                                BLL.Client.OprBugs.Error("关键词续费", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Money.ToString(), data.Price.ToString());
                            }


                        }
                    }
                    // Column widths are refit whether or not the user confirmed the renewal.
                    this.gridKeywordPageView.BestFitColumns();
                    return;
                }


                BaseClientControl.ShowToolTip(data.Keyword + "关键词非你负责不可以操作！", 5000);

            }
            else if (e.Column == gQuickRankColumn)
            {
                new Thread(() => QueryKeyRank(e.RowHandle, data)).Start();
            }
            else if (e.Column == KeywordColumn)
            {

                if (!string.IsNullOrEmpty(data.Title))
                {

                    // Users whose Role is sales or higher also see the owner and Id; the
                    // comparison depends on the enum order of UserRole.
                    BaseClientControl.ShowToolTip(
                        string.Format("关键词：{0}；\r\n 网站标题：{1}；\r\n 网站视频：{2}；\r\n {3}",
                        data.Keyword, data.Title, data.Url, (BaseConfig.UserInfo.Role >= Common.UserRole.销售 ? string.Format("所属人:{0}；\r\n ID：{1}", data.UserName, data.Id) : "")), 5000);

                }
                else
                {
                    // Without a title, only sales-or-higher users get a tooltip at all.
                    if (BaseConfig.UserInfo.Role >= Common.UserRole.销售)
                    {
                        BaseClientControl.ShowToolTip(string.Format("{0} ; 所属人{1}", data.Keyword, data.UserName), 5000);
                    }
                }
            }
            else if (e.Column == gOperationColumn)
            {
                try
                {
                    BaseForm frm = new BaseForm();
                    frm.Height = 450;
                    frm.Width = 750;
                    frm.ShowIcon = false;
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.MaximizeBox = false;
                    frm.MinimizeBox = false;
                    // Status above 1 labels the dialog as an adjustment log, otherwise as a
                    // delivery log.
                    frm.Text = string.Format("【{0}】{1}日志 ", data.Keyword, data.Status > 1 ? "调整" : "投放");
                    MultiWebBrowser browser = new MultiWebBrowser();
                    browser.Dock = DockStyle.Fill;
                    browser.IsWebBrowserContextMenuEnabled = false;
                    browser.ScriptErrorsSuppressed = true;
                    browser.WebBrowserShortcutsEnabled = false;
                    // The random rd value makes every request URL distinct so a cached page is not
                    // reused; is=true is added under the same Status above 1 test as the title.
                    browser.Navigate(string.Format(@"http://{0}/Help/KeyWord/KeyWordLogs.aspx?id={1}&rd={2}{3}", BaseConfig.UserInfo.SiteUrl, data.Id, (new Random()).NextDouble(), (data.Status > 1 ? "&is=true" : "")), "_self", null, null);
                    frm.Controls.Add(browser);
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("文件不存在", "错误");
                }
            }

        }
        /// <summary>
        /// Asks the server to auto-renew the keyword with this Id for the current user and shows
        /// the server's message either way.
        /// </summary>
        private void AddEndDayKey(Guid Id)
        {
            try
            {
                DataType.Send_AddEndDayKeyDelegate.Get result = SEO.Dal.DelegateSeo.AddEndDayKey(
                    BaseConfig.UserInfo,
                    Id);
                if (result.Status)
                {
                    XtraMessageBox.Show(result.Message);
                    // On success the list is reloaded so the grid shows the renewed record.
                    this.GladLoadKeyWord(null, null);
                }
                else
                {
                    XtraMessageBox.Show(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The exception text goes in the caption and is also written to the log.
                XtraMessageBox.Show("续费失败！", ex.Message);
                Common.Logs.Error(ex);
            }
        }

        /// <summary>
        /// Re-checks one keyword's search rank, shows it in its row and reports it to the server
        /// unless the rank or contract state rules that out.
        /// </summary>
        private void QueryKeyRank(int index, KeyDelegate model)
        {
            // Captured first so an error tooltip appears where the pointer was when the check
            // began.
            Point mousePosition = Control.MousePosition;
            string oldUpdate = model.Update;
            try
            {
                // Clearing Update and redrawing happens under lock(this), the same lock
                // sender_Process holds while queuing rows, so the row visibly shows a pending check.
                lock (this)
                {
                    model.Update = "";
                    this.Invoke(new ThreadStart(RefreshDelegateBinding));
                }
                KeywordRankInfo info;
                // A keyword with a Title is checked as an independent keyword against that title;
                // otherwise as an ordinary keyword.
                if (string.IsNullOrEmpty(model.Title))
                {
                    info = new BLL.Client.Baidu().GetRankInfo(model.Keyword, model.Url, Common.KeywordType.普通关键词, "", 0, false);
                }
                else
                {
                    info = new BLL.Client.Baidu().GetRankInfo(model.Keyword, model.Url, Common.KeywordType.独立关键词, model.Title, 0, false);
                }
                string rank = "";
                if (info != null)
                {
                    rank = info.Rank.ToString();
                    model.Update = rank;
                    // Update keeps "-1" but the displayed rank becomes empty, so an unranked
                    // keyword shows a blank cell.
                    if (info.Rank == -1)
                    {
                        rank = "";
                    }
                }
                this.BeginInvoke(new ThreadStart(() => ShowRankResult(model, rank)));
                // Nothing is reported when the lookup failed, the rank is negative, or Status is
                // 3.
                if (info == null || info.Rank < 0 || model.Status == 3)
                {
                    return;
                }
                // For Status 2, reports stop ten days after ExpireTime: expired eleven days ago is
                // skipped, nine days ago is still sent.
                if (model.ExpireTime.HasValue && model.Status == 2 && DateTime.Now > model.ExpireTime.Value.AddDays(10))
                {
                    return;
                }
                // Sends the current time and the found rank for this keyword Id.
                SEO.Dal.DelegateSeo.UpdateDelegateKey(BaseConfig.UserInfo, model.Id, DateTime.Now, info.Rank);
            }
            catch (Exception ex)
            {
                Common.Logs.Error(ex);
                if (string.IsNullOrEmpty(model.Update))
                {
                    model.Update = oldUpdate;
                    this.BeginInvoke(new ThreadStart(RefreshDelegateBinding));
                }
                BaseClientControl.ShowToolTip(ex.Message, mousePosition, 5000);
            }
        }

        /// <summary>
        /// 重新查询后的排名写回列表并提示
        /// </summary>
        private void ShowRankResult(KeyDelegate model, string rank)
        {
            RefreshDelegateBinding();
            BaseClientControl.ShowToolTip(string.Format("关键词【{0}】当前排名：{1}", model.Keyword, string.IsNullOrEmpty(rank) ? "无排名" : rank), 5000);
        }

        /// <summary>
        /// 在对话框中显示排名截图
        /// </summary>
        private void ShowImage(Image image)
        {
            BeginInvoke(new ThreadStart(() =>
            {
                BaseForm frm = new BaseForm { Text = "排名截图", StartPosition = FormStartPosition.CenterParent, Width = 930, Height = 450 };
                frm.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
                frm.ShowDialog();
            }));
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // panelControl2 is shown exactly while cbKeywordNotWarning is checked.
            this.panelControl2.Visible = this.cbKeywordNotWarning.Checked;
        }

        private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            // Every tab change rebuilds the keywordRankInterval items from BaseConfig.UrlList, so the list
            // follows the current configuration.
            this.keywordRankInterval.Properties.Items.Clear();
            BaseConfig.UrlList.ForEach(AddSiteUrlItem);
        }

        private void cboUrl_Enter(object sender, EventArgs e)
        {
            BaseClientControl.ShowToolTip(this.keywordRankInterval, "", 7000, "");
        }

        /// <summary>
        /// Totals the prices of rows picked by IsBuySelected and shows the sum in lbLocalStatusMessage.
        /// </summary>
        private void chkBuy_CheckedChanged(object sender, EventArgs e)
        {
            // Commits the pending checkbox edit to the row first; without it the total would miss
            // the box just clicked.
            this.gridLocalResultKeywordView.PostEditor();
            List<NoRankKeyWord> keyWords = this.localResultBindingSource.DataSource as List<NoRankKeyWord>;
            if (keyWords != null)
            {
                List<NoRankKeyWord> selected = keyWords.FindAll(IsNoRankSelected);
                decimal price = 0;
                // For example, selected rows priced 375 and 150 show 525.
                selected.ForEach(keyWord => price += keyWord.Price);
                this.lbLocalStatusMessage.Text = price.ToString();
            }
            this.localResultBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// On the gLocalSearchEngineResult column, left click opens UcSeeRank with a weight label for the
        /// keyword, and any other button fetches that one keyword's index.
        /// </summary>
        void gvModel_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column == this.gLocalSearchEngineResult)
            {
                NoRankKeyWord model = this.gridLocalResultKeywordView.GetRow(e.RowHandle) as NoRankKeyWord;
                if (model != null)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        UcSeeRank.Init("", 0, "", "百度权重：" + model.KeyWord);
                    }
                    else
                    {
                        ZhiShuModel ztm = new HttpApiManager().HttpApiRequest<ZhiShuModel>("zhishu", model.KeyWord, false);
                        model.BaiduIndex = Common.IntPlus.Parse(ztm.zhishu);
                    }
                    // The list does not raise change events, so the grid is refreshed from it
                    // explicitly.
                    this.localResultBindingSource.ResetBindings(false);
                }

            }

        }

        /// <summary>
        /// Starts building priced NoRankKeyWord rows from the keywords typed in txtLocalKeywords.
        /// </summary>
        private void btnGetKeyWords_Click(object s, EventArgs e)
        {
            string[] keyWords = this.txtLocalKeywords.Lines;

            // Only an empty box yields no lines; blank lines inside the text are skipped later in
            // sender_Started.
            if (keyWords.Length == 0)
            {
                BaseClientControl.ShowToolTip(this.btnAddLocalKeywords, "请填写关键词！", 5000, "");
                return;
            }
            // A fresh empty list is bound before processing, since sender_Process adds rows only
            // when a list is bound.
            this.localResultBindingSource.DataSource = new List<NoRankKeyWord>();
            this.panelControl15.Visible = true;
            this.panelControl3.Visible = false;
            this.btnManualAdd.Enabled = this.btnCheckUrl.Enabled = false;
            ParallelProcessor<ZhiShuModel> sender = new ParallelProcessor<ZhiShuModel>(100);
            sender.Process += new ParallelProcessor<ZhiShuModel>.ProcessEventHandler(sender_Process);
            sender.Stoped += new ParallelProcessor<ZhiShuModel>.StopedEventHandler(sender_Stoped);
            sender.Started += new ParallelProcessor<ZhiShuModel>.StartedEventHandler(sender_Started);
            // Both branches give 1, so keywords are processed one at a time.
            sender.ConcurrencyLevel = (keyWords.Length > 10) ? 1 : 1;
            sender.Start();
        }

        /// <summary>
        /// Fills the processor's queue once processing starts.
        /// </summary>
        void sender_Started(ParallelProcessor<ZhiShuModel> sender)
        {
            // When cbxIgnoreNetCafe is checked, only the first line, trimmed, is sent to the zhiShuList
            // API and its related words are queued with their index values; entries with an empty
            // word are dropped.
            if (this.cbxIgnoreNetCafe.Checked)
            {
                List<ZhiShuModel> list = new HttpApiManager().HttpApiRequest<List<ZhiShuModel>>("zhiShuList", this.txtLocalKeywords.Lines[0].Trim(), false);
                foreach (ZhiShuModel model in list)
                {
                    if (!string.IsNullOrEmpty(model.word))
                    {
                        sender.Enqueue(model);
                    }
                }
            }
            else
            {
                // Otherwise every non-empty line is queued trimmed with an empty zhishu, which
                // makes sender_Process fetch the index itself.
                foreach (Object keyWord in this.txtLocalKeywords.Lines)
                {
                    if (string.IsNullOrEmpty(keyWord.ToString()))
                        continue;
                    ZhiShuModel model = new ZhiShuModel();
                    model.word = keyWord.ToString().Trim();
                    model.zhishu = "";
                    sender.Enqueue(model);
                }
            }

            // Marks the queue complete so the processor can stop once the queued items are
            // handled.
            sender.SetAllDataEnqueued();
            // Controls are re-shown and re-enabled as soon as queuing ends, posted to the UI
            // thread.
            this.BeginInvoke(new ThreadStart(() =>
            {

                this.panelControl15.Visible = false;
                this.panelControl3.Visible = this.btnManualAdd.Enabled = this.btnCheckUrl.Enabled = true;

            }));

        }

        /// <summary>
        /// On stop, panelControl15 is shown again along with the other controls, on the UI thread.
        /// </summary>
        void sender_Stoped(ParallelProcessor<ZhiShuModel> sender)
        {
            this.BeginInvoke(new ThreadStart(() =>
            {
                this.panelControl15.Visible = this.panelControl3.Visible = this.btnManualAdd.Enabled = this.btnCheckUrl.Enabled = true;
                OnNoRankKeywordsLoaded();
            }));
        }

        /// <summary>
        /// Prices one queued keyword and appends it as a NoRankKeyWord row; any failure is logged
        /// and that keyword is skipped.
        /// </summary>
        void sender_Process(ParallelProcessor<ZhiShuModel> sender, ZhiShuModel keyWord)
        {
            try
            {
                // The result is used for its site list, keyword, E and competitor values, not for
                // a rank of the fixed site URL.
                KeywordRankInfo info = new BLL.Client.Baidu().GetRankInfo(keyWord.word, "http://www.site.example/", Common.KeywordType.普通关键词, "", 0, false);
                int count = info.SiteList.Count;

                // Quotes the keyword against the middle listed site: with 10 sites that is
                // SiteList[5]. An empty list throws and the keyword is skipped.
                DelegateKeyWord mode = BLL.Client.DelegateSeo.GetDelegateKeyWord(keyWord.word, info.SiteList[count / 2]);
                // If that site already has a delivery, the next site, SiteList[6] in the example,
                // is quoted instead.
                if (mode.State == "已经投放！")
                {
                    mode = BLL.Client.DelegateSeo.GetDelegateKeyWord(keyWord.word, info.SiteList[count / 2 + 1]);

                }
                // The quoted price is scaled by 30, truncated, then scaled by 5: "2.5" gives 75,
                // then 375.
                int price = (int)(double.Parse(mode.Price) * 30) * 5;

                try
                {
                    // An empty zhishu means the keyword came from manual entry, so its index is
                    // fetched now; related words already carry one.
                    if (string.IsNullOrEmpty(keyWord.zhishu))
                    {
                        ZhiShuModel modelex = new ZhiShuModel();
                        modelex = new HttpApiManager().HttpApiRequest<ZhiShuModel>("zhishu", keyWord.word, false);
                        info.KeyWordIndex = Common.IntPlus.Parse(modelex.zhishu);
                    }
                    else
                    {
                        info.KeyWordIndex = Common.IntPlus.Parse(keyWord.zhishu);
                    }
                }
                catch (Exception ex)
                {
                    // If fetching or parsing the index fails, GetKeyHot derives it from the zhishu
                    // text instead.
                    info.KeyWordIndex = BLL.Baidu.GetKeyHot(keyWord.zhishu);
                    Common.Logs.Error(ex);
                }

                // Rows are queued under lock(this), the lock QueryKeyRank also uses, and appended
                // on the UI thread so the bound list is only changed where the grid reads it.
                lock (this)
                {
                    NoRankKeyWord row = new NoRankKeyWord()
                    {
                        Id = Guid.NewGuid(),
                        KeyWord = info.Keyword,
                        BaiduIndex = info.KeyWordIndex,
                        BaiduE = info.E,
                        CreateTime = DateTime.Now,
                        Competitor = info.Competitor,
                        UserName = BaseConfig.UserInfo.Username,
                        Price = price
                    };

                    // The row is added and selection is changed on the UI thread, since the grid
                    // must not be touched from the worker.
                    this.BeginInvoke(new ThreadStart(() =>
                    {
                        List<NoRankKeyWord> keyWords = this.localResultBindingSource.DataSource as List<NoRankKeyWord>;

                        if (keyWords != null)
                        {
                            keyWords.Add(row);
                            this.localResultBindingSource.ResetBindings(false);
                        }
                        this.gridLocalResultKeywordView.SelectRow(this.gridLocalResultKeywordView.FocusedRowHandle);
                    }));


                }
            }
            catch (Exception ex)
            {
                Common.Logs.Error("发起投放异常！", ex);
            }



        }

        /// <summary>
        /// Disables btnStopLocalRank as well, so upload stays off until the FTP check succeeds again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.panelControl15.Visible = false;
            this.panelControl3.Visible = true;
            this.btnStopLocalRank.Enabled = false;
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxIgnoreNetCafe.Checked)
            {
                // Explains what checking the box changes before keywords are processed.
                ShowToolTip(cbxIgnoreNetCafe, "选中代表你输入的【关键词】直接在k.zhanzhang.net中拿【相关词】，根据【相关词】拿百度指数 否则的话，你输入是什么关键词就拿什么关键词的百度指数。", 5000, "");
            }
        }
 
        /// <summary>
        /// Tests FTP access with the entered connection details and enables btnStopLocalRank only when a
        /// directory listing comes back.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // The client is built from three text boxes with an empty second argument.
                Common.FtpClient client = new Common.FtpClient(this.txtNumber.Text, "", this.txtDays.Text, this.txtCount.Text);
                string[] files = client.GetFilesDetailList();
                // An empty listing counts as no permission, and an exception shows its message; in
                // both cases btnStopLocalRank is left as it was.
                if (files.Length > 0)
                {
                    XtraMessageBox.Show("您可以上传！", "提示");
                    this.btnStopLocalRank.Enabled = true;
                    return;
                }
                else
                {
                    XtraMessageBox.Show("没有权限！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                Common.Logs.Error("Windows_Show.UserControls.UcDetail_simpleButton1_Click", ex);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
