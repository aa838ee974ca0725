/*
 * The keyword panel's jobs (manage: list, filter, cost, export, optimise, stop, delete, rank update
 * with its local history, the rank query of all keywords; digging: from a site, competitors, the
 * web, related keywords, long tail, batch cache, file import, Baidu index, saving) and the rules
 * they rest on, run in the main window against the stand-in as a newly registered user whose
 * level, role, points, sites and keywords the stand-in's data file sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Model.Client;
using Newtonsoft.Json.Linq;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using StandIn.Tests;
using Xunit;

namespace Client.Tests
{
    [Collection("StandIn")]
    public class KeywordsTests : IDisposable
    {
        private const string Alpha = "http://www.alpha.example";
        private readonly StandInFixture standIn;
        private readonly string user = "kw" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private Main main;

        public KeywordsTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ClientConfig.Instance.ReadConfig();
            new SEO.Dal.User().Reg(user, "pw", "", "", "", "", user, false, Guid.Empty, 0);
            Ui.TakeMessages();
        }

        public void Dispose()
        {
            if (main != null)
                Ui.Do(() => main.Dispose());
        }

        /// <summary>
        /// Sets the user's role, sites and keywords in the stand-in's data, then its level and points
        /// on the stand-in, signs in as Login does and opens the main window on the keyword panel.
        /// </summary>
        private UcKeywords Open(UserLevel level = UserLevel.企业用户, UserRole role = UserRole.网站主, int score = 1000, int sites = 1, params string[] keywords)
        {
            JObject data = standIn.Data;
            JObject me = (JObject)data["Users"].First(u => (string)u["UserInfo"]["Username"] == user);
            me["UserInfo"]["Role"] = (int)role;
            me["UrlList"] = new JArray(Enumerable.Range(0, sites).Select(i => JObject.FromObject(new UrlInfo { UrlID = Guid.NewGuid().ToString(), Url = i == 0 ? Alpha : "http://www.site" + i + ".example" })));
            // a keyword given as "word@15" is ranked 15, else 9
            data["Keywords"] = new JArray(((JArray)data["Keywords"] ?? new JArray()).Concat(keywords.Select(k => new JObject
            {
                ["KeywordID"] = Guid.NewGuid(), ["UserName"] = user, ["SearchEngine"] = "百度", ["Keyword"] = k.Split('@')[0], ["FullUrl"] = "alpha.example",
                ["KeywordType"] = (int)KeywordsType.停止优化, ["CurrentRanking"] = k.Contains("@") ? int.Parse(k.Split('@')[1]) : 9, ["UpdateKeyStatue"] = "已更新"
            })));
            standIn.Seed(data.ToString());
            standIn.SetUser(user, new { UserLevel = level, Score = score });
            BaseConfigInfo config = new SEO.Dal.User().Login(user, "pw", Guid.Empty).BaseConfig;
            config.UserInfo.Username = user;
            config.UserInfo.Password = "pw";
            ClientConfig.Instance.BaseConfig = config;
            main = Ui.Do(() => { Main form = new Main(); form.Show(); form.OnlyShowPannel(ClientPannelName.keywords, 0); return form; });
            return Ui.Field<UcKeywords>(main, "ucKeywords");
        }

        private JToken[] Stored()
        {
            return ((JArray)standIn.Data["Keywords"] ?? new JArray()).Where(k => (string)k["UserName"] == user).ToArray();
        }

        private static T Tab<T>(UcKeywords keywords, string page) where T : Control
        {
            return Ui.Do(() => Ui.Field<XtraTabPage>(keywords, page).Controls.OfType<T>().Single());
        }

        /// <summary>
        /// The manage tab with the site chosen in its site list, once its keywords are shown.
        /// </summary>
        private UcKeywordsManage Manage(UcKeywords keywords, int rows)
        {
            UcKeywordsManage manage = Tab<UcKeywordsManage>(keywords, "tP_管理");
            UcSitesList sites = Ui.Do(() => Ui.Field<Control>(manage, "panelLeft").Controls.OfType<UcSitesList>().Single());
            Ui.Post(() => CellClick(Ui.Field<GridControl>(sites, "gridControl1"), Ui.Field<GridColumn>(sites, "colSiteUrl"), 0));
            Assert.True(Ui.WaitFor(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Count == rows));
            return manage;
        }

        private static List<T> Rows<T>(Control owner, string view)
        {
            GridView grid = Ui.Field<GridView>(owner, view);
            return Enumerable.Range(0, grid.RowCount).Select(i => (T)grid.GetRow(i)).ToList();
        }

        private static void CellClick(GridControl grid, GridColumn column, int row)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().Single();
            int index = table.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == column).Index;
            Ui.Call(table, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
        }

        private static void Select(UcKeywordsManage manage, params string[] keywords)
        {
            Ui.Do(() =>
            {
                foreach (DataType.Get_Keywords.Model row in Rows<DataType.Get_Keywords.Model>(manage, "gridView"))
                    row.IsSelected = keywords.Contains(row.Keyword);
            });
        }

        private static void Click(Control owner, string button, bool wait = false)
        {
            Action click = () => Ui.Call(Ui.Field<Control>(owner, button), "OnClick", EventArgs.Empty);
            if (wait) Ui.Do(click); else Ui.Post(click);
        }

        /// <summary>
        /// Waits for a message box whose text starts so, passing over the others.
        /// </summary>
        private static bool Shown(string start)
        {
            return Ui.WaitFor(() => Ui.TakeMessages().Any(m => m.StartsWith(start)));
        }

        private JToken StoredKeyword(string keyword)
        {
            return Stored().First(k => (string)k["Keyword"] == keyword);
        }

        // ---- keyword management ----

        [Fact]
        public void PickingASiteListsItsKeywords()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "网站建设" }), 2);
            Assert.Equal(new[] { "SEO优化", "网站建设" }, Ui.Do(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Select(r => r.Keyword).OrderBy(k => k).ToArray()));
            Assert.Equal("全部", Ui.Do(() => Ui.Field<ComboBoxEdit>(manage, "comboFilter2").Text));
        }

        [Fact]
        public void RankBucketAndFindBoxFilterTheList()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "网站建设@15", "关键词排名" }), 3);
            ComboBoxEdit buckets = Ui.Field<ComboBoxEdit>(manage, "comboFilter3");
            Assert.Equal(new object[] { "全部", "1-10", "11-20" }, Ui.Do(() => buckets.Properties.Items.ToArray()));
            Ui.Do(() => buckets.SelectedIndex = 2);
            Assert.Equal(new[] { "网站建设" }, Ui.Do(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Select(r => r.Keyword).ToArray()));

            Ui.Do(() => buckets.SelectedIndex = 0);
            Click(manage, "btnTopAction", true);
            Ui.Do(() => Ui.Field<TextBox>(Ui.Field<GridControl>(manage, "gridControl"), "findBox").Text = "排名");
            Assert.Equal(new[] { "关键词排名" }, Ui.Do(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Select(r => r.Keyword).ToArray()));
        }

        [Fact]
        public void CostIsPointsPerDayTimesKeywordsTimesChecksTimesMonths()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "网站建设", "关键词排名" }), 3);
            Ui.Do(() =>
            {
                Ui.Field<TextEdit>(manage, "txtCount").Text = "2";
                Ui.Field<ComboBoxEdit>(manage, "comboPageNumber").SelectedIndex = 2;
                Ui.Field<CheckEdit>(manage, "chkSelectAll").Checked = true;
            });
            // ScoreUsedPerDay 1 × 3 keywords × 2 checks a day × 3 months
            Assert.Equal("系统会消耗 18 个积分", Ui.Do(() => Ui.Field<LabelControl>(manage, "labelSelection").Text));
        }

        [Fact]
        public void ExportWritesTheListToAnXlsFile()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化" }), 1);
            string file = Path.Combine(Path.GetTempPath(), user + ".xls");
            Click(manage, "btnAction6");
            Func<Form> dialog = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "导出数据");
            Assert.True(Ui.WaitFor(() => dialog() != null));
            Ui.Do(() =>
            {
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                all(dialog()).OfType<ComboBox>().First(c => c.Text.StartsWith("Api_")).Text = file;
                all(dialog()).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Assert.True(Shown("导出数据成功"));
            Assert.Contains("SEO优化", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void OptimisingThenStoppingAKeywordChangesItsState()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "网站建设" }), 2);
            Select(manage, "SEO优化");
            Click(manage, "btnAction2");
            Assert.True(Shown("您是否要将"));
            Assert.True(Ui.WaitFor(() => (int)StoredKeyword("SEO优化")["KeywordType"] == (int)KeywordsType.正在优化, 30000));
            // ranked first by alpha's home page before it was sent
            Assert.Equal(1, (int)StoredKeyword("SEO优化")["CurrentRanking"]);

            Click(manage, "btnGenerate", true);
            Assert.True(Ui.WaitFor(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Any(r => r.KeywordType == KeywordsType.正在优化)));
            Select(manage, "SEO优化");
            Click(manage, "btnAction4");
            Assert.True(Shown("您是否要将申请续期关键词成停止操作"));
            Assert.True(Ui.WaitFor(() => (int)StoredKeyword("SEO优化")["KeywordType"] == (int)KeywordsType.停止优化));
        }

        [Fact]
        public void AStopThatCannotReachTheServerIsReported()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化" }), 1);
            Type request = typeof(UcKeywordsManage).GetNestedType("UpdateKeywordsRequset", BindingFlags.NonPublic);
            object stop = Activator.CreateInstance(request);
            request.GetField("Action").SetValue(stop, UpdateKeywordsAction.停止);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            // SubmitUpdateKeywords is what the stop button's worker thread runs; here it runs on the test's thread
            try { Ui.Call(manage, "SubmitUpdateKeywords", stop); }
            finally { WebRequest.DefaultWebProxy = proxy; }
            Assert.True(Shown("关键词操作失败！"));
        }

        [Fact]
        public void OptimisingShowsProgressAgainstTheBatch()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "网站建设" }), 2);
            Select(manage, "SEO优化", "网站建设");
            // holding the control's monitor keeps the first rank out of the result list while its
            // progress update runs on the UI thread
            lock (manage)
            {
                Click(manage, "btnAction2");
                Assert.True(Shown("您是否要将"));
                Assert.True(Ui.WaitFor(() => Ui.Field<TextEdit>(manage, "txtQueryCount").EditValue.ToString() == "1", 30000));
                Assert.Equal(50, Ui.Do(() => Convert.ToInt32(Ui.Field<ProgressBarControl>(manage, "pbQueryProgress").EditValue)));
            }
            Assert.True(Ui.WaitFor(() => Stored().All(k => (int)k["KeywordType"] == (int)KeywordsType.正在优化), 30000));
        }

        [Fact]
        public void OptimisingWithTooFewPointsOffersTheRecharge()
        {
            UcKeywordsManage manage = Manage(Open(score: 0, keywords: new[] { "SEO优化" }), 1);
            Select(manage, "SEO优化");
            Click(manage, "btnAction2");
            Assert.True(Shown("点券余额不足！要充值吗？"));
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<Pay>()?.Visible == true));
            Ui.Do(() => Ui.OpenForm<Pay>().Close());
            Assert.Equal(KeywordsType.停止优化, (KeywordsType)(int)StoredKeyword("SEO优化")["KeywordType"]);
        }

        [Fact]
        public void DeletingRemovesOnlyTheStoppedKeywords()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "网站建设" }), 2);
            Select(manage, "网站建设");
            Click(manage, "btnAction5");
            Assert.True(Shown("您将要删除"));
            Assert.True(Ui.WaitFor(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Count == 1));
            Assert.True((bool)StoredKeyword("网站建设")["IsDel"]);
            Assert.False((bool)StoredKeyword("SEO优化")["IsDel"]);
        }

        [Fact]
        public void ClickingTheStatusUpdatesTheRankAndStoresItsHistory()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化" }), 1);
            DataType.Get_Keywords.Model row = Ui.Do(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView")[0]);
            Ui.Post(() => CellClick(Ui.Field<GridControl>(manage, "gridControl"), Ui.Field<GridColumn>(manage, "gridColumn14"), 0));
            Assert.True(Ui.WaitFor(() => row.CurrentRanking == 1 && row.UpdateKeyStatue == "已更新", 30000));
            List<SEO.Data.LocalRankHistoryModel> history = new SEO.Data.LocalRankHistory().GetRankHistoryList("select * from localrankhistory where KeyId = '" + row.KeywordID + "'");
            Assert.Equal(new[] { "电脑端" }, history.Select(h => h.KeyType));
            Assert.Equal(DateTime.Today, history[0].KeyDate);
            // the changed rank (9 before) is sent to the server
            Assert.True(Ui.WaitFor(() => (int)StoredKeyword("SEO优化")["CurrentRanking"] == 1));
        }

        [Fact]
        public void QuickRankLookupSendsTheNewRankWithoutHistory()
        {
            UcKeywordsManage manage = Manage(Open(score: 300, keywords: new[] { "SEO优化" }), 1);
            Ui.Do(() => Ui.Field<CheckEdit>(manage, "checkEditTop2").Checked = true);
            Assert.True(Ui.Do(() => Ui.Field<CheckEdit>(manage, "checkEditTop2").Checked));
            DataType.Get_Keywords.Model row = Ui.Do(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView")[0]);
            Ui.Post(() => CellClick(Ui.Field<GridControl>(manage, "gridControl"), Ui.Field<GridColumn>(manage, "gridColumn14"), 0));
            Assert.True(Ui.WaitFor(() => (int)StoredKeyword("SEO优化")["CurrentRanking"] == 1, 30000));
            Assert.Empty(new SEO.Data.LocalRankHistory().GetRankHistoryList("select * from localrankhistory where KeyId = '" + row.KeywordID + "'"));
        }

        [Fact]
        public void QuickRankLookupNeedsEnoughPoints()
        {
            UcKeywordsManage manage = Manage(Open(score: 299, keywords: new[] { "SEO优化" }), 1);
            Ui.Do(() => Ui.Field<CheckEdit>(manage, "checkEditTop2").Checked = true);
            Assert.False(Ui.Do(() => Ui.Field<CheckEdit>(manage, "checkEditTop2").Checked));
        }

        [Fact]
        public void RankQueryButtonRanksEveryBoundKeyword()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化", "关键词排名" }), 2);
            Click(manage, "btnStart");
            Ui.WaitForMessage();
            // the rank type of this pass is one of the hidden texts, so the rows get their mobile rank
            Assert.True(Ui.WaitFor(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").All(r => r.UpdateMBaiduRank == "1"), 30000));
        }

        [Fact]
        public void ClickingTheRankOpensTheResultPage()
        {
            UcKeywordsManage manage = Manage(Open(keywords: new[] { "SEO优化@1" }), 1);
            Ui.Post(() => CellClick(Ui.Field<GridControl>(manage, "gridControl"), Ui.Field<GridColumn>(manage, "gridColumn4"), 0));
            Func<BaseForm> page = () => Application.OpenForms.OfType<BaseForm>().FirstOrDefault(f => f.Controls.OfType<UcSeeRank>().Any());
            Assert.True(Ui.WaitFor(() => page() != null));
            Ui.Do(() => page().Close());
        }

        [Fact]
        public void RankHistoryKeepsOneRowADayForAKeywordAndType()
        {
            string id = Guid.NewGuid().ToString();
            SEO.Data.LocalRankHistory history = new SEO.Data.LocalRankHistory();
            long stamp = DateTime.Now.Ticks;
            history.AddRankHistory(new SEO.Data.LocalRankHistoryModel { Id = stamp, KeyId = id, KeyType = "电脑端", KeyRank = 3, KeyDate = DateTime.Now });
            history.AddRankHistory(new SEO.Data.LocalRankHistoryModel { Id = stamp + 1, KeyId = id, KeyType = "电脑端", KeyRank = 5, KeyDate = DateTime.Now });
            history.AddRankHistory(new SEO.Data.LocalRankHistoryModel { Id = stamp + 2, KeyId = id, KeyType = "移动端", KeyRank = 5, KeyDate = DateTime.Now });
            Assert.Equal(new[] { "电脑端 3", "移动端 5" }, history.GetRankHistoryList("select * from localrankhistory where KeyId = '" + id + "'").Select(h => h.KeyType + " " + h.KeyRank));
        }

        [Fact]
        public void RankLookupsFindTheSiteOnEachEngine()
        {
            // 360 Search by its code, Baidu otherwise; -1 when the site is not in the results
            Assert.Equal(2, new BLL.KeyWordRank().GetKeyWordRank("SEO教程", "http://www.delta.example/", "so"));
            Assert.Equal(2, new BLL.KeyWordRank().GetKeyWordRank("SEO教程", "delta.example", "baidu"));
            Assert.Equal(-1, new BLL.KeyWordRank().GetKeyWordRank("建材", "alpha.example", "baidu"));
            // an independent keyword counts only a result whose title is part of the page title
            Assert.Equal(1, new BLL.Client.Baidu().GetRankInfo("SEO优化", "alpha.example", KeywordType.普通关键词, "", 0, false).Rank);
            KeywordRankInfo info = new BLL.Client.Baidu().GetRankInfo("SEO优化", "alpha.example", KeywordType.独立关键词, "阿尔法网络 - SEO优化,网站建设", 0, true);
            Assert.Equal(new object[] { 2, "阿尔法网络 - SEO优化,网站建设", 4 }, new object[] { info.Rank, info.KeywordTitle, info.IncludeNum });
        }

        // ---- keyword digging ----

        private static UcKeywordsDig Dig(UcKeywords keywords, string page)
        {
            Ui.Do(() =>
            {
                XtraTabPage tab = Ui.Field<XtraTabPage>(keywords, page);
                ((XtraTabControl)tab.Parent).SelectedTabPage = tab;
                Ui.Field<XtraTabControl>(keywords, "tCbxTabsWorks").SelectedTabPage = (XtraTabPage)tab.Parent.Parent;
            });
            return Tab<UcKeywordsDig>(keywords, page);
        }

        private static List<DataType.Send_Keywords.Model> Dug(UcKeywordsDig dig)
        {
            return Rows<DataType.Send_Keywords.Model>(dig, "resultsGridView");
        }

        private static bool Ranked(UcKeywordsDig dig, int count)
        {
            List<DataType.Send_Keywords.Model> rows = Dug(dig);
            return rows.Count == count && rows.All(r => r.Status != "排队中…");
        }

        [Fact]
        public void DiggingASiteRanksTheKeywordsOfItsPageAndSavesThem()
        {
            UcKeywords keywords = Open();
            UcKeywordsDig dig = Dig(keywords, "xtp关键词_站内挖掘");
            int added = 0;
            Ui.Do(() => keywords.KeywordAdded += (s, e) => added++);
            Ui.Do(() => Ui.Field<LookUpEdit>(dig, "keywordsSiteEdit").ItemIndex = 0);
            Click(dig, "keywordsStartButton");
            Assert.True(Ui.WaitFor(() => Ranked(dig, 4), 30000));
            Assert.Equal(new[] { "SEO优化", "关键词排名", "网站建设", "阿尔法网络 - SEO优化" }, Ui.Do(() => Dug(dig).Select(r => r.Keywords).OrderBy(k => k).ToArray()));
            Assert.Equal(1, Ui.Do(() => Dug(dig).First(r => r.Keywords == "SEO优化").Ranking));

            Ui.Do(() => Ui.Field<CheckEdit>(dig, "selectAllCheck").Checked = true);
            Click(dig, "resultsActionButton2");
            Assert.True(Shown("添加关键词到排名监控"));
            Assert.True(Ui.WaitFor(() => Stored().Length == 4));
            Assert.Equal(1, added);
            Assert.Equal(string.Format("我的积分：{0}分", ClientConfig.Instance.BaseConfig.UserInfo.Score), Ui.Do(() => main.Controls.Find("lbbalance", true)[0].Text));
            UcKeywordsManage manage = Tab<UcKeywordsManage>(keywords, "tP_管理");
            Click(manage, "btnGenerate", true);
            Assert.True(Ui.WaitFor(() => Rows<DataType.Get_Keywords.Model>(manage, "gridView").Count == 4));
        }

        [Fact]
        public void CompetitorDigRanksTheGivenKeywords()
        {
            UcKeywordsDig dig = Dig(Open(), "xtp关键词_批量工具");
            Ui.Do(() =>
            {
                Ui.Field<ComboBoxEdit>(dig, "memoSiteCombo").Text = Alpha;
                Ui.Field<MemoEdit>(dig, "inputMemo").Text = "SEO教程\r\n建材";
            });
            Click(dig, "memoStartButton");
            Assert.True(Ui.WaitFor(() => Ranked(dig, 2), 30000));
            Assert.Equal(new[] { 1, -1 }, Ui.Do(() => Dug(dig).Select(r => r.Ranking).ToArray()));
        }

        [Fact]
        public void FreeUsersDigNoMoreThanTenSitesAndAreScreened()
        {
            UcKeywordsDig dig = Dig(Open(UserLevel.免费用户, sites: 11), "xtp关键词_批量工具");
            Ui.Do(() =>
            {
                Ui.Field<ComboBoxEdit>(dig, "memoSiteCombo").Text = "http://www.beta.example";
                Ui.Field<MemoEdit>(dig, "inputMemo").Text = "建材";
            });
            Click(dig, "memoStartButton", true);
            Assert.True(Ui.Do(() => Ui.Field<Control>(dig, "memoPanel").Visible));
            Assert.Contains("免费用户添加项目网址总数不能大于10个,你可以购买VIP用户!", Ui.Hints());
        }

        [Fact]
        public void WebDigTakesTheSitesKeywordsFromAizhanAndChinaz()
        {
            UcKeywordsDig dig = Dig(Open(), "xt_高级挖词");
            Ui.Do(() =>
            {
                Ui.Field<LookUpEdit>(dig, "lookupSiteEdit").ItemIndex = 0;
                Ui.Field<CheckEdit>(dig, "lookupOptionCheck1").Checked = true;
                Ui.Field<CheckEdit>(dig, "lookupOptionCheck2").Checked = true;
            });
            Click(dig, "lookupStartButton");
            Assert.True(Ui.WaitFor(() => Dug(dig).Count > 0 && Ranked(dig, Dug(dig).Count), 60000));
            Assert.Contains("seo教程", Ui.Do(() => Dug(dig).Select(r => r.Keywords.ToLower()).ToArray()));
        }

        [Fact]
        public void RelatedKeywordsAreCollectedAndRanked()
        {
            UcKeywordsDig dig = Dig(Open(), "tP_关键词推导");
            Ui.Do(() =>
            {
                Ui.Field<LookUpEdit>(dig, "searchSiteEdit").ItemIndex = 0;
                Ui.Field<TextEdit>(dig, "searchTextEdit").Text = "SEO";
            });
            Click(dig, "searchStartButton");
            Assert.True(Ui.WaitFor(() => Dug(dig).Count > 0 && Ranked(dig, Dug(dig).Count), 60000));
            Assert.Contains("seo优化", Ui.Do(() => Dug(dig).Select(r => r.Keywords.ToLower()).ToArray()));
        }

        [Fact]
        public void AnEmptyKeywordGetsTheCodesMessage()
        {
            UcKeywordsDig dig = Dig(Open(), "tP_关键词推导");
            Ui.Do(() => Ui.Field<LookUpEdit>(dig, "searchSiteEdit").ItemIndex = 0);
            Click(dig, "searchStartButton", true);
            Assert.Contains("关键词至少输入1个", Ui.Hints());
        }

        [Fact]
        public void LongTailDigFindsTheRankedPagesOfTheSiteAndPricesTheChoice()
        {
            UcKeywordsDig dig = Dig(Open(), "xtp长尾关键词");
            Ui.Do(() =>
            {
                Ui.Field<TextEdit>(dig, "textInputEdit").Text = "SEO优化";
                Ui.Field<ComboBoxEdit>(dig, "textSiteCombo").Text = Alpha;
            });
            Click(dig, "textStartButton");
            Assert.True(Ui.WaitFor(() => Dug(dig).Count == 2 && Ui.Field<Control>(dig, "okButton").Enabled, 30000));
            Assert.Equal(new[] { 1, 2 }, Ui.Do(() => Dug(dig).Select(r => r.Ranking).ToArray()));
            Ui.Do(() =>
            {
                Ui.Field<CheckEdit>(dig, "selectAllCheck").Checked = true;
                Ui.Field<TextEdit>(dig, "limitTextEdit").Text = "5";
                Ui.Field<ComboBoxEdit>(dig, "depthCombo").SelectedIndex = 5;
            });
            // ScoreUsedPerDay 1 × 2 rows × 5 times × 6
            Assert.Equal("60", Ui.Do(() => Ui.Field<LabelControl>(dig, "depthLabel").Text));
        }

        [Fact]
        public void FreeUsersCannotChooseKeywordsRankedBelowFifty()
        {
            UcKeywordsDig dig = Dig(Open(UserLevel.免费用户), "xtp长尾关键词");
            Ui.Do(() => Ui.Field<BindingSource>(dig, "resultsBindingSource").DataSource = new List<DataType.Send_Keywords.Model>
            {
                new DataType.Send_Keywords.Model { Keywords = "a", Ranking = 51 }, new DataType.Send_Keywords.Model { Keywords = "b", Ranking = 3 },
                new DataType.Send_Keywords.Model { Keywords = "c", Ranking = 0 }
            });
            Ui.Do(() => Ui.Field<CheckEdit>(dig, "selectAllCheck").Checked = true);
            Assert.Equal(new[] { false, true, false }, Ui.Do(() => Dug(dig).Select(r => r.IsChecked).ToArray()));
        }

        [Fact]
        public void TickingOneDugRowChecksItOnceAndPricesIt()
        {
            UcKeywordsDig dig = Dig(Open(), "xtp长尾关键词");
            Ui.Do(() => Ui.Field<BindingSource>(dig, "resultsBindingSource").DataSource = new List<DataType.Send_Keywords.Model>
            {
                new DataType.Send_Keywords.Model { Keywords = "a", Ranking = 3 }, new DataType.Send_Keywords.Model { Keywords = "b", Ranking = 5 }
            });
            int changed = 0;
            Ui.Do(() =>
            {
                Ui.Field<GridView>(dig, "resultsGridView").CellValueChanged += (s, e) => changed++;
                Ui.Field<TextEdit>(dig, "limitTextEdit").Text = "5";
                Ui.Field<ComboBoxEdit>(dig, "depthCombo").SelectedIndex = 5;
                DataGridView table = Ui.Field<GridControl>(dig, "resultsGrid").Controls.OfType<DataGridView>().Single();
                int box = table.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == Ui.Field<GridColumn>(dig, "selectColumn")).Index;
                // a click on the second row's box, then on the first row
                table.CurrentCell = table[box, 1];
                Ui.Call(table, "OnCellContentClick", new DataGridViewCellEventArgs(box, 1));
                table.CurrentCell = table[box, 0];
            });
            Assert.Equal(new[] { false, true }, Ui.Do(() => Dug(dig).Select(r => r.IsChecked).ToArray()));
            Assert.Equal(1, changed);
            // ScoreUsedPerDay 1 × 1 row × 5 times × 6
            Assert.Equal("30", Ui.Do(() => Ui.Field<LabelControl>(dig, "depthLabel").Text));
        }

        [Fact]
        public void PointsDetailOpensTheLongTailPage()
        {
            UcKeywords keywords = Open();
            Ui.Do(() => Ui.Call(Ui.Field<object>(main, "btnKeywordsPage5"), "OnClick"));
            Assert.Same(Ui.Field<XtraTabPage>(keywords, "xtp长尾词"), Ui.Do(() => Ui.Field<XtraTabControl>(keywords, "tCbxTabsWorks").SelectedTabPage));
        }

        [Fact]
        public void BatchCacheRanksTheTypedKeywordsForThePage()
        {
            UcKeywordsDig dig = Dig(Open(), "tp批量缓存");
            Ui.Do(() =>
            {
                Ui.Field<ComboBoxEdit>(dig, "listSiteCombo").Text = Alpha;
                Ui.Field<MemoEdit>(dig, "listMemo").Text = "SEO教程\r\nSEO教程 \r\n建材";
            });
            Click(dig, "listStartButton");
            // SEO教程 is asked once and finds alpha's tutorial and home page; 建材 finds no alpha page
            Assert.True(Ui.WaitFor(() => Ui.Field<Control>(dig, "okButton").Enabled && Dug(dig).Count == 2, 30000));
            Assert.Equal(new[] { "SEO教程 1", "SEO教程 " + Ui.Do(() => Dug(dig)[1].Ranking) }, Ui.Do(() => Dug(dig).Select(r => r.Keywords + " " + r.Ranking).ToArray()));
        }

        [Fact]
        public void ImportedKeywordsAreRankedAndTheirBaiduIndexLookedUp()
        {
            string file = Path.Combine(Path.GetTempPath(), user + ".txt");
            File.WriteAllText(file, "SEO教程\thttp://www.delta.example\nno url line\n");
            UcKeywordsDig dig = Dig(Open(), "tp导入批量缓存");
            Ui.Do(() => Ui.Field<TextEdit>(dig, "linkPathEdit").Text = file);
            Click(dig, "linkStartButton");
            Assert.True(Ui.WaitFor(() => Ui.Field<Control>(dig, "okButton").Enabled && Dug(dig).Count == 1, 30000));
            Click(dig, "resultsActionButton1");
            Assert.True(Ui.WaitFor(() => Dug(dig)[0].Index != null && Ui.Field<Control>(dig, "resultsActionButton1").Enabled, 30000));
            Assert.Equal("960", Ui.Do(() => Dug(dig)[0].Index));
            File.Delete(file);
        }

        [Fact]
        public void FreeUsersCannotImport()
        {
            UcKeywordsDig dig = Dig(Open(UserLevel.免费用户), "tp导入批量缓存");
            Click(dig, "linkStartButton", true);
            Assert.Contains("该功能仅对高级用户开放", Ui.Hints());
        }
    }
}
