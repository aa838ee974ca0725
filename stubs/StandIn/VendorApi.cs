/*
 * Stand-in for the vendor's servers, not the real ones: the client API (api.example.com, also at
 * the stand-in's own address), the reseller web site (agent.example.com) and the update and notice
 * files (www.softhost.example). /client.ashx and /bug.ashx take the form fields action (the
 * IOAction name) and data (Common.Security-encrypted JSON of the DataType Send object) and answer
 * with the encrypted JSON of its Get object; /new.ashx takes plain JSON and answers a ResultData;
 * /Tops/List hands out the keywords in optimisation for the client to rank, /Tops/AddRecord takes
 * their ranks.
 * Sign-in is plain: user name and password as registered. It keeps users, sites, keywords, ranks,
 * messages, orders and bug reports in the Store. Points are spent from the balance a user holds;
 * an agent recharge moves the sender's own points or balance to another user; every payment
 * (recharge, delegation, renewal, ranking recovery, super indexing) answers unpaid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using Common;
using DataType;
using Model;
using Model.Client;
using Newtonsoft.Json;

namespace StandIn
{
    public class VendorApi
    {
        public const string AgentSite = "agent.example.com";
        private const string Unpaid = "余额不足，请先充值";
        private readonly Store store;

        public VendorApi(Store store)
        {
            this.store = store;
        }

        public void Register(Dictionary<string, Func<Request, Response>> hosts)
        {
            hosts["api.example.com"] = hosts["127.0.0.1"] = hosts["localhost"] = Api;
            hosts[AgentSite] = Agent;
            hosts["www.softhost.example"] = SoftHost;
        }

        private Response Api(Request request)
        {
            object reply;
            switch (request.Path.ToLower())
            {
                case "/client.ashx":
                case "/bug.ashx":
                    lock (store)
                    {
                        reply = Handle(request.Form["action"] ?? "", Security.DecryptString(request.Form["data"] ?? ""));
                        store.Save();
                    }
                    return new Response(Security.EncryptString(JsonConvert.SerializeObject(reply)), "text/plain; charset=utf-8");
                case "/new.ashx":
                    lock (store)
                    {
                        LinkInfoExchange link = JsonConvert.DeserializeObject<LinkInfoExchange>(request.Form["data"] ?? "null");
                        if (link == null)
                            reply = new ResultData<List<LinkInfoExchange>> { Data = store.LinkExchanges };
                        else
                        {
                            link.Id = Guid.NewGuid();
                            link.CreateTime = link.UpdateTime = DateTime.Now;
                            store.LinkExchanges.Add(link);
                            store.Save();
                            reply = new ResultData<string> { Data = "添加成功" };
                        }
                    }
                    return new Response(JsonConvert.SerializeObject(reply), "application/json; charset=utf-8");
                case "/tops/list":
                    // 正在优化的关键词，交给客户端查排名；Id 为其在关键词表中的序号
                    lock (store)
                        reply = store.Keywords.Select((k, i) => new Top3 { Id = i + 1, KeyWord = k.Keyword, Url = k.FullUrl, Rank = k.CurrentRanking, UpdateTime = DateTime.Now,
                            Title = k.KeywordClass == KeywordType.独立关键词 ? k.PageTitle : null }).Where((t, i) => store.Keywords[i].IsOptimization && !store.Keywords[i].IsDel).ToList();
                    return new Response(JsonConvert.SerializeObject(reply), "application/json; charset=utf-8");
                case "/tops/addrecord":
                    lock (store)
                    {
                        int id = IntPlus.Parse(request.Form["Top3Id"]);
                        if (id < 1 || id > store.Keywords.Count)
                            return new Response(JsonConvert.SerializeObject("关键词不存在"), "application/json; charset=utf-8");
                        store.Keywords[id - 1].CurrentRanking = IntPlus.Parse(request.Form["Rank"]);
                        store.Save();
                    }
                    return new Response(JsonConvert.SerializeObject("ok"), "application/json; charset=utf-8");
                case "/delegate/keyword.ashx":
                case "/delegate/keyids.ashx":
                    lock (store)
                        return DelegateQuote(request);
                default:
                    return Response.NotFound();
            }
        }

        /// <summary>
        /// 外包平台：keyids 为各词的编号（"id": n，词表中的序号，不在词表为 0）；keyword 为词（或编号）对网站的报价：
        /// 单价为指数/1000（至少 1），排名为该站页面在搜索结果中的名次（无为 0），已有托管时为“已经投放！”
        /// </summary>
        private Response DelegateQuote(Request request)
        {
            if (request.Path.ToLower().EndsWith("keyids.ashx"))
                return new Response("[" + string.Join(", ", (request["keys"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(k => "{\"id\": " + (store.Words.FindIndex(w => w.Word == k.Trim().ToLower()) + 1) + "}")) + "]", "application/json; charset=utf-8");
            int id = IntPlus.Parse(request["id"]);
            string word = (id > 0 && id <= store.Words.Count ? store.Words[id - 1].Word : request["word"] ?? "").Trim().ToLower();
            string host = RequestPlus.GetDryUrl(request["url"]);
            WordData data = store.Words.FirstOrDefault(w => w.Word == word);
            List<PageData> found = store.Search(word);
            int rank = found.FindIndex(p => host.Length > 0 && p.Host == host) + 1;
            bool taken = store.Delegates.Any(d => d.Keyword == word && RequestPlus.GetDryUrl(d.Url) == host);
            return new Response(JsonConvert.SerializeObject(new DelegateKeyWord
            {
                Id = store.Words.IndexOf(data) + 1, Word = word, Price = Math.Max(1, (data == null ? 0 : data.Hot) / 1000.0).ToString(System.Globalization.CultureInfo.InvariantCulture),
                Pm = rank.ToString(), Level = (rank + 9) / 10, State = taken ? "已经投放！" : "可投放", StateTitle = rank > 0 ? "第" + rank + "名" : "无排名",
                RealUrl = rank > 0 ? found[rank - 1].Url : "", Ip = rank > 0 ? found[rank - 1].Site.Ip : "", Standard = "首页"
            }), "application/json; charset=utf-8");
        }

        private static T Read<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 应答对象：各成败标志（IsError 相反）与 Error/Message/Info 文字、Result 按结果填写
        /// （成功时文字在 Info，也在 Error：客户端有的界面成功后显示 Error）
        /// </summary>
        private static T Reply<T>(bool ok, string message = "") where T : new()
        {
            T reply = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                if (property.PropertyType == typeof(bool))
                    property.SetValue(reply, property.Name == "IsError" ? !ok : ok, null);
                else if (property.PropertyType == typeof(string) && new[] { "Error", "Message", "Info" }.Contains(property.Name))
                    property.SetValue(reply, message, null);
                else if (property.PropertyType == typeof(ResultInfo))
                    property.SetValue(reply, new ResultInfo { IsSuccess = ok, Error = message, Info = ok ? message : "" }, null);
            }
            return reply;
        }

        private static T SignedIn<T>(bool ok) where T : new()
        {
            return Reply<T>(ok, ok ? "" : BadSignIn);
        }

        private BaseConfigInfo SignIn(string userName, string password)
        {
            BaseConfigInfo user = store.User(userName);
            // 密码为注册时的原文，或其 MD5（登录窗体发送的形式）
            return user != null && (user.UserInfo.Password == password || Security.Md5(user.UserInfo.Password ?? "") == password) ? user : null;
        }

        private const string BadSignIn = "用户名或密码错误";

        private object Handle(string action, string json)
        {
            IOAction io;
            if (!Enum.TryParse(action, out io))
                return Reply<Send_IncludeUrl.Get>(false, "未知操作：" + action);
            switch (io)
            {
                case IOAction.send_reg:
                    return Register(Read<Send_Reg.Send>(json));
                case IOAction.send_hadreg:
                    {
                        Send_Reg.Send send = Read<Send_Reg.Send>(json);
                        BaseConfigInfo user = SignIn(send.UserName, send.PassWord);
                        if (user == null) return Reply<Send_Reg.Get>(false, BadSignIn);
                        if (!string.IsNullOrEmpty(send.NewPassWord)) user.UserInfo.Password = send.NewPassWord;
                        return Reply<Send_Reg.Get>(true);
                    }
                case IOAction.send_login:
                    {
                        Send_Login.Send send = Read<Send_Login.Send>(json);
                        BaseConfigInfo user = SignIn(send.UserName, send.Password);
                        if (user == null) return new Send_Login.Get { Error = BadSignIn };
                        Refresh(user);
                        return new Send_Login.Get { Islogin = true, IsInfo = true, BaseConfig = user, UrlList = user.UrlList };
                    }
                case IOAction.Send_UpdateUserInfo:
                    {
                        Send_UpdateUserInfo.Send send = Read<Send_UpdateUserInfo.Send>(json);
                        return SignedIn<Send_UpdateUserInfo.Get>(SignIn(send.UserName, send.Password) != null);
                    }
                case IOAction.send_site:
                    return AddSite(Read<Send_Site.Send>(json));
                case IOAction.send_delurl:
                    {
                        Send_DelUrl.Send send = Read<Send_DelUrl.Send>(json);
                        BaseConfigInfo user = SignIn(send.UserName, send.Password);
                        if (user == null) return Reply<Send_DelUrl.Get>(false, BadSignIn);
                        int removed = user.UrlList.RemoveAll(u => RequestPlus.GetRootUrl(u.Url) == RequestPlus.GetRootUrl(send.Url));
                        return Reply<Send_DelUrl.Get>(removed > 0, removed > 0 ? "删除成功" : "网址不存在");
                    }
                case IOAction.send_bindurl:
                    {
                        Send_BindUrl.Send send = Read<Send_BindUrl.Send>(json);
                        BaseConfigInfo user = SignIn(send.UserName, send.Password);
                        UrlInfo url = user == null ? null : user.UrlList.FirstOrDefault(u => u.UrlID == send.Id.ToString() || u.Url == send.Url);
                        if (url == null) return Reply<Send_BindUrl.Get>(false, user == null ? BadSignIn : "网址不存在");
                        url.IsBind = true;
                        url.UrlType = Common.SiteType.独立网站;
                        return Reply<Send_BindUrl.Get>(true);
                    }
                case IOAction.send_urlrate:
                    {
                        Send_UrlRate.Send send = Read<Send_UrlRate.Send>(json);
                        return SignedIn<Send_UrlRate.Get>(SignIn(send.UserName, send.Password) != null);
                    }
                case IOAction.get_UrlList:
                    {
                        BaseConfigInfo user = store.User(Read<Get_UrlList.Send>(json).UserName);
                        if (user == null) return Reply<Get_UrlList.Get>(false, "用户不存在");
                        Refresh(user);
                        Get_UrlList.Get get = Reply<Get_UrlList.Get>(true);
                        get.List = user.UrlList;
                        return get;
                    }
                case IOAction.send_keywords:
                    return AddKeywords(Read<Send_Keywords.Send>(json));
                case IOAction.send_keywords_rank_update:
                    {
                        Send_KeywordUpdateRank.Send send = Read<Send_KeywordUpdateRank.Send>(json);
                        BaseConfigInfo user = SignIn(send.UserName, send.Password);
                        KeywordData keyword = user == null ? null : Keywords(user).FirstOrDefault(k => k.KeywordID == send.Keyword.KeyId);
                        if (keyword == null) return Reply<Send_KeywordUpdateRank.Get>(false, user == null ? BadSignIn : "关键词不存在");
                        keyword.CurrentRanking = send.Keyword.Rank;
                        return Reply<Send_KeywordUpdateRank.Get>(true);
                    }
                case IOAction.get_keywords:
                    return GetKeywords(Read<Get_Keywords.Send>(json));
                case IOAction.send_updatekeywords:
                    return UpdateKeywords(Read<Send_UpdateKeywords.Send>(json));
                case IOAction.get_messageList:
                    {
                        Get_Message.Send send = Read<Get_Message.Send>(json);
                        Get_Message.Get get = new Get_Message.Get();
                        if (SignIn(send.UserName, send.Password) == null) return get;
                        List<MessageData> messages = store.Messages.Where(m => m.UserName == send.UserName).ToList();
                        get.List = messages.Select(m => new Get_Message.Model { Title = m.Title }).ToList();
                        get.NoReadCount = messages.Count(m => !m.IsRead);
                        messages.ForEach(m => m.IsRead = true);
                        return get;
                    }
                case IOAction.send_includeurl:
                    return AddInclude(Read<Send_IncludeUrl.Send>(json));
                case IOAction.get_includeurl:
                    {
                        Get_IncludeUrl.Send send = Read<Get_IncludeUrl.Send>(json);
                        return new Get_IncludeUrl.Get { List = store.Includes.Where(i => SignIn(send.UserName, send.Password) != null && i.UserName == send.UserName && i.IncludeType == (int)send.IncludeType).ToList() };
                    }
                case IOAction.send_includecheck:
                    {
                        Send_IncludeCheck.Send send = Read<Send_IncludeCheck.Send>(json);
                        IncludeUrlInfo include = store.Includes.FirstOrDefault(i => i.id == send.UrlID && i.UserName == send.UserName);
                        if (include == null || SignIn(send.UserName, send.Password) == null) return Reply<Send_IncludeCheck.Get>(false, "记录不存在");
                        PageData page = store.PageOf(include.Url);
                        include.CheckTime = DateTime.Now;
                        include.Status = page == null ? "重新提交" : "已收录";
                        include.ShotTime = page == null ? (DateTime?)null : page.Date;
                        return Reply<Send_IncludeCheck.Get>(true, include.Status);
                    }
                case IOAction.send_linkrevisit:
                    {
                        Send_LinkRevisit.Send send = Read<Send_LinkRevisit.Send>(json);
                        if (SignIn(send.UserName, send.Password) == null) return Reply<Send_LinkRevisit.Get>(false, BadSignIn);
                        if (send.Action == 1)
                            return Reply<Send_LinkRevisit.Get>(store.Includes.RemoveAll(i => i.id == send.DelID && i.UserName == send.UserName) > 0, "记录不存在");
                        foreach (IncludeUrlInfo url in send.Urls ?? new List<IncludeUrlInfo>())
                        {
                            url.id = Guid.NewGuid();
                            url.UserName = send.UserName;
                            url.IncludeType = (int)IncludeType.反链回访;
                            url.StartTime = DateTime.Now;
                            store.Includes.Add(url);
                        }
                        return Reply<Send_LinkRevisit.Get>(true);
                    }
                case IOAction.get_linkrevisit:
                    {
                        Get_LinkRevisit.Send send = Read<Get_LinkRevisit.Send>(json);
                        Get_LinkRevisit.Get get = SignedIn<Get_LinkRevisit.Get>(SignIn(send.UserName, send.Password) != null);
                        if (get.Result.IsSuccess)
                            get.Urls = store.Includes.Where(i => i.UserName == send.UserName && i.IncludeType == (int)IncludeType.反链回访 && (string.IsNullOrEmpty(send.Url) || (i.Url ?? "").Contains(send.Url))).ToList();
                        return get;
                    }
                case IOAction.get_delegateseo:
                    {
                        Get_DelegateSeo.Send send = Read<Get_DelegateSeo.Send>(json);
                        Get_DelegateSeo.Get get = SignedIn<Get_DelegateSeo.Get>(SignIn(send.UserName, send.Password) != null);
                        get.List = store.Delegates.Where(d => get.Status && d.UserName == send.UserName && d.Status == send.KeyStatus).ToList();
                        return get;
                    }
                case IOAction.send_updatedelegatekey:
                    {
                        send_KeyDelegateRecord.Send send = Read<send_KeyDelegateRecord.Send>(json);
                        KeyDelegate key = store.Delegates.FirstOrDefault(d => d.Id == send.KeyId && d.UserName == send.UserName);
                        if (key == null || SignIn(send.UserName, send.Password) == null) return Reply<send_KeyDelegateRecord.Get>(false, "关键词不存在");
                        key.Rank = send.Rank;
                        store.DelegateRecords.Add(new KeyDelegateRecord { KeyId = send.KeyId, DayTime = send.DayTime, Rank = send.Rank });
                        return Reply<send_KeyDelegateRecord.Get>(true);
                    }
                case IOAction.get_keydelegaterecord:
                    {
                        Get_KeyDelegateRecord.Send send = Read<Get_KeyDelegateRecord.Send>(json);
                        Get_KeyDelegateRecord.Get get = SignedIn<Get_KeyDelegateRecord.Get>(SignIn(send.UserName, send.Password) != null);
                        get.List = store.DelegateRecords.Where(r => get.Status && r.KeyId == send.KeyId).ToList();
                        return get;
                    }
                case IOAction.get_norankkeyword:
                    {
                        Get_NoRankKeyWord.Send send = Read<Get_NoRankKeyWord.Send>(json);
                        Get_NoRankKeyWord.Get get = SignedIn<Get_NoRankKeyWord.Get>(SignIn(send.UserName, send.Password) != null);
                        get.List = store.NoRankKeyWords.Where(k => get.Status && k.UserName == send.UserName).ToList();
                        return get;
                    }
                case IOAction.send_delegateseo:
                    return Reply<Send_DelegateSeo.Get>(false, Unpaid);
                case IOAction.send_renewalkeydelegate:
                    return Reply<Send_RenewalKeyDelegate.Get>(false, Unpaid);
                case IOAction.send_addenddaykeydelegate:
                    return Reply<Send_AddEndDayKeyDelegate.Get>(false, Unpaid);
                case IOAction.send_norankkeyword:
                    return Reply<Send_NoRankKeyWord.Get>(false, Unpaid);
                case IOAction.send_AgentRecharge:
                    return AgentRecharge(Read<Send_AgentRecharge.Send>(json));
                case IOAction.send_bug:
                    store.Bugs.Add(Read<Send_Bug.Send>(json).BugInfo);
                    return Reply<Send_Bug.Get>(true);
                default:
                    return Reply<Send_IncludeUrl.Get>(false, "未知操作：" + action);
            }
        }

        private object Register(Send_Reg.Send send)
        {
            if (string.IsNullOrEmpty(send.UserName) || string.IsNullOrEmpty(send.PassWord))
                return Reply<Send_Reg.Get>(false, "用户名和密码不能为空");
            if (store.User(send.UserName) != null)
                return Reply<Send_Reg.Get>(false, "用户名已存在");
            // 新用户取代理商网站的客户端设置（Config），免费版，积分与余额为 0
            BaseConfigInfo user = JsonConvert.DeserializeObject<BaseConfigInfo>(JsonConvert.SerializeObject(store.Config));
            user.UserInfo = new UserInfo { Username = send.UserName, Password = send.PassWord, SiteUrl = AgentSite, SiteID = send.SiteID };
            user.IsFree = true;
            user.ClientType = ClientType.免费版;
            store.Users.Add(user);
            store.Messages.Add(new MessageData { UserName = send.UserName, Title = "欢迎注册，" + send.UserName });
            return Reply<Send_Reg.Get>(true);
        }

        /// <summary>
        /// 网址的收录数与关键词数按当前数据重算
        /// </summary>
        private void Refresh(BaseConfigInfo user)
        {
            foreach (UrlInfo url in user.UrlList)
            {
                url.BaiduCount = url.HaosouCount = url.SogouCount = store.Search("site:" + RequestPlus.GetRootUrl(url.Url)).Count;
                url.KeywordsCount = Keywords(user).Count(k => RequestPlus.GetRootUrl(k.FullUrl) == RequestPlus.GetRootUrl(url.Url));
            }
        }

        private object AddSite(Send_Site.Send send)
        {
            BaseConfigInfo user = SignIn(send.UserName, send.PassWord);
            if (user == null) return Reply<Send_Site.Get>(false, BadSignIn);
            if (!RequestPlus.IsUrl(send.Url)) return Reply<Send_Site.Get>(false, "网址格式不正确");
            // 已有的网址为编辑（客户端的编辑也发 send_site）；新网址未绑定，为无规则站点
            UrlInfo url = user.UrlList.FirstOrDefault(u => RequestPlus.GetRootUrl(u.Url) == RequestPlus.GetRootUrl(send.Url));
            if (url == null)
                user.UrlList.Add(url = new UrlInfo { UrlID = Guid.NewGuid().ToString(), Url = send.Url, UrlType = Common.SiteType.无规则 });
            url.UrlName = send.UrlName; url.Title = send.Title; url.BigType = send.BigType; url.SmaillType = send.SmallType;
            url.SiteType = send.SiteType; url.Privince = send.Privince; url.City = send.City;
            Refresh(user);
            Send_Site.Get get = Reply<Send_Site.Get>(true);
            get.Id = new Guid(url.UrlID);
            return get;
        }

        private IEnumerable<KeywordData> Keywords(BaseConfigInfo user)
        {
            return store.Keywords.Where(k => k.UserName == user.UserInfo.Username);
        }

        /// <summary>
        /// 添加关键词，或（IsUrlTask）上传已有关键词的排名
        /// </summary>
        private object AddKeywords(Send_Keywords.Send send)
        {
            BaseConfigInfo user = SignIn(send.UserName, send.Password);
            if (user == null) return Reply<Send_Keywords.Get>(false, BadSignIn);
            foreach (Send_Keywords.Model model in send.ModelList ?? new List<Send_Keywords.Model>())
            {
                string url = string.IsNullOrEmpty(model.Url) ? send.Url : model.Url;
                KeywordData keyword = Keywords(user).FirstOrDefault(k => k.KeywordID.ToString() == model.KeywordID
                    || (k.Keyword == model.Keywords && RequestPlus.GetRootUrl(k.FullUrl) == RequestPlus.GetRootUrl(url) && k.SearchEngine == send.SearchEngine));
                if (keyword == null && !send.IsUrlTask)
                {
                    keyword = new KeywordData
                    {
                        KeywordID = Guid.NewGuid(), UserName = user.UserInfo.Username, SearchEngine = send.SearchEngine, Keyword = model.Keywords,
                        FullUrl = url, StartRanking = model.Ranking, KeywordClass = model.KeywordType, PageTitle = model.PageTitle ?? send.PageTitle,
                        LinkUrl = model.LinkUrl, Rate = send.Rate, KeywordType = KeywordsType.停止优化, UpdateKeyStatue = "已更新"
                    };
                    store.Keywords.Add(keyword);
                }
                if (keyword != null)
                    keyword.CurrentRanking = model.Ranking;
            }
            Send_Keywords.Get get = Reply<Send_Keywords.Get>(true);
            get.IsAsyn = false;
            get.TotalNum = Keywords(user).Count(k => !k.IsDel);
            return get;
        }

        private object GetKeywords(Get_Keywords.Send send)
        {
            Get_Keywords.Get get = new Get_Keywords.Get();
            if (SignIn(send.UserName, send.Password) == null) return get;
            IEnumerable<KeywordData> keywords = send.KeywordsType == KeywordsType.案例查询
                ? store.Keywords.Where(k => !string.IsNullOrEmpty(send.CaseKeyword) && k.Keyword.Contains(send.CaseKeyword))
                : store.Keywords.Where(k => k.UserName == send.UserName
                    && (string.IsNullOrEmpty(send.Url) || RequestPlus.GetRootUrl(k.FullUrl) == RequestPlus.GetRootUrl(send.Url))
                    && (string.IsNullOrEmpty(send.SearchEngine) || string.IsNullOrEmpty(k.SearchEngine) || k.SearchEngine == send.SearchEngine)
                    && (send.KeywordsType == KeywordsType.全部状态 ? !k.IsDel : k.KeywordType == send.KeywordsType));
            get.ModelList = keywords.Cast<Get_Keywords.Model>().ToList();
            return get;
        }

        /// <summary>
        /// 优化、续期（所需积分在 Days 中，从用户积分中扣除）、停止、删除；KeyRank 大于 0 时记下排名
        /// </summary>
        private object UpdateKeywords(Send_UpdateKeywords.Send send)
        {
            BaseConfigInfo user = SignIn(send.UserName, send.Password);
            if (user == null) return Reply<Send_UpdateKeywords.Get>(false, BadSignIn);
            UpdateKeywordsAction action = (UpdateKeywordsAction)send.Action;
            bool optimise = action == UpdateKeywordsAction.优化 || action == UpdateKeywordsAction.续期;
            if (optimise && user.UserInfo.Score < send.Days)
                return Reply<Send_UpdateKeywords.Get>(false, "积分不足");
            if (optimise) user.UserInfo.Score -= send.Days;
            foreach (Send_UpdateKeywords.Model model in send.ModelList)
            {
                KeywordData keyword = Keywords(user).FirstOrDefault(k => k.KeywordID == model.KeywordID);
                if (keyword == null) continue;
                if (model.KeyRank > 0) keyword.CurrentRanking = model.KeyRank;
                keyword.IsOptimization = optimise;
                keyword.IsDel = action == UpdateKeywordsAction.删除;
                keyword.KeywordType = optimise ? KeywordsType.正在优化 : keyword.IsDel ? KeywordsType.已经删除 : KeywordsType.停止优化;
                if (optimise)
                {
                    keyword.ScoreStartTime = keyword.ScoreStartTime ?? DateTime.Now;
                    keyword.ScoreEndTime = (keyword.ScoreEndTime > DateTime.Now ? keyword.ScoreEndTime.Value : DateTime.Now).AddMonths(1);
                    keyword.Rate = send.Rate > 0 ? send.Rate : keyword.Rate;
                }
            }
            return Reply<Send_UpdateKeywords.Get>(true);
        }

        /// <summary>
        /// 代理充值：发送方的积分（或余额）够时，把这些转给接收方（已有的用户），否则答其所剩；不买任何东西
        /// </summary>
        private object AgentRecharge(Send_AgentRecharge.Send send)
        {
            BaseConfigInfo from = store.User(send.FromUserName), to = store.User(send.ToUserName);
            if (from == null || to == null) return Reply<Send_AgentRecharge.Get>(false, "用户不存在");
            bool points = send.PayUnitType == PayUnitType.积分;
            decimal held = points ? from.UserInfo.Score : from.UserInfo.Money;
            if (send.Integral_Banlance < 1 || held < send.Integral_Banlance)
                return Reply<Send_AgentRecharge.Get>(false, string.Format("您代理的账户{0}不足以充值, 还剩余 {1} {0}", send.PayUnitType, held));
            if (points) { from.UserInfo.Score -= send.Integral_Banlance; to.UserInfo.Score += send.Integral_Banlance; }
            else { from.UserInfo.Money -= send.Integral_Banlance; to.UserInfo.Money += send.Integral_Banlance; }
            return Reply<Send_AgentRecharge.Get>(true, string.Format("充值成功, 用户 [{0}] 获得 {1} {2}, 您还剩余 {3} {2}", to.UserInfo.Username, send.Integral_Banlance, send.PayUnitType, held - send.Integral_Banlance));
        }

        /// <summary>
        /// 快速收录与快照更新花费积分（企业用户 50，其余 100）；超级收录须付款，答未付
        /// </summary>
        private object AddInclude(Send_IncludeUrl.Send send)
        {
            BaseConfigInfo user = SignIn(send.UserName, send.Password);
            if (user == null) return Reply<Send_IncludeUrl.Get>(false, BadSignIn);
            if (send.IncludeType == IncludeType.超级收录) return Reply<Send_IncludeUrl.Get>(false, Unpaid);
            int cost = user.UserInfo.UserLevel == UserLevel.企业用户 ? 50 : 100;
            if (user.UserInfo.Score < cost) return Reply<Send_IncludeUrl.Get>(false, "积分不足，需要" + cost + "积分");
            user.UserInfo.Score -= cost;
            store.Includes.Add(new IncludeUrlInfo
            {
                id = Guid.NewGuid(), Url = send.Url, UserName = send.UserName, StartTime = DateTime.Now,
                Status = store.PageOf(send.Url) == null ? "重新提交" : "已收录", Score = cost, IncludeType = (int)send.IncludeType
            });
            return Reply<Send_IncludeUrl.Get>(true, "已提交");
        }

        /// <summary>
        /// 代理商网站：支付页答未付，登录服务转向 returnUrl，其余页面列出用户的状态、消息与记录
        /// </summary>
        private Response Agent(Request request)
        {
            string path = request.Path.ToLower();
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>代理商</title></head><body>");
            lock (store)
            {
                if (path.StartsWith("/pay/"))
                    html.AppendFormat("<h3>订单未支付</h3><p>{0}：本站不收款，账户余额不变。</p>", Sites.Encode(request["UserCode"]));
                else if (path == "/users/login_service.aspx")
                {
                    if (SignIn(request["username"], request["password"]) == null)
                        html.Append("<p>" + BadSignIn + "</p>");
                    else
                    {
                        string returnUrl = request["returnUrl"];
                        return Response.Redirect(returnUrl.Contains("://") ? returnUrl : "http://" + returnUrl, "user=" + Uri.EscapeDataString(request["username"]));
                    }
                }
                else if (path == "/user/status_worker_online.aspx")
                {
                    BaseConfigInfo user = store.User(request["worker"]);
                    html.Append(user == null ? "<p>用户不存在</p>" : string.Format("<p>{0} 在线，积分 {1}，余额 {2}</p>", Sites.Encode(user.UserInfo.Username), user.UserInfo.Score, user.UserInfo.Money));
                }
                else if (path == "/user/show_message_service.aspx")
                {
                    html.Append("<ul>");
                    foreach (MessageData message in store.Messages.Where(m => m.UserName == request.Cookie("user")))
                        html.AppendFormat("<li>{0}</li>", Sites.Encode(message.Title));
                    html.Append("</ul>");
                }
                else if (path == "/talbeloronline/default.aspx")
                {
                    html.Append("<ul>");
                    foreach (SiteData site in store.Sites)
                        html.AppendFormat("<li><a href=\"{0}\">{1}</a></li>", Sites.Encode(site.Pages[0].Url), Sites.Encode(site.Pages[0].Title));
                    html.Append("</ul>");
                }
                else if (path == "/help/keyword/keywordlogs.aspx")
                {
                    html.Append("<table><tr><th>日期</th><th>排名</th></tr>");
                    foreach (KeyDelegateRecord record in store.DelegateRecords.Where(r => r.KeyId.ToString() == request["id"]))
                        html.AppendFormat("<tr><td>{0:yyyy-MM-dd}</td><td>{1}</td></tr>", record.DayTime, record.Rank);
                    html.Append("</table>");
                }
                else
                    return Response.NotFound();
            }
            return new Response(html.Append("</body></html>").ToString());
        }

        /// <summary>
        /// 更新文件表与重要消息
        /// </summary>
        private Response SoftHost(Request request)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            switch (request.Path.ToLower())
            {
                case "/corge/softapiupdate.html":
                    xml.Append("<UpdateFiles>");
                    foreach (UpdateFileData file in store.Updates)
                        xml.AppendFormat("<UpdateFile Revision=\"{0}\" Code=\"{1}\">{2}</UpdateFile>", SecurityElement.Escape(file.Revision ?? ""), SecurityElement.Escape(file.Code ?? ""), SecurityElement.Escape(file.File));
                    xml.Append("</UpdateFiles>");
                    break;
                case "/corge/cache/importantmessage.html":
                    xml.Append("<config>");
                    foreach (NoticeData notice in store.Notices)
                        xml.AppendFormat("<message dates=\"{0:yyyy-MM-dd HH:mm:ss}\" title=\"{1}\">{2}</message>", notice.Dates, SecurityElement.Escape(notice.Title), SecurityElement.Escape(notice.Text));
                    xml.Append("</config>");
                    break;
                default:
                    return Response.NotFound();
            }
            return new Response(xml.ToString(), "text/xml; charset=utf-8");
        }
    }
}
