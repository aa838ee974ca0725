/*
 * Stand-in for the outside web, not a real host: the data every stand-in answer is computed from.
 * The web part is a handful of sites with their pages (data.json, embedded); the search engines
 * search these pages, and the SEO sites derive their figures from them: a site's backlinks are
 * the pages of other sites that link to it, its Baidu weight and Alexa rank follow its daily
 * visitors (DailyIp). The vendor part keeps what the client sends: users (each a BaseConfigInfo,
 * made from Config when they register, whose role and IsSEO the data file may set; points, balance
 * and level are bought, so a user has those of a new one, changed only by the jobs of this run),
 * keywords, messages, orders and bug reports.
 * With STANDIN_DATA set, the lists in that JSON file (same shape as data.json) replace the
 * defaults, and the state is written back to it after each change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Model;
using Model.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class PageData
    {
        public string Url { get; set; }
        public string Title { get; set; }
        public string Keywords { get; set; }
        public string Description { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// 快照中的标题（页面改版前），为空时同 Title
        /// </summary>
        public string CacheTitle { get; set; }
        /// <summary>
        /// 百度收录、快照至今的天数
        /// </summary>
        public int Days { get; set; }
        public List<string> Links { get; set; } = new List<string>();
        /// <summary>
        /// 图片的 alt 文字，空串为无 alt
        /// </summary>
        public List<string> Images { get; set; } = new List<string>();

        [JsonIgnore]
        public SiteData Site { get; set; }

        [JsonIgnore]
        public string Host
        {
            get { return RequestPlus.GetDryUrl(Url); }
        }

        [JsonIgnore]
        public DateTime Date
        {
            get { return DateTime.Today.AddDays(-Days); }
        }
    }

    public class SiteData
    {
        public string Domain { get; set; }
        public string Ip { get; set; }
        public string Location { get; set; }
        public int DailyIp { get; set; }
        /// <summary>
        /// 网站应答所需毫秒数
        /// </summary>
        public int Delay { get; set; }
        public string Registrar { get; set; }
        public string Owner { get; set; }
        public string Email { get; set; }
        public DateTime Created { get; set; }
        public DateTime Expires { get; set; }
        public List<string> Dns { get; set; } = new List<string>();
        /// <summary>
        /// 安全检测的风险项：loudong, guama, xujia, cuangai, pangzhu, google
        /// </summary>
        public List<string> Risks { get; set; } = new List<string>();
        public bool Sitemap { get; set; }
        public List<PageData> Pages { get; set; } = new List<PageData>();
    }

    public class WordData
    {
        public string Word { get; set; }
        public int Hot { get; set; }
    }

    public class KeywordData : DataType.Get_Keywords.Model
    {
        public string UserName { get; set; }
        public string SearchEngine { get; set; }
    }

    public class MessageData
    {
        public string UserName { get; set; }
        public string Title { get; set; }
        public bool IsRead { get; set; }
    }

    public class NoticeData
    {
        public DateTime Dates { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public class UpdateFileData
    {
        public string File { get; set; }
        public string Revision { get; set; }
        public string Code { get; set; }
    }

    public class Store
    {
        public List<SiteData> Sites { get; set; } = new List<SiteData>();
        public List<WordData> Words { get; set; } = new List<WordData>();
        public List<NoticeData> Notices { get; set; } = new List<NoticeData>();
        public List<UpdateFileData> Updates { get; set; } = new List<UpdateFileData>();
        /// <summary>
        /// 代理商网站给新用户的客户端设置（软件名、界面、链接、积分单价等）
        /// </summary>
        public BaseConfigInfo Config { get; set; } = new BaseConfigInfo();
        public List<BaseConfigInfo> Users { get; set; } = new List<BaseConfigInfo>();
        public List<KeywordData> Keywords { get; set; } = new List<KeywordData>();
        public List<MessageData> Messages { get; set; } = new List<MessageData>();
        public List<IncludeUrlInfo> Includes { get; set; } = new List<IncludeUrlInfo>();
        public List<KeyDelegate> Delegates { get; set; } = new List<KeyDelegate>();
        public List<KeyDelegateRecord> DelegateRecords { get; set; } = new List<KeyDelegateRecord>();
        public List<NoRankKeyWord> NoRankKeyWords { get; set; } = new List<NoRankKeyWord>();
        public List<LinkInfoExchange> LinkExchanges { get; set; } = new List<LinkInfoExchange>();
        public List<OprBugsInfo> Bugs { get; set; } = new List<OprBugsInfo>();

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };
        private string file;

        public static Store Load(string file)
        {
            Store store;
            using (Stream stream = typeof(Store).Assembly.GetManifestResourceStream("StandIn.data.json"))
            using (StreamReader reader = new StreamReader(stream))
                store = JsonConvert.DeserializeObject<Store>(reader.ReadToEnd(), Settings);
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                string json = File.ReadAllText(file);
                JsonConvert.PopulateObject(json, store, Settings);
                // a user in the file starts from the settings a new user gets (Config), the reseller site and
                // the free edition, as at registration, and keeps a new user's points, balance and level:
                // they are bought, the file gives none
                JArray users = JObject.Parse(json)["Users"] as JArray;
                if (users != null)
                    store.Users = users.Select(u =>
                    {
                        BaseConfigInfo user = JsonConvert.DeserializeObject<BaseConfigInfo>(JsonConvert.SerializeObject(store.Config));
                        JsonConvert.PopulateObject(u.ToString(), user, Settings);
                        user.UserInfo.SiteUrl = user.UserInfo.SiteUrl ?? VendorApi.AgentSite;
                        user.IsFree = true;
                        user.ClientType = ClientType.免费版;
                        user.UserInfo.Score = 0;
                        user.UserInfo.Money = 0;
                        user.UserInfo.UserLevel = UserLevel.免费用户;
                        return user;
                    }).ToList();
            }
            store.file = file;
            foreach (SiteData site in store.Sites)
                foreach (PageData page in site.Pages)
                    page.Site = site;
            return store;
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(file))
                return;
            // written beside it, then renamed over it: a reader sees the old state or the new, whole
            string temp = file + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(file)) File.Replace(temp, file, null); else File.Move(temp, file);
        }

        [JsonIgnore]
        public IEnumerable<PageData> Pages
        {
            get { return Sites.SelectMany(s => s.Pages); }
        }

        /// <summary>
        /// 网址、主机名或域名所属的网站，不是本站所有时为 null
        /// </summary>
        public SiteData SiteOf(string url)
        {
            string host = RequestPlus.GetDryUrl(url);
            return Sites.FirstOrDefault(s => host == s.Domain || host.EndsWith("." + s.Domain));
        }

        public PageData PageOf(string url)
        {
            string host = RequestPlus.GetDryUrl(url), path = PathOf(url);
            return Pages.FirstOrDefault(p => (p.Host == host || p.Host == "www." + host) && PathOf(p.Url) == path);
        }

        private static string PathOf(string url)
        {
            string rest = url.Substring(url.IndexOf("://") < 0 ? 0 : url.IndexOf("://") + 3);
            int slash = rest.IndexOf('/');
            return slash < 0 ? "/" : rest.Substring(slash).Split('?', '#')[0];
        }

        /// <summary>
        /// 搜索：site:域名 为该站的页面，link:域名 为链向该站的其他网站页面，
        /// 其余按词在网址、标题、关键词、描述与正文中出现的次数排序（每个词都须出现）
        /// </summary>
        public List<PageData> Search(string query)
        {
            string q = (query ?? "").Trim().ToLower();
            if (q.StartsWith("site:"))
            {
                string host = RequestPlus.GetDryUrl(q.Substring(5).Trim());
                return Pages.Where(p => host.Length > 0 && (p.Host == host || p.Host.EndsWith("." + host))).ToList();
            }
            if (q.StartsWith("link:"))
                return Backlinks(q.Substring(5).Trim());
            string[] terms = q.Split(new[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries);
            return Pages.Select(p => new { Page = p, Score = Score(p, terms) })
                .Where(x => x.Score > 0).OrderByDescending(x => x.Score).Select(x => x.Page).ToList();
        }

        private static int Score(PageData page, string[] terms)
        {
            int total = 0;
            foreach (string term in terms)
            {
                int score = (page.Url.ToLower().Contains(term) ? 10 : 0) + 3 * Count(page.Title, term)
                    + 2 * Count(page.Keywords, term) + Count(page.Description, term) + Count(page.Text, term);
                if (score == 0) return 0;
                total += score;
            }
            return total;
        }

        private static int Count(string text, string term)
        {
            text = (text ?? "").ToLower();
            int count = 0;
            for (int i = text.IndexOf(term); i >= 0; i = text.IndexOf(term, i + term.Length))
                count++;
            return count;
        }

        /// <summary>
        /// 其他网站中链向该域名（按根域名）的页面
        /// </summary>
        public List<PageData> Backlinks(string url)
        {
            string root = RequestPlus.GetRootUrl(url);
            return Pages.Where(p => root.Length > 0 && RequestPlus.GetRootUrl(p.Url) != root
                && p.Links.Any(l => RequestPlus.GetRootUrl(l) == root)).ToList();
        }

        /// <summary>
        /// 百度权重：日均 IP 过 100、500、2000、5000、1万、5万、10万、50万、100万 各加一
        /// </summary>
        public static int Weight(SiteData site)
        {
            int[] steps = { 100, 500, 2000, 5000, 10000, 50000, 100000, 500000, 1000000 };
            return site == null ? 0 : steps.Count(s => site.DailyIp >= s);
        }

        /// <summary>
        /// PR：链向该站的网站数，最多 10
        /// </summary>
        public int Pr(SiteData site)
        {
            return site == null ? 0 : Math.Min(10, Backlinks(site.Domain).Select(p => p.Site).Distinct().Count());
        }

        public static int AlexaRank(SiteData site)
        {
            return site == null || site.DailyIp <= 0 ? 0 : 100000000 / site.DailyIp;
        }

        public BaseConfigInfo User(string userName)
        {
            return Users.FirstOrDefault(u => string.Equals(u.UserInfo.Username, userName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
