/*
 * Finds where a site ranks in several search engines for a set of keywords. The keywords come from
 * the caller, or from the page title and meta keywords fetched by GetKeywords. CheckKeywords
 * builds one work item per engine and keyword in the shared SearchRules_ list, splits that list
 * across ThreadNum background threads and tracks the threads in ModelList_. Each thread fetches
 * result pages, asks an engine-specific parser for the rank and raises OnProgress per item. The
 * thread that empties ModelList_ filters the results and raises OnCompleted; every event is raised
 * on a worker thread, not the caller's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Linq;
using System.Threading;
using System.Web;
using Common;
using HtmlAgilityPack;

namespace BLL.Client
{
    /// <summary>
    /// URL关键词抓取
    /// </summary>
    public class URLKeywords
    {
        #region 事件

        /// <summary>
        /// 按关键字检测过程事件
        /// </summary>
        public event Completed OnCompleted;

        /// <summary>
        /// 检测过程中触发
        /// </summary>
        public event Progress OnProgress;

        /// <summary>
        /// 读取网站关键词时触发
        /// </summary>
        public event CheckSiteKeywordsDelegate OnCheckSiteKeywords;

        #endregion

        #region 变量属性

        /// <summary>
        /// When false, CheckUrlRules_End drops every result whose Ranking is 0 or below before
        /// raising OnCompleted.
        /// </summary>
        private bool _IsHaveRankZero = false;

        /// <summary>
        /// 是否包含0排名
        /// </summary>
        public bool IsHaveRankZero
        {
            get { return _IsHaveRankZero; }
            set { _IsHaveRankZero = value; }
        }

        private string _Url = "";

        /// <summary>
        /// 要检测的URL
        /// </summary>
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        /// <summary>
        /// Keys are engine display names and values are query URL templates containing {$KEYWORD}.
        /// CheckUrlRules maps a template back to its name by comparing values, and the switch
        /// statements match on these names.
        /// </summary>
        private NameValueCollection _SearchEnginer = new NameValueCollection();

        /// <summary>
        /// 搜索引擎(含查询URL)
        /// </summary>
        public NameValueCollection SearchEnginer
        {
            get { return _SearchEnginer; }
            set { _SearchEnginer = value; }
        }

        /// <summary>
        /// Number of worker threads CheckKeywords starts; 0 makes it report an error instead of
        /// dividing work.
        /// </summary>
        private int ThreadNum_ = 5;

        /// <summary>
        /// 线程数量
        /// </summary>
        public int ThreadNum
        {
            get { return ThreadNum_; }
            set { ThreadNum_ = value; }
        }

        /// <summary>
        /// Work items from the latest CheckKeywords call are kept here; worker threads update the
        /// items, and the final filtered list is handed out as KeywordsEventArgs.ModelList.
        /// </summary>
        private List<DataType.Send_Keywords.Model> SearchRules_ = new List<DataType.Send_Keywords.Model>();
        /// <summary>
        /// Running worker threads, named by their index; each thread removes itself at the end, and
        /// the one that leaves the list empty raises OnCompleted.
        /// </summary>
        private List<Thread> ModelList_ = new List<Thread>();

        private string[] _Keywords;

        /// <summary>
        /// 关键词列表
        /// </summary>
        public string[] Keywords
        {
            get { return _Keywords; }
            set { _Keywords = value; }
        }

        /// <summary>
        /// When true, CheckKeywords uses the Keywords array instead of reading keywords from the
        /// page.
        /// </summary>
        private bool _IsAddKeywords = false;

        /// <summary>
        /// 是否添加关键词
        /// </summary>
        public bool IsAddKeywords
        {
            get { return _IsAddKeywords; }
            set { _IsAddKeywords = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">要检测的URL</param>
        /// <param name="searchEnginer">搜索引擎(含查询URL)</param>
        public URLKeywords(string url, NameValueCollection searchEnginer)
            : this(url, searchEnginer, null, false)
       {
       }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">要检测的URL</param>
        /// <param name="searchEnginer">搜索引擎(含查询URL)</param>
        /// <param name="keywords">关键词列表</param>
        /// <param name="isAddKeywords">是否添加关键词</param>
        public URLKeywords(string url, NameValueCollection searchEnginer, string[] keywords, bool isAddKeywords)
        {
            this.Url = url;
            this.SearchEnginer = searchEnginer;
            this.Keywords = keywords;
            this.IsAddKeywords = isAddKeywords;
        }

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public URLKeywords()
        {

        }


        #region 函数

        #region 抓取关键词

        /// <summary>
        /// 抓取URL内的关键词
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="OnlyKeyword">是否仅抓取关键字(true:抓取关键字,false:抓取关键字和标题)</param>
        /// <returns></returns>
        public UrlInfo GetKeywords(string url, bool OnlyKeyword = false)
        {
            // Overwrites the instance Url, so later calls such as CheckKeywords also use this
            // address.
            this.Url = url;
            return GetKeywords(OnlyKeyword);
        }


        /// <summary>
        /// 抓取URL内的关键词
        /// </summary>
        /// <param name="OnlyKeyword">是否仅抓取关键字(true:抓取关键字,false:抓取关键字和标题)</param>
        /// <returns></returns>
        public UrlInfo GetKeywords(bool OnlyKeyword = false)
        {
            UrlInfo info = new UrlInfo();
            // Separators for splitting the title and meta text: ASCII and full-width commas and
            // semicolons, the vertical bar and 丨. For example, "A, B|C" yields "A", "B" and "C"
            // after trimming.
            string devide = ",;，；|丨";
            char[] split = devide.ToCharArray();

            string httpUrl = "";
            if (!this.Url.ToLower().Contains("http://") || !this.Url.ToLower().Contains("https://"))
            {
                // The page is fetched from this derived address, not from Url directly.
                httpUrl = Common.RequestPlus.GetHttpUrl(this.Url);
            }

            // Redirects are followed up to five hops, so a site that forwards to another host is
            // still read.
            HttpClient net = new HttpClient(httpUrl);
            net.MaximumAutomaticRedirections = 5;
            net.AllowAutoRedirect = true;
            try
            {
                string html = net.GetString();
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);

                string[] result = null;

                if (!OnlyKeyword)
                {
                    //抓标题

                    HtmlNode titleNode = doc.DocumentNode.SelectSingleNode("//head/title");
                    // Without a title element the title stays unset and only the meta keywords
                    // contribute.
                    if (titleNode != null)
                    {
                        string txt = titleNode.InnerText;
                        info.Title = txt;

                        // RemoveEmptyEntries drops empty pieces between separators; pieces that
                        // are only spaces are caught by the trimmed check below.
                        result = txt.Split(split, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string r in result)
                        {
                            // Duplicates are found with ArrayList.Contains, an exact,
                            // case-sensitive string match on the trimmed text.
                            if (!info.Keywords.Contains(r.Trim()) && r.Trim() != string.Empty)
                            {
                                info.Keywords.Add(r.Trim());
                            }
                        }
                    }
                }


                //抓关键词

                HtmlNode meta = SiteHelper.GetKeywordsHtmlNode(doc);
                if (meta != null)
                {
                    //抓取meta标签中的内容
                    HtmlAttribute contentAttribute = meta.Attributes["content"];
                    if (contentAttribute != null)
                    {
                        string txt = contentAttribute.Value;
                        // The meta content reuses the same separators, and its pieces are appended
                        // after the title pieces, so title words come first in the list.
                        result = txt.Split(split, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string r in result)
                        {
                            // Exact duplicates and blank entries are skipped here, as in the title
                            // path.
                            if (!info.Keywords.Contains(r.Trim()) && r.Trim() != string.Empty)
                            {
                                info.Keywords.Add(r.Trim());
                            }
                        }
                    }
                }

                //如果没获取到关键词，以URL作为关键词

                if (info.Keywords.Count == 0)
                {
                    // Falls back to the Url itself so a check still has one keyword. This line is
                    // not reached if the fetch throws.
                    info.Keywords.Add(this.Url);
                }
            }
            catch (Exception exp)
            {
                // Failures are logged, not rethrown, so the caller receives whatever was collected
                // before the error, possibly an empty list.
                Common.Logs.Error(exp);
            }

            // Keywords is never null here because the UrlInfo constructor creates the list.
            return info;
        }

        #endregion

        #region 检测关键词

        /// <summary>
        /// 开始检测关键词
        /// </summary>
        public void CheckKeywords()
        {
            UrlInfo info = new UrlInfo();

            if (IsAddKeywords)
            {
                info.Title = BLL.UrlHelper.GetTitle("http://" + this.Url);
                if (this.Keywords != null)
                {
                    info.Keywords.AddRange(this.Keywords);
                }
            }
            else
            {

                // Reads the title and meta keywords; the title pieces are included because
                // OnlyKeyword defaults to false.
                info = GetKeywords();
            }

            ArrayList arlKeywords = new ArrayList();
            arlKeywords = info.Keywords;


            // Raised even when no keywords were found, so a listener can show a count of zero.
            if (OnCheckSiteKeywords != null)
            {
                CheckSiteKeywordsEventArgs args = new CheckSiteKeywordsEventArgs();
                args.KeywordsCount = arlKeywords.Count;
                OnCheckSiteKeywords(this, args);
            }
            // With no keywords nothing else happens here: no threads start and OnCompleted is not
            // raised by this overload.
            if (arlKeywords.Count > 0)
            {
                List<CheckKeywords> arl = new List<CheckKeywords>();
                foreach (string str in arlKeywords)
                {
                    CheckKeywords ck = new CheckKeywords();
                    ck.Keyword = str;
                    arl.Add(ck);
                }

                CheckKeywords(arl);
            }
        }

        /// <summary>
        /// 开始检测关键词
        /// </summary>
        /// <param name="keywordsList">关键词信息列表</param>
        public void CheckKeywords(List<CheckKeywords> keywordsList)
        {
            KeywordsEventArgs keyworkdsArgs = new KeywordsEventArgs();
            SearchRules_ = new List<DataType.Send_Keywords.Model>();

            // Creates one item per engine and keyword in engine-major order. For example, 2
            // engines and 3 keywords give 6 items: engine 0 with keywords 1-3, then engine 1 with
            // keywords 1-3.
            for (int j = 0; j < this.SearchEnginer.Count; j++)
            {
                foreach (CheckKeywords empty in keywordsList)
                {
                    DataType.Send_Keywords.Model model = new DataType.Send_Keywords.Model();
                    model.Keywords = empty.Keyword;
                    // -1 means not yet checked; workers replace it with the found rank or with 0.
                    model.Ranking = -1;
                    model.SearchEngine = this.SearchEnginer[j];
                    // Every item is compared against the root of Url, whatever page Url points to.
                    model.Url = Common.RequestPlus.GetRootUrl(this.Url);
                    model.Title = "";
                    model.UrlPrefix = Common.RequestPlus.GetUrlPrefix(Url);
                    model.IncludeNum = 0;
                    model.KeywordType = empty.KeywordClass;
                    model.PageTitle = empty.PageTitle;
                    model.KeywordID = empty.KeywordID.ToString();
                    SearchRules_.Add(model);
                }
            }

            // This check runs before the division below, so a ThreadNum of 0 never reaches the
            // division.
            if (keywordsList.Count == 0 || this.ThreadNum == 0)
            {
                keyworkdsArgs.IsError = true;
                keyworkdsArgs.Error = "线程为0或关键字个数为0！";

                if (OnCompleted != null)
                {
                    OnCompleted(this, keyworkdsArgs);

                }
            }
            else
            {
                Thread thread = null;
                ArrayList arrayList = new ArrayList(this.ThreadNum);
                // Each thread first gets m consecutive items. For example, 7 items and 3 threads
                // give m = 2: thread 0 takes items 0-1, thread 1 takes 2-3 and thread 2 takes 4-5.
                int m = SearchRules_.Count / this.ThreadNum;
                for (int i = 0; i < this.ThreadNum; i++)
                {
                    List<DataType.Send_Keywords.Model> list = new List<DataType.Send_Keywords.Model>();
                    for (int l = 0; l < m; l++)
                    {
                        int index = i * m + l;
                        list.Add(SearchRules_[index]);
                    }
                    arrayList.Add(list);
                }
                // Gives the remainder to the first threads, taking items from the end of the list.
                // In the 7-item example, item 6 goes to thread 0. With 2 items and 5 threads, m is
                // 0, so thread 0 gets item 1, thread 1 gets item 0 and threads 2-4 get empty
                // lists.
                for (int k = 0; k < SearchRules_.Count - (m * this.ThreadNum); k++)
                {
                    List<DataType.Send_Keywords.Model> list2 = arrayList[k] as List<DataType.Send_Keywords.Model>;
                    int index2 = SearchRules_.Count - k - 1;
                    list2.Add(SearchRules_[index2]);
                }
                for (int k = 0; k < this.ThreadNum; k++)
                {
                    thread = new Thread(new ParameterizedThreadStart(CheckUrlRules));
                    // The name is the thread's index; CheckUrlRules_End uses it to find and remove
                    // the thread from ModelList_.
                    thread.Name = k.ToString();
                    thread.IsBackground = true;
                    ModelList_.Add(thread);
                    // The thread is added to ModelList_ before it starts, so it is in the list
                    // when it later removes itself. Background threads do not keep the process
                    // alive.
                    thread.Start(arrayList[k]);
                }
            }
        }

        /// <summary>
        /// 检测关键字
        /// </summary>
        /// <param name="obj"></param>
        private void CheckUrlRules(object obj)
        {
            List<DataType.Send_Keywords.Model> list = obj as List<DataType.Send_Keywords.Model>;
            // One HTTP client per thread is reused for all of that thread's items by resetting its
            // Url and encoding.
            HttpClient climet = new HttpClient();
            var climetEncoding = climet.DefaultEncoding;

            foreach (DataType.Send_Keywords.Model model in list)
            {
                string searchEngName = "";
                // Finds the engine name by comparing query URL templates; if no value matches, the
                // name stays empty, no parser is chosen and the item ends with rank 0.
                for (int j1 = 0; j1 < SearchEnginer.Count; j1++)
                {
                    if (SearchEnginer[j1] == model.SearchEngine)
                    {
                        searchEngName = SearchEnginer.Keys[j1];
                        break;
                    }
                }

                string keyword = model.Keywords;
                // For Sogou, the keyword is URL-encoded here with Encoding.Default, the system
                // ANSI code page, and that form is put into the template below.
                if (searchEngName == "搜狗")         //搜狗 编码＝ GB2312
                {
                    keyword = HttpUtility.UrlEncode(keyword, Encoding.Default);
                }

                //编码处理 URL ENCODE

                string enKeyword = keyword;

                switch (searchEngName)
                {
                    case "百度": //GB2312

                        enKeyword = HttpUtility.UrlDecode(keyword, Encoding.Default); //GB2312
                        enKeyword = HttpUtility.UrlEncode(keyword, Encoding.Default); //GB2312
                        break;
                    case "谷歌": //utf-8
                        enKeyword = HttpUtility.UrlEncode(keyword); //utf-8
                        break;
                    case "搜狗": //GB2312
                        enKeyword = HttpUtility.UrlEncode(keyword, Encoding.Default); //GB2312
                        break;
                    case "Bing":
                        enKeyword = HttpUtility.UrlEncode(keyword);
                        break;
                    case "搜搜":// 搜搜 GB2312
                        enKeyword = HttpUtility.UrlEncode(keyword, Encoding.Default); //GB2312
                        break;
                    case "有道":
                        enKeyword = HttpUtility.UrlEncode(keyword);
                        break;
                }

                // Google, Sogou and Youdao use this URL: the encoded keyword for Google and Youdao,
                // the pre-encoded one for Sogou. Baidu, Soso and Bing replace it in the switch
                // below.
                string url = model.SearchEngine.Replace("{$KEYWORD}", searchEngName == "搜狗" ? keyword : enKeyword);

                climet.DefaultEncoding = climetEncoding;
                try
                {
                    climet.Url = url;

                    string text1 = "";
                    ISearchEnginer result = null;
                    int num = 0;
                    int count = 0;
                    string str3 = "";
                    string str4 = "";
                    string str5 = "";
                    switch (searchEngName)
                    {
                        case "百度":
                            // Baidu ignores its template; the address is built from
                            // BLL.Baidu.GetBaiduUrl plus an "/s?wd=" query with enKeyword.
                            climet.Url = string.Format("{0}/s?wd={1}", BLL.Baidu.GetBaiduUrl(true), enKeyword);
                            text1 = climet.GetString();
                            result = (ISearchEnginer)new Baidu();
                            break;
                        case "谷歌":
                            text1 = climet.GetString();
                            result = (ISearchEnginer)new Google();
                            break;
                        case "搜狗":
                            text1 = climet.GetString();
                            result = (ISearchEnginer)new Sogou();
                            break;
                        case "搜搜":
                            // Soso and Bing substitute enKeyword into their templates instead of
                            // the value used above.
                            url = model.SearchEngine.Replace("{$KEYWORD}", enKeyword);
                            climet.Url = url;
                            // Soso pages are decoded with the system ANSI code page instead of the
                            // client's usual encoding.
                            climet.DefaultEncoding = Encoding.Default;
                            text1 = climet.GetString();
                            result = (ISearchEnginer)new Soso();
                            break;
                        case "Bing":
                            url = model.SearchEngine.Replace("{$KEYWORD}", enKeyword);
                            climet.Url = url;
                            text1 = climet.GetString();
                            result = (ISearchEnginer)new Bing();
                            break;
                        case "有道":
                            text1 = climet.GetString();
                            result = (ISearchEnginer)new Youdao();
                            break;
                    }

                    // A null parser, for an unknown engine name, leaves num at 0, so the item is
                    // recorded with rank 0.
                    if (result != null)
                    {
                        Model.Client.KeywordRankInfo data = new Model.Client.KeywordRankInfo();
                        string stringUrl = model.Url;
                        // The parser receives the raw page, the site root to look for, and the
                        // keyword class and page title from the CheckKeywords entry.
                        data = result.GetRanking(text1, stringUrl, model.KeywordType, model.PageTitle);
                        // A null result also leaves every value at its default: rank 0, empty
                        // title, link and prefix.
                        if (data != null)
                        {
                            num = data.Rank;
                            str3 = data.KeywordTitle;
                            str4 = data.LinkUrl;
                            count = data.IncludeNum;
                            str5 = Common.RequestPlus.GetUrlPrefix(data.RelateUrl);
                        }
                    }
                    // These assignments overwrite the UrlPrefix set in CheckKeywords with the
                    // prefix of the matched result's RelateUrl.
                    model.Title = str3;
                    model.IncludeNum = count;
                    model.Ranking = num;
                    model.LinkUrl = str4;
                    model.UrlPrefix = str5;
                }
                catch (Exception)
                {  
                    // Any request or parse failure is recorded as rank 0. The item is still
                    // reported through OnProgress and stays in SearchRules_.
                    model.Ranking = 0;
                }
                // The model object itself is passed, not a copy, so its fields can change
                // afterwards, including SearchEngine in CheckUrlRules_End.
                ProgressEventArgs progressArgs = new ProgressEventArgs();
                progressArgs.Keyword = model;
                if (OnProgress != null)
                {
                    OnProgress(this, progressArgs);
                }
            }
            try
            {
                // Runs once per thread after its whole list, including a thread that had an empty
                // list. Errors from the completion step and its event handlers are logged here.
                CheckUrlRules_End(Thread.CurrentThread.Name);
            }
            catch (Exception e)
            {  
                Common.Logs.Error(e);
            }

        }

        /// <summary>
        /// 所有关键词查询分析完成后的处理
        /// </summary>
        /// <param name="obj"></param>
        private void CheckUrlRules_End(string obj)
        {
            // ModelList_ serves as the lock so that only one finishing thread at a time updates
            // the list and tests whether it is empty.
            Monitor.Enter(ModelList_);
            List<Thread> list = new List<Thread>();
            int count = ModelList_.Count;
            // Null entries are collected and removed before the name lookup below reads
            // thread2.Name.
            for (int i = 0; i < count; i++)
            {
                Thread thread = ModelList_[i];
                if (thread == null)
                {
                    list.Add(thread);
                }
            }

            foreach (Thread thread2 in list)
            {
                ModelList_.Remove(thread2);
            }

            // Removes only the first thread whose name matches the finishing thread's index.
            count = ModelList_.Count;
            for (int j = 0; j < count; j++)
            {
                Thread thread2 = ModelList_[j];
                if (thread2.Name == obj)
                {
                    ModelList_.Remove(thread2);
                    break;
                }
            }

            // Only the call that leaves the list empty builds the final result and raises
            // OnCompleted.
            if (ModelList_.Count == 0)
            {
                KeywordsEventArgs e = new KeywordsEventArgs();
                e.IsError = false;

                ArrayList alRemove = new ArrayList();

                foreach (DataType.Send_Keywords.Model m in SearchRules_)
                {
                    // Removal is deferred to alRemove because SearchRules_ cannot be changed while
                    // the foreach is enumerating it.
                    if (m.Ranking <= 0 && (!_IsHaveRankZero)) //仅取有排名的搜索词
                    {
                        alRemove.Add(m);
                        continue;
                    }
                    // Replaces the query URL template in SearchEngine with the engine's display
                    // name, so listeners receive names such as "百度".
                    for (int j = 0; j < SearchEnginer.Count; j++)
                    {
                        if (SearchEnginer[j] == m.SearchEngine)
                        {
                            m.SearchEngine = this.SearchEnginer.Keys[j];
                            break;
                        }
                    }
                }

                foreach (DataType.Send_Keywords.Model m in alRemove)
                {
                    SearchRules_.Remove(m);
                }

                // Listeners get the SearchRules_ list itself, not a copy.
                e.ModelList = SearchRules_;
                if (OnCompleted != null)
                {
                    OnCompleted(this, e);
                }
            }
            Monitor.Exit(ModelList_);
        }


        /// <summary>
        /// 释放类
        /// </summary>
        public void Dispose()
        {
            // Aborts every thread still listed in ModelList_; threads that already finished have
            // removed themselves.
            Thread[] threads;
            lock (ModelList_)
            {
                threads = ModelList_.ToArray();
            }
            foreach (Thread thread in threads)
            {
                thread.Abort();
            }
        }
        #endregion

        #endregion

        #region URL信息类

        /// <summary>
        /// Result of reading a page: its title text and the keywords, in the order found.
        /// </summary>
        public class UrlInfo
        {
            private ArrayList _Keywords = null;

            /// <summary>
            /// 关键词列表
            /// </summary>
            public ArrayList Keywords
            {
                get { return _Keywords; }
                set { _Keywords = value; }
            }

            private string _Title;

            /// <summary>
            /// 标题
            /// </summary>
            public string Title
            {
                get { return _Title; }
                set { _Title = value; }
            }


            /// <summary>
            /// The list is created here so callers can Add to Keywords without checking for null.
            /// </summary>
            public UrlInfo()
            {
                this._Keywords = new ArrayList();
            }
        }

        #endregion

        #region 委托和事件函数定义

        #region 按关键字检测

        /// <summary>
        /// 按关键字检测过程事件
        /// </summary>
        public delegate void Completed(object sender, KeywordsEventArgs e);

        /// <summary>
        /// Passed to OnCompleted: IsError with a message when there was nothing to check, or the
        /// filtered result list on success.
        /// </summary>
        public class KeywordsEventArgs : EventArgs
        {
            private bool _IsError = false;

            /// <summary>
            /// 是否有错误
            /// </summary>
            public bool IsError
            {
                get { return _IsError; }
                set { _IsError = value; }
            }

            private string _Error = "";

            /// <summary>
            /// 错误详情
            /// </summary>
            public string Error
            {
                get { return _Error; }
                set { _Error = value; }
            }

            /// <summary>
            /// Starts as an empty list, so the error case still hands listeners a non-null
            /// ModelList.
            /// </summary>
            private List<DataType.Send_Keywords.Model> _ModelList = new List<DataType.Send_Keywords.Model>();

            /// <summary>
            /// 关键词信息
            /// </summary>
            public List<DataType.Send_Keywords.Model> ModelList
            {
                get { return _ModelList; }
                set { _ModelList = value; }
            }


        }

        #endregion

        #region 检测过程事件

        /// <summary>
        /// 检测过程事件
        /// </summary>
        public delegate void Progress(object sender, ProgressEventArgs e);

        /// <summary>
        /// Passed to OnProgress once per checked item, after its rank and details have been filled
        /// in.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {

            /// <summary>
            /// Replaced by the actual item before the event is raised.
            /// </summary>
            private DataType.Send_Keywords.Model _Keyword = new DataType.Send_Keywords.Model();

            public DataType.Send_Keywords.Model Keyword
            {
                get { return _Keyword; }
                set { _Keyword = value; }
            }
        }
        #endregion

        #region 获取关键字事件

        /// <summary>
        /// 读取网站关键词时触发
        /// </summary>
        public delegate void CheckSiteKeywordsDelegate(object sender, CheckSiteKeywordsEventArgs e);

        /// <summary>
        /// Passed to OnCheckSiteKeywords with the number of keywords about to be checked, before
        /// any thread starts.
        /// </summary>
        public class CheckSiteKeywordsEventArgs : EventArgs
        {
            private int _KeywordsCount;

            /// <summary>
            /// 关键词个数
            /// </summary>
            public int KeywordsCount
            {
                get { return _KeywordsCount; }
                set { _KeywordsCount = value; }
            }
        }

        #endregion

        #endregion
    }
}
