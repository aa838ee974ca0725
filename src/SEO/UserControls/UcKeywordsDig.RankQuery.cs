/*
 * Checks where a site's pages rank on the Baidu engine for a set of keywords, and fills the grid
 * resultsBindingSource with the hits. Input comes either from a tab-separated file of keyword and address
 * pairs or from one typed address with typed keywords. Each click checks its input, clears the
 * grid and runs a QueryRank overload through a Common.ThreadProgress. That worker binds a fresh
 * list to the grid, queries the engine for each keyword and follows each result's cache link. It
 * keeps only the results whose RedirectUrl contains the wanted address. A separate button walks
 * the bound list on its own thread and fills each row's Index from BLL.Baidu.GetKeyHot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace SEO.UserControls
{
    public partial class UcKeywordsDig : BaseClientControl
    {
        #region 导入十快照关键词

        private void btnImportKeys_Click(object sender, EventArgs e)
        {
            // Users at Common.UserLevel.免费用户 only get a tooltip, and nothing else in the handler
            // runs.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                ShowToolTip(this.linkPathEdit, Resource.ToolTip.WebUpdateOnlyAdvanceUser, 5000, Resource.Common.ToolTipTitle);
                return;
            }
            if (linkPathEdit.Text.Length < 0)
            {
                return;
            }
            if (!System.IO.File.Exists(linkPathEdit.Text))
            {
                ShowToolTip(this.linkPathEdit, Resource.ToolTip.FileNoExist, 5000, Resource.Common.ToolTipTitle);
            }
            else
            {
                // Encoding.Default is the system ANSI code page, so non-ASCII keywords read
                // correctly only if the file was saved in that encoding.
                string[] llLines = System.IO.File.ReadAllLines(linkPathEdit.Text, Encoding.Default);
                List<Model.KeysView> list = new List<Model.KeysView>();
                foreach (string content in llLines)
                {
                    // Empty fields are dropped before counting, so a line holding a keyword, two
                    // tabs and an address still gives two fields. A line with three non-empty
                    // fields is skipped.
                    string[] weight = content.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    if (weight.Length == 2)
                    {
                        // A failure on one line is logged and does not stop the import of the
                        // remaining lines.
                        try
                        {
                            if (Common.RequestPlus.IsUrl(weight[1]))
                            {
                                Model.KeysView k = new Model.KeysView();
                                k.Keyword = weight[0];
                                k.Url = weight[1].Trim().ToLower().Replace("http://", "");
                                // List.Contains compares with KeysView's Equals, so two pairs
                                // collapse into one only when that method treats them as equal.
                                if (!list.Contains(k))
                                {
                                    list.Add(k);

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Common.Logs.Error(ex);
                        }
                    }
                }
                DigSiteInfo style = new DigSiteInfo();
                style.SetKeywordType(Common.KeywordType.独立关键词);
                style.SetName("查询");
                SetDigCondition(style);
                resultsPanel.Visible = true;
                // The previous run's rows leave the grid before the worker binds its new list.
                resultsBindingSource.DataSource = null;
                // This is paired with SetButtonStatus(true) in addCacheImport_OnCompleted, which the
                // ThreadProgress reports to after End is called.
                SetButtonStatus(false);
                Common.ThreadProgress addCacheImport = new Common.ThreadProgress();
                addCacheImport.OnCompleted += new Common.ThreadProgress.CompletedDelegate(addCacheImport_OnCompleted);
                addCacheImport.Progress(new Common.ThreadProgress.Function(delegate
                {
                    QueryRank(list, addCacheImport);
                }));
            }
        }

        /// <summary>
        /// 导入十快照关键词
        /// </summary>
        private void QueryRank(List<Model.KeysView> keylist, Common.ThreadProgress obj)
        {
            // The engine is queried with the root of each pair's address, but the match check
            // below uses the full stored address.
            BLL.ISearchEnginer baidu = new BLL.Baidu();//实例化引擎
            List<DataType.Send_Keywords.Model> keywordsList = new List<DataType.Send_Keywords.Model>();
            // Invoke runs synchronously on the UI thread, so the empty list is bound before any
            // row exists. Rows are then added to this same list reference from the worker thread.
            resultsGrid.Invoke(new ThreadStart(() =>
            {
                resultsBindingSource.DataSource = keywordsList;
            }));
            foreach (Model.KeysView model in keylist)
            {
                // counter2 counts every pair, including those with an empty keyword. counter3
                // counts only the rows that matched.
                counter2++;
                if (!string.IsNullOrEmpty(model.Keyword))
                {
                    List<Model.KeysView> thelist;
                    try
                    {
                        thelist = baidu.GetAllRanking(model.Keyword, Common.RequestPlus.GetRootUrl(model.Url));
                    }
                    catch (Exception ex)
                    {
                        Common.Logs.Error("QueryRank", ex);
                        continue;
                    }
                    BLL.SiteHelper siteHelper = new BLL.SiteHelper();
                    foreach (Model.KeysView k in thelist)
                    {
                        try
                        {

                            // Results without a CacheUrl are skipped, because the match check
                            // needs the RedirectUrl that CheckCache gives for that link.
                            if (k.CacheUrl != null)
                            {

                                string url = siteHelper.CheckCache(k.Url, k.CacheUrl).RedirectUrl;
                                // String.Contains is ordinal and case-sensitive, so the redirect
                                // is lowercased before it is checked for the lowercased stored address.
                                if (url.ToLower().Contains(model.Url))
                                {
                                    k.LinkUrl = url;
                                    // IncludeNum.Value throws when IncludeNum has no value. The
                                    // catch then logs it and drops only that result.
                                    keywordsList.Add(new DataType.Send_Keywords.Model()
                                    {
                                        IncludeNum = k.IncludeNum.Value,
                                        IsChecked = k.IsCheckedAll,
                                        Keywords = k.Keyword,
                                        KeywordType = Common.KeywordType.独立关键词,
                                        LinkUrl = k.LinkUrl,
                                        RalateUrl = k.RalateUrl,
                                        Ranking = k.CurrentRanking,
                                        SearchEngine = Engine().GetName(),
                                        Title = k.PageTitle,
                                        Url = k.Url,
                                        UrlPrefix = k.UrlPrefix
                                    });
                                    counter3++;
                                    ThreadStart method = new ThreadStart(RefreshListAndSummaryOnImport);
                                    // Invoke blocks the worker until RefreshListAndSummaryOnImport has run on the UI
                                    // thread, so each new row is handled before the next result is
                                    // checked.
                                    this.Invoke(method);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Common.Logs.Error("QueryRank", e);
                        }
                    }
                }
            }
            // End is called once, after every pair has been processed.
            obj.End(this.ParentForm, null);
        }

        private void addCacheImport_OnCompleted(object sender, EventArgs e)
        {
            // Undoes the SetButtonStatus(false) from the click and sets "查询" again on the object that
            // Engine() returns.
            SetButtonStatus(true);
            Engine().SetName("查询");
        }
        #endregion

        #region 单个网址关键词排名查询

        private void btnImportCache_Click(object sender, EventArgs e)
        {
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
            {
                ShowToolTip(this.listSiteCombo, Resource.ToolTip.WebUpdateOnlyAdvanceUser, 5000, Resource.Common.ToolTipTitle);
                return;
            }
            string[] keys = listMemo.Lines;
            // inputUrl keeps the full lowercased address for matching, while url holds only its
            // root for the engine query.
            string inputUrl = listSiteCombo.Text.Trim().ToLower().Replace("http://", "");
            string url = Common.RequestPlus.GetRootUrl(inputUrl);
            // An empty keyword box, or an address that yields no root, stops the run here.
            if (listMemo.Text == "" || url == "")
            {
                ShowToolTip(this.listSiteCombo, Resource.ToolTip.UrlNoNull, 5000, Resource.Common.ToolTipTitle);
                return;
            }
            // The pattern describes runs of word characters or hyphens joined by dots, with at
            // least two runs.
            if (!Common.StringHelper.IsMatch(url, @"[\w\-_]+(\.[\w\-_]+)+",System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                ShowToolTip(this.listSiteCombo, Resource.Common.NotInputUrlCorrect, 5000, Resource.Common.ToolTipTitle);
                textSiteCombo.Focus();
                return;
            }
            // The style object is given the keyword type, the "查询" text and the root address, and
            // is applied before the run starts.
            DigSiteInfo style = new DigSiteInfo();
            style.SetKeywordType(Common.KeywordType.独立关键词);
            style.SetName("查询");
            style.Url = url;
            SetDigCondition(style);//设置UI控件样式
            resultsBindingSource.DataSource = null;
            listPanel.Visible = false;
            resultsPanel.Visible = true;
            SetButtonStatus(false);

            Common.ThreadProgress addCache = new Common.ThreadProgress();
            addCache.OnCompleted += new Common.ThreadProgress.CompletedDelegate(addCache_OnCompleted);
            addCache.Progress(new Common.ThreadProgress.Function(delegate
            {
                // keys was read on the UI thread before the worker started, so the worker never
                // touches the text box.
                QueryRank(keys, url, inputUrl, addCache);
            }));
        }

        /// <summary>
        /// 取得当前网址关键词排名
        /// </summary>
        private void QueryRank(string[] keys, string url, string inputUrl, Common.ThreadProgress obj)
        {
            BLL.ISearchEnginer baidu = new BLL.Baidu();//实例化引擎
            // Keywords are trimmed and deduplicated in order. For example, the lines "a", " a "
            // and "b" become "a" and "b".
            List<string> keyList = new List<string>();
            foreach (string key in keys)
            {
                if (!(keyList.Contains(key.Trim())))
                {
                    keyList.Add(key.Trim());
                }
            }
            {
                List<DataType.Send_Keywords.Model> keywordsList = new List<DataType.Send_Keywords.Model>();
                resultsGrid.Invoke(new ThreadStart(() =>
                {
                    resultsBindingSource.DataSource = keywordsList;
                }));
                foreach (string k in keyList)
                {
                    counter2++;
                    if (!string.IsNullOrEmpty(k))
                    {
                        // Each keyword is checked with IsNullOrEmpty first, so an empty line never
                        // reaches the engine.
                        List<Model.KeysView> thelist;
                        try
                        {
                            thelist = baidu.GetAllRanking(k.Trim(), url);
                        }
                        catch (Exception ex)
                        {
                            Common.Logs.Error("QueryRank单个网址", ex);
                            continue;
                        }
                        BLL.SiteHelper siteHelper = new BLL.SiteHelper();
                        foreach (Model.KeysView model in thelist)
                        {
                            try
                            {
                                if (model.CacheUrl != null)
                                {
                                    string cacheUrl = siteHelper.CheckCache(model.Url, model.CacheUrl).RedirectUrl;
                                    // Only results whose redirect contains the whole typed
                                    // address, path included, become rows.
                                    if (cacheUrl.ToLower().Contains(inputUrl))
                                    {
                                        model.LinkUrl = cacheUrl;
                                        keywordsList.Add(new DataType.Send_Keywords.Model()
                                        {
                                            IncludeNum = model.IncludeNum.Value,
                                            IsChecked = model.IsCheckedAll,
                                            Keywords = model.Keyword,
                                            KeywordType = Common.KeywordType.独立关键词,
                                            LinkUrl = model.LinkUrl,
                                            RalateUrl = model.RalateUrl,
                                            Ranking = model.CurrentRanking,
                                            SearchEngine = Engine().GetName(),
                                            Title = model.PageTitle,
                                            Url = model.Url,
                                            UrlPrefix = model.UrlPrefix
                                        });
                                        counter3++;
                                        ThreadStart method = new ThreadStart(RefreshListAndSummaryOnCache);
                                        // RefreshListAndSummaryOnCache runs synchronously on the UI thread after
                                        // each added row.
                                        this.Invoke(method);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Common.Logs.Error("QueryRank单个网址", e);
                            }
                        }
                    }
                }

                // Ends the ThreadProgress, which leads to addCache_OnCompleted.
                obj.End(this.ParentForm, null);
            }
        }

        private void addCache_OnCompleted(object sender, EventArgs e)
        {
            // Unlike the import handler, this one does not reset the "查询" text.
            SetButtonStatus(true);
        }
        #endregion

        #region 数据绑定

        private void btnQuery_Click(object sender, EventArgs e)
        {
            RefreshUrlCombos();
            // The tooltip appears after RefreshUrlCombos returns, and only for more than ten entries: 11
            // shows it, 10 does not.
            if (BaseConfig.UrlList.Count > 10)
            {
                System.Windows.Forms.Control _c = sender as System.Windows.Forms.Control;
                ShowToolTip(_c, Resource.Common.WinformIpProxyUrl, 5000, Resource.Common.ToolTipTitle);
            }
        }

        private void btnQueryIndex_Click(object sender, EventArgs e)
        {
            // The as-cast yields null before any run and after a click has cleared DataSource, so
            // the method shows a tooltip and returns.
            List<DataType.Send_Keywords.Model> list =
                  this.resultsBindingSource.DataSource as List<DataType.Send_Keywords.Model>;
            if (list == null)
            {
                ShowToolTip(this.resultsActionButton1, Resource.Keywrods.NoOptCacheKeys, 5000, Resource.Common.ToolTipTitle);
                return;
            }
            ShowToolTip(this.resultsActionButton1, Resource.Keywrods.QueryWillCostTime, 5000, Resource.Common.ToolTipTitle);
            // The button is disabled so that a second click cannot start another pass over the
            // same list.
            this.resultsActionButton1.Enabled = false;
            ThreadStart threadStart = new ThreadStart(delegate()
            {
                CheckBaiduIndex(list);

            });
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // the loop ends.
            new Thread(threadStart).Start();

        }

        /// <summary>
        /// 检测百度预估流量
        /// </summary>
        /// <param name="list"></param>
        private void CheckBaiduIndex(List< DataType.Send_Keywords.Model > list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                try
                {
                    DataType.Send_Keywords.Model model = list[i];
                    // The returned number is stored as a string in the row's Index.
                    int Liuliang = BLL.Baidu.GetKeyHot(model.Keywords) ;
                    model.Index = Liuliang.ToString();
                    // BeginInvoke throws when the control has no window handle. Without a handle
                    // the loop keeps going but posts no updates.
                    if (this.IsHandleCreated)
                    {
                        ThreadStart method = new ThreadStart(RefreshListAfterUpdate);
                        this.BeginInvoke(method);
                    }
                    // This pauses between 200 and 999 ms, since Next's upper bound is exclusive.
                    // The pause sits inside the try, so a keyword whose lookup throws moves on
                    // without pausing.
                    System.Threading.Thread.Sleep(new Random().Next(200, 1000));
                }
                catch (Exception e)
                {
                    Common.Logs.Error(e);
                }
            }
            // ShowIndexQueryResult is posted once, after every row has been processed.
            if (this.IsHandleCreated)
                this.BeginInvoke(new ThreadStart(ShowIndexQueryResult));
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on a Dispose call
            // rather than in a finalizer. Base cleanup then always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
