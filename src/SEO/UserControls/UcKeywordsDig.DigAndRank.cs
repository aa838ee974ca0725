/*
 * Builds a keyword list for a site and checks each keyword's search ranking. DigKey scrapes
 * keywords from third-party SEO pages for a site, while SeekKeywordStart collects related search
 * suggestions for a typed keyword. Both merge their results into the shared allKeywords list
 * without duplicates, and both run off the UI thread, sending every progress-bar change through
 * Invoke. When either finishes, its completion handler passes allKeywords to SeekKeyword, which
 * queues one row per keyword in a ParallelProcessor and fills in each row's rank. AddKeywords then
 * saves the checked rows that have a rank as monitoring tasks.
 */
using BLL.Client;
using Common;

namespace SEO.UserControls
{
    using DataType;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;

    public partial class UcKeywordsDig : BaseClientControl
    {
        /// <summary>
        /// Runs off the UI thread, so it touches controls only through Invoke. It resets
        /// allKeywords and fills it from up to two optional sources, keeping each keyword's
        /// first-seen order, then signals completion so digKey_OnCompleted can start the ranking
        /// pass.
        /// </summary>
        private void DigKey(ThreadProgress sender)
        {
            string str = RequestPlus.GetDryUrl(this.txtT_URL.Text.Trim());
            // Clearing first means a second dig never mixes with the keywords of an earlier one.
            this.allKeywords.Clear();
            // Each source has its own try block, so a network or parse failure in one is logged
            // and the other source still runs.
            if (this.chkGetHomePageKey.Checked)
            {
                try
                {
                    // The same host string is used both to fetch this page's HTML for its page
                    // links and to scrape its keywords.
                    string url = string.Format(Params.BaiduAuthority, str);
                    string html = HttpUtility.UrlDecode(new HttpClient(url).GetString(), Encoding.UTF8);
                    List<string> keywords = Keywords.GetHtmlKeywords(url, Keywords.WebType.Aizhan);
                    List<string> pagelist = Keywords.GetUrlList(html, Keywords.WebType.Aizhan);
                    // The maximum is one more than the number of extra pages, and the bar steps
                    // once per extra page; with 3 extra pages the maximum is 4 and the bar ends at
                    // 3 of 4.
                    this.ucProgressBar1.Invoke(new ThreadStart(() => this.ucProgressBar1.Properties.Maximum = pagelist.Count + 1));
                    for (int i = 0; i < pagelist.Count; i++)
                    {
                        keywords.AddRange(Keywords.GetHtmlKeywords(pagelist[i], Keywords.WebType.Aizhan));
                        this.ucProgressBar1.Invoke(new ThreadStart(() => this.ucProgressBar1.PerformStep()));
                        // Thread.Sleep takes milliseconds, so each extra page adds a two-second
                        // pause; 3 extra pages add about 6 seconds.
                        Thread.Sleep(0x7d0);
                    }
                    // List.Contains makes this merge linear per keyword, and a keyword already
                    // added by an earlier source is skipped.
                    for (int j = 0; j < keywords.Count; j++)
                    {
                        string str3 = keywords[j];
                        if (!this.allKeywords.Contains(str3))
                        {
                            this.allKeywords.Add(str3);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Logs.Error("UcKeywordsDig.JichuKey", exception);
                }
            }
            // Mirrors the block above with the Keywords.WebType.Chinaz parser and the second
            // progress bar, appending into the same allKeywords.
            if (this.chkGetChinaz.Checked)
            {
                try
                {
                    string relativeUrl = string.Format("http://seo.chinaz.com/?host={0}&keyword=&page=1", str);
                    string htmlString = HttpUtility.UrlDecode(new HttpClient(relativeUrl).GetString(), Encoding.UTF8);
                    List<string> list3 = Keywords.GetHtmlKeywords(relativeUrl, Keywords.WebType.Chinaz);
                    List<string> list4 = Keywords.GetUrlList(htmlString, Keywords.WebType.Chinaz);
                    this.ucProgressBar2.Invoke(new ThreadStart(() => this.ucProgressBar2.Properties.Maximum = list4.Count + 1));
                    for (int k = 0; k < list4.Count; k++)
                    {
                        list3.AddRange(Keywords.GetHtmlKeywords(list4[k], Keywords.WebType.Chinaz));
                        this.ucProgressBar2.Invoke(new ThreadStart(() => this.ucProgressBar2.PerformStep()));
                        Thread.Sleep(0x7d0);
                    }
                    for (int m = 0; m < list3.Count; m++)
                    {
                        string str6 = list3[m];
                        if (!this.allKeywords.Contains(str6))
                        {
                            this.allKeywords.Add(str6);
                        }
                    }
                }
                catch (Exception exception2)
                {
                    Logs.Error("UcKeywordsDig.JichuKey.Chinaz", exception2);
                }
            }
            // End hands control back with the parent form; the OnCompleted handler wired by the
            // caller, digKey_OnCompleted, runs after this.
            sender.End(base.ParentForm, null);
        }

        /// <summary>
        /// Hides the dig progress panel and starts the rank check with the "百度" engine, the site's
        /// URL and the merged keywords as ordinary keywords.
        /// </summary>
        private void digKey_OnCompleted(object sender, EventArgs e)
        {
            this.pnlFindFromWebProgress.Visible = false;
            this.SeekKeyword("百度", RequestPlus.GetDryUrl(this.txtT_URL.Text.Trim()), this.allKeywords.ToArray(), KeywordType.普通关键词);
        }

        /// <summary>
        /// Sets all four suggestion progress displays back to zero before a new keyword search.
        /// </summary>
        private void ProgressReset()
        {
            this.cbxbaiduProgress.EditValue = 0;
            this.cbxsoProgress.EditValue = 0;
            this.cbxkeywordsProgress.EditValue = 0;
            this.cbxcbxchinazProgress.EditValue = 0;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first that fails, showing a tooltip on the
        /// offending control; only when all pass does the search start in the background.
        /// </summary>
        private void seekKeywordButton_Click(object sender, EventArgs e)
        {
            string str = this.txtT_URL_Keyword.Text.Trim().ToLower().Replace("www.", "");
            if (this.cbxEngine.SelectedIndex < 0)
            {
                BaseClientControl.ShowToolTip(this.cbxEngine, "搜索引擎至少选择1个", 5000, "提示：");
            }
            else if (str.Length < 4)
            {
                BaseClientControl.ShowToolTip(this.txtT_URL_Keyword, "URL至少输入4个字母", 5000, "提示：");
            }
            else if (this.txtKeywords.Text.Trim().Length < 1)
            {
                BaseClientControl.ShowToolTip(this.txtKeywords, "关键词至少输入1个", 5000, "提示：");
            }
            else if ((!this.chkSo.Checked && !this.chkBaidu.Checked) && (!this.chkAizhan.Checked && !this.chkChinaz.Checked))
            {
                // Reached only when none of the four source checkboxes is ticked.
                BaseClientControl.ShowToolTip(this.chkSo, "请选择左侧列表需要搜索的引擎", 5000, "提示：");
            }
            else if (!StringHelper.IsMatch(str, Params.URLMatch, RegexOptions.IgnoreCase))
            {
                BaseClientControl.ShowToolTip(this.txtT_URL_Keyword, "请输入完整的URL, 如：http://www.baidu.com/", 5000, "提示：");
            }
            else
            {
                // The keyword panel is swapped for the loading indicator until
                // tpFromKeyword_OnCompleted hides it again.
                this.pnlFindFromKeyWord.Visible = false;
                this.ucLoading1.Visible = true;
                // The local is captured by the delegate below so SeekKeywordStart can call End on
                // the same instance whose OnCompleted was wired.
                ThreadProgress tpFromKeyword = new ThreadProgress();
                tpFromKeyword.OnCompleted += new ThreadProgress.CompletedDelegate(this.tpFromKeyword_OnCompleted);
                tpFromKeyword.Progress(delegate { this.SeekKeywordStart(tpFromKeyword); });
            }
        }

        /// <summary>
        /// Collects related keywords for the typed keyword from each ticked source in a fixed order
        /// (搜狗, 百度, 爱站, 站长), merging them into a fresh allKeywords and updating one progress
        /// display per source.
        /// </summary>
        private void SeekKeywordStart(ThreadProgress sender)
        {
            string keyword = this.txtKeywords.Text.Trim();
            List<Keywords.SearchType> searchTypes = new List<Keywords.SearchType>();
            if (this.chkSo.Checked)
            {
                searchTypes.Add(Keywords.SearchType.搜狗);
            }
            if (this.chkBaidu.Checked)
            {
                searchTypes.Add(Keywords.SearchType.百度);
            }
            if (this.chkAizhan.Checked)
            {
                searchTypes.Add(Keywords.SearchType.爱站);
            }
            if (this.chkChinaz.Checked)
            {
                searchTypes.Add(Keywords.SearchType.站长);
            }
            // A new list replaces allKeywords rather than clearing it, so any list bound elsewhere
            // keeps its old contents.
            this.allKeywords = new List<string>();
            // tmpkeylist is shared by all sources and never cleared, so each source's loop below
            // walks everything gathered so far, including keys from earlier sources.
            List<string> tmpkeylist = new List<string>();
            foreach (Keywords.SearchType type in searchTypes)
            {
                // For these two sources the keyword is expanded one level: after the first lookup,
                // suggestions are also fetched for tmpkeylist[0], the first key collected so far.
                if ((type == Keywords.SearchType.搜狗) || (type == Keywords.SearchType.百度))
                {
                    tmpkeylist.AddRange(Keywords.GetRelatedKey(keyword, type));
                    if (tmpkeylist.Count > 0)
                    {
                        tmpkeylist.AddRange(Keywords.GetRelatedKey(tmpkeylist[0], type));
                    }
                }
                else
                {
                    // For 爱站 and 站长 a failed lookup is logged and the loop moves on with whatever
                    // tmpkeylist already holds.
                    try
                    {
                        List<string> list = Keywords.GetRelatedKeyAizhanChinaz(keyword, type);
                        if (list.Count > 0)
                        {
                            tmpkeylist.AddRange(list);
                        }
                    }
                    catch (Exception exception)
                    {
                        Logs.Error("获取{0}关键词失败", exception);
                    }
                    // Only these two displays get a maximum, set to the collected count plus one;
                    // with 10 keys the maximum is 11.
                    if (type == Keywords.SearchType.爱站)
                    {
                        this.cbxkeywordsProgress.Invoke(new ThreadStart(() => this.cbxkeywordsProgress.Properties.Maximum = tmpkeylist.Count + 1));
                    }
                    else
                    {
                        this.cbxcbxchinazProgress.Invoke(new ThreadStart(() => this.cbxcbxchinazProgress.Properties.Maximum = tmpkeylist.Count + 1));
                    }
                }
                // The duplicate check runs against allKeywords, so a key repeated across sources
                // is stored once but still advances the progress count.
                for (int i = 0; i < tmpkeylist.Count; i++)
                {
                    if (!this.allKeywords.Contains(tmpkeylist[i]))
                    {
                        this.allKeywords.Add(tmpkeylist[i]);
                    }
                    // tmp is a fresh local each pass, so the lambda sees this pass's 1-based
                    // position and not the loop variable's later value.
                    int tmp = i + 1;
                    switch (type)
                    {
                        case Keywords.SearchType.百度:
                            this.cbxbaiduProgress.Invoke(new ThreadStart(() => this.cbxbaiduProgress.EditValue = tmp));
                            break;

                        case Keywords.SearchType.搜狗:
                            this.cbxsoProgress.Invoke(new ThreadStart(() => this.cbxsoProgress.EditValue = tmp));
                            break;

                        case Keywords.SearchType.爱站:
                            this.cbxkeywordsProgress.Invoke(new ThreadStart(() => this.cbxkeywordsProgress.EditValue = tmp));
                            break;

                        case Keywords.SearchType.站长:
                            this.cbxcbxchinazProgress.Invoke(new ThreadStart(() => this.cbxcbxchinazProgress.EditValue = tmp));
                            break;
                    }
                }
            }
            // Signals completion so tpFromKeyword_OnCompleted can start ranking allKeywords.
            sender.End(base.ParentForm, null);
        }

        /// <summary>
        /// Hides the loading indicator and ranks the collected keywords on the engine chosen in
        /// cbxEngine, for the URL typed in the keyword panel.
        /// </summary>
        private void tpFromKeyword_OnCompleted(object sender, EventArgs e)
        {
            this.ucLoading1.Visible = false;
            this.SeekKeyword(this.cbxEngine.EditValue.ToString(), RequestPlus.GetDryUrl(this.txtT_URL_Keyword.Text.Trim()), this.allKeywords.ToArray(), KeywordType.普通关键词);
        }

        /// <summary>
        /// The query for the current ranking pass; SeekKeyword replaces it, SeekKeywordStarted
        /// reads its keyword list, and saving reads its search engine and keyword type.
        /// </summary>
        private DigSiteInfo UpdateRanktagItem
        {
            get
            {
                return this.tagItem;
            }
            set
            {
                this.tagItem = value;
            }
        }

        /// <summary>
        /// Builds a new query for the engine, URL and key type, copies the non-empty keywords into
        /// it, then starts a ParallelProcessor whose Started, Process and Stoped handlers do the
        /// rest on worker threads.
        /// </summary>
        private void SeekKeyword(string searchEngine, string url, string[] keylist, KeywordType keyType = KeywordType.普通关键词)
        {
            // The result panel shows the rows as they are ranked.
            this.lookDetail.Visible = true;
            DigSiteInfo query = new DigSiteInfo();
            query.SetSearchEngine(searchEngine);
            query.Url = url;
            query.SetKeyType(keyType);
            this.UpdateRanktagItem = query;
            // When keylist is null the query's list stays unset, and SeekKeywordStarted then
            // derives keywords from the URL itself.
            if (keylist != null)
            {
                this.UpdateRanktagItem.SetKeylist(new List<string>());
                foreach (string str in keylist)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        this.UpdateRanktagItem.GetKeylist().Add(str);
                    }
                }
            }
            ParallelProcessor<Send_Keywords.Model> dataProvider = new ParallelProcessor<Send_Keywords.Model>(100);
            dataProvider.Started += new ParallelProcessor<Send_Keywords.Model>.StartedEventHandler(this.SeekKeywordStarted);
            dataProvider.Process += new ParallelProcessor<Send_Keywords.Model>.ProcessEventHandler(this.SeekKeywordProcess);
            dataProvider.Stoped += new ParallelProcessor<Send_Keywords.Model>.StopedEventHandler(this.SeekKeywordStoped);
            // Enterprise users get three concurrent rank lookups, everyone else two.
            dataProvider.ConcurrencyLevel = (BaseConfig.UserInfo.UserLevel == UserLevel.企业用户) ? 3 : 2;
            dataProvider.Start();
        }

        /// <summary>
        /// Binds an empty result list to gridRank, fills it with one queued row per keyword and
        /// enqueues each row, then marks the queue complete so the processor can stop once all rows
        /// are processed.
        /// </summary>
        private void SeekKeywordStarted(ParallelProcessor<Send_Keywords.Model> sender)
        {
            List<Send_Keywords.Model> keywordsList = new List<Send_Keywords.Model>();
            // The grid keeps a reference to keywordsList, so rows added below belong to the bound
            // list without rebinding.
            if (base.InvokeRequired)
            {
                base.Invoke(new ThreadStart(() => this.gridRank.DataSource = keywordsList));
            }
            // With no keywords supplied, keywords are read from the target URL.
            if (this.UpdateRanktagItem.GetKeylist() == null)
            {
                this.UpdateRanktagItem.SetKeylist(new List<string>());
                URLKeywords words = new URLKeywords();
                URLKeywords.UrlInfo info = words.GetKeywords(this.UpdateRanktagItem.Url, false);
                if ((info.Keywords.Count == 0) || ((info.Keywords.Count == 1) && (info.Keywords[0].ToString() == this.UpdateRanktagItem.Url)))
                {
                    info = words.GetKeywords(RequestPlus.GetHttpWWWUrl(this.UpdateRanktagItem.Url), false);
                }
                this.UpdateRanktagItem.SetKeylist(new List<string>());
                foreach (string str in info.Keywords)
                {
                    this.UpdateRanktagItem.GetKeylist().Add(str);
                }
            }
            // Every row starts with rank 0 and status "排队中…" (queued); SeekKeywordProcess
            // overwrites both.
            foreach (string str2 in this.UpdateRanktagItem.GetKeylist())
            {
                Send_Keywords.Model newItem = new Send_Keywords.Model();
                newItem.Keywords = str2;
                newItem.Ranking = 0;
                newItem.SearchEngine = this.UpdateRanktagItem.GetSearchEngine();
                newItem.Url = RequestPlus.GetRootUrl(this.UpdateRanktagItem.Url);
                newItem.Title = "";
                newItem.UrlPrefix = RequestPlus.GetUrlPrefix(this.UpdateRanktagItem.Url);
                newItem.IncludeNum = 0;
                newItem.KeywordType = this.UpdateRanktagItem.GetKeyType();
                newItem.PageTitle = "";
                newItem.Status = "排队中…";
                newItem.Index = "";
                keywordsList.Add(newItem);
                // Rows are enqueued as they are built, so processing can begin before the whole
                // list has been queued.
                sender.Enqueue(newItem);
                // enqueueCount grows only when called off the UI thread, and the same path
                // refreshes the display through SeekKeywordEnqueued.
                if (base.InvokeRequired)
                {
                    this.enqueueCount++;
                    base.Invoke(new ThreadStart(this.SeekKeywordEnqueued));
                }
            }
            // Without this call the processor would keep waiting for more rows and
            // SeekKeywordStoped would not be reached.
            sender.SetAllDataEnqueued();
            // Clearing leaves an empty, non-null list, so a later Started on this query would not
            // derive keywords from the URL again.
            this.UpdateRanktagItem.GetKeylist().Clear();
        }

        /// <summary>
        /// Called concurrently for each row. It looks up the rank on the row's engine, writes the
        /// rank, title, E, competitor and timing status into the row, and counts finished and
        /// ranked rows.
        /// </summary>
        private void SeekKeywordProcess(ParallelProcessor<Send_Keywords.Model> sender, Send_Keywords.Model item)
        {
            try
            {
                DateTime now = DateTime.Now;
                string rootUrl = RequestPlus.GetRootUrl(item.Url);
                // A URL with no root part is marked -1 with "解析URL失败" (URL parse failed) and not
                // looked up.
                if (string.IsNullOrEmpty(rootUrl))
                {
                    item.Status = "解析URL失败";
                    item.Ranking = -1;
                }
                else
                {
                    Model.Client.KeywordRankInfo rankInfo = null;
                    // Only "百度" and "360搜索" are matched; any other engine name leaves rankInfo
                    // null, so the row ends as "查询失败" (query failed).
                    switch (item.SearchEngine)
                    {
                        case "百度":
                            rankInfo = new Baidu().GetRankInfo(item.Keywords, rootUrl, item.KeywordType, "", 0, true);
                            break;

                        case "360搜索":
                            rankInfo = new BLL.So().GetRankInfo(item.Keywords, rootUrl, KeywordType.普通关键词, "", 0);
                            break;
                    }
                    // The elapsed time covers only the lookup; a 1.234-second lookup shows as
                    // "查询成功,耗时1.23秒".
                    TimeSpan span = DateTime.Now - now;
                    // Several workers run this method at once, so the shared counters and row
                    // fields are updated under this lock.
                    lock (this)
                    {
                        this.getItemCount++;
                        if (rankInfo != null)
                        {
                            // Only a positive rank counts as ranked; 0 means no rank was found.
                            if (rankInfo.Rank > 0)
                            {
                                this.getRankCount++;
                            }
                            item.Ranking = rankInfo.Rank;
                            item.PageTitle = rankInfo.KeywordTitle;
                            item.E = rankInfo.E;
                            item.Competitor = rankInfo.Competitor;
                            item.Status = string.Format("查询成功,耗时{0}秒", Math.Round(span.TotalSeconds, 2));
                        }
                        else
                        {
                            item.Status = "查询失败";
                        }
                    }
                }
                // The progress refresh runs on the UI thread through Invoke, which blocks this
                // worker until it completes.
                if (base.InvokeRequired)
                {
                    base.Invoke(new ThreadStart(this.UpdateSeekKeywordProgress));
                }
            }
            catch (Exception exception)
            {
                // Any exception marks the row -1 with status "出错" (error) and is logged, so one
                // bad keyword does not end the run.
                item.Ranking = -1;
                item.Status = "出错";
                Logs.Error("关键词排名查询失败", exception);
            }
        }

        /// <summary>
        /// BeginInvoke queues SeekKeywordFinished without blocking the worker thread; the
        /// IsHandleCreated check is needed because BeginInvoke throws once the control has no
        /// window handle.
        /// </summary>
        private void SeekKeywordStoped(ParallelProcessor<Send_Keywords.Model> sender)
        {
            if (base.IsHandleCreated)
            {
                base.BeginInvoke(new ThreadStart(this.SeekKeywordFinished));
            }
        }

        /// <summary>
        /// Clears the counters, grid, keyword list and progress displays, resets the labels and
        /// combos to their defaults, then shows the input panel that matches GetDigType.
        /// </summary>
        private void ResetDig(object sender, EventArgs e)
        {
            this.lookDetail.Visible = false;
            this.enqueueCount = 0;
            this.getRankCount = 0;
            this.getItemCount = 0;
            this.cbxWebSite.Text = "关键词输入";
            this.cbxMonitorType.SelectedIndex = 0;
            this.seekKeywordText.Text = "开始查询排名";
            this.lblKeywordsTip.Text = "寻找示例公司";
            this.prgSeekKeyword.EditValue = 0;
            this.gridRank.DataSource = null;
            this.allKeywords.Clear();
            this.cbxkeywordsProgress.EditValue = 0;
            this.cbxcbxchinazProgress.EditValue = 0;
            switch (this.GetDigType())
            {
                default:
                    break;

                case KeywordsDigType.FromSite:
                    this.UrlKeywordsPanel.Visible = true;
                    break;

                case KeywordsDigType.Batch:
                    this.pnlBatch.Visible = true;
                    break;

                case KeywordsDigType.FromWeb:
                    this.ResetFromWeb();
                    this.pnlFindFromWeb.Visible = true;
                    break;

                case KeywordsDigType.Keyword:
                    this.ProgressReset();
                    this.pnlFindFromKeyWord.Visible = true;
                    break;

                case KeywordsDigType.Independent:
                    this.pnlIndependent.Visible = true;
                    break;

                case KeywordsDigType.BatchCache:
                    this.pnlBatchCachePanel.Visible = true;
                    break;

                case KeywordsDigType.BatchCacheImport:
                    this.pnlBatchCacheImportPanel.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Refuses to save when no row has a positive rank, asks for confirmation showing the count
        /// and the chosen site, monitor type, engine and key type, then clears the inputs and runs
        /// AddKeywords in the background.
        /// </summary>
        private void btnSaveAndContinue_Click(object sender, EventArgs e)
        {
            List<Send_Keywords.Model> dataSource = this.gridRank.DataSource as List<Send_Keywords.Model>;
            // If the grid is not bound to a row list, the checks and the confirmation are skipped,
            // and AddKeywords then finds nothing to save.
            if (dataSource != null)
            {
                List<Send_Keywords.Model> list2 = dataSource;
                // The count covers every ranked row, checked or not, while AddKeywords saves only
                // checked ones, so the confirmation may show more rows than are saved.
                int count = list2.FindAll(x => x.Ranking > 0).Count;
                if ((this.UpdateRanktagItem.GetKeyType() == KeywordType.独立关键词) && (count == 0))
                {
                    XtraMessageBox.Show("没有查询到排名的词,不能保存!", "提示");
                    return;
                }
                if (count == 0)
                {
                    XtraMessageBox.Show("没有查询到排名的词,不能保存!", "提示");
                    return;
                }
                // Cancel leaves the inputs and the grid untouched.
                if (XtraMessageBox.Show(string.Format("添加关键词到排名监控\n将按顺序添加{0}个关键词进行排名监控\n目标URL:{1}\n搜索引擎:{2}\n监控搜索引擎:{3}\n关键词类型:{4}\n所有的有排名的词，将会按顺序添加到排名监控中。", new object[] { count, this.cbxWebSite.Text, this.cbxMonitorType.Text, this.cbxMonitoringSearchengine.Text, this.cbxKeyType.Text }), "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }
            this.txtSaveUrl.Text = "";
            this.txtKeywords.Text = "";
            this.txtSaveTitle.Text = "";
            ThreadProgress tpGetRanksUpdate = new ThreadProgress();
            tpGetRanksUpdate.OnCompleted += new ThreadProgress.CompletedDelegate(this.tpAddKeywords_OnCompleted);
            tpGetRanksUpdate.Progress(delegate { this.AddKeywords(tpGetRanksUpdate); });
        }

        /// <summary>
        /// Shows a loading overlay, picks the checked rows that have a positive rank and one of the
        /// two keyword types, and sends them in one AddTaskKeyWord call with the site and monitor
        /// type chosen in the combos.
        /// </summary>
        private void AddKeywords(ThreadProgress sender)
        {
            Loading loading = new Loading();
            loading.ShowLoading(base.ParentForm);
            loading.SetText("正在添加关键词……");
            List<Send_Keywords.Model> keywords = new List<Send_Keywords.Model>();
            List<Send_Keywords.Model> modelList = this.gridRank.DataSource as List<Send_Keywords.Model>;
            if (modelList != null)
            {
                foreach (Send_Keywords.Model model in modelList)
                {
                    // Rows with any other keyword type are never saved, even when checked and
                    // ranked.
                    if ((model.KeywordType == KeywordType.普通关键词) && ((model.Ranking > 0) && model.IsChecked))
                    {
                        keywords.Add(model);
                    }
                    if ((model.KeywordType == KeywordType.独立关键词) && (model.IsChecked && (model.Ranking > 0)))
                    {
                        keywords.Add(model);
                    }
                }
            }
            // With nothing to save, the call ends before any network request.
            if (keywords.Count == 0)
            {
                loading.HideLoading(base.ParentForm);
                sender.End(base.ParentForm, null);
                return;
            }
            SEO.Dal.Keywords keywords2 = new SEO.Dal.Keywords();
            Send_Keywords.Get get;
            try
            {
                // The site and monitor type come from the combo EditValues parsed as integers, so
                // a non-numeric value throws here and is handled by the catch.
                get = keywords2.AddTaskKeyWord(BaseConfig.UserInfo, keywords, int.Parse(this.cbxWebSite.EditValue.ToString()), this.txtSaveRemark.Text, this.UpdateRanktagItem.GetSearchEngine(), int.Parse(this.cbxMonitorType.EditValue.ToString()));
            }
            catch (Exception exception)
            {
                loading.HideLoading(base.ParentForm);
                // A network error is reported and the method returns; any other exception is
                // rethrown.
                if (BaseClientControl.NetWorkErrorMessage("添加失败", exception))
                {
                    return;
                }
                throw exception;
            }
            loading.HideLoading(base.ParentForm);
            // A null reply counts as a failure and shows "添加失败" (add failed).
            if (get == null)
            {
                XtraMessageBox.Show("添加失败", "提示");
                return;
            }
            // When CanAdd is false, the server's Error text is shown as the reason.
            if (!get.CanAdd)
            {
                XtraMessageBox.Show(get.Error);
                return;
            }
            // An error text alongside CanAdd is shown as a notice; the save still counts as done.
            if (get.CanAdd && !string.IsNullOrEmpty(get.Error))
            {
                XtraMessageBox.Show(get.Error);
            }
            // Reached after a successful add, including one that came with a notice.
            loading.SetText("添加完成");
            sender.End(base.ParentForm, null);
        }
    }
}
