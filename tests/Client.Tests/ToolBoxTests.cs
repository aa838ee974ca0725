/*
 * The toolbox's jobs: the toolbox panel and the home panel's quick tools, and each tool screen run
 * through its own search handler against the stand-in on two sites (or keywords), as a newly
 * registered user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Model.Client;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using StandIn.Tests;
using Xunit;

namespace Client.Tests
{
    [Collection("StandIn")]
    public class ToolBoxTests : IDisposable
    {
        private readonly StandInFixture standIn;
        private readonly string user = "tool" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly List<Form> forms = new List<Form>();

        public ToolBoxTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ClientConfig.Instance.ReadConfig();
            new SEO.Dal.User().Reg(user, "pw", "", "", "", "", user, false, Guid.Empty, 0);
        }

        public void Dispose()
        {
            Ui.Do(() => forms.ForEach(f => f.Dispose()));
        }

        /// <summary>
        /// Signs in as Login does, after giving the user the points given.
        /// </summary>
        private void SignIn(int score = 0)
        {
            if (score > 0)
                standIn.SetUser(user, new { Score = score });
            BaseConfigInfo config = new SEO.Dal.User().Login(user, "pw", Guid.Empty).BaseConfig;
            config.UserInfo.Username = user;
            config.UserInfo.Password = "pw";
            ClientConfig.Instance.BaseConfig = config;
        }

        /// <summary>
        /// Opens a tool screen in a window of its own.
        /// </summary>
        private T Show<T>() where T : Control, new()
        {
            SignIn();
            return Ui.Do(() =>
            {
                Form form = new Form { Width = 1000, Height = 750 };
                T screen = new T();
                form.Controls.Add(screen);
                form.Show();
                forms.Add(form);
                return screen;
            });
        }

        /// <summary>
        /// Types the address into the screen's search bar and runs the bar's search handler.
        /// </summary>
        private static void Search(Control screen, string bar, string url)
        {
            Ui.Do(() =>
            {
                Ui.Field<BaseBarManager>(screen, bar).tbx_url.EditValue = url;
                Ui.Call(Ui.Field<BaseBarManager>(screen, bar), "btn_Search_ItemClick", null, null);
            });
        }

        private static List<T> Rows<T>(GridView view)
        {
            return Ui.Do(() => Enumerable.Range(0, view.RowCount).Select(i => (T)view.GetRow(i)).ToList());
        }

        private static void CellClick(GridControl grid, GridColumn column, int row)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().Single();
            int index = table.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == column).Index;
            Ui.Call(table, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
        }

        [Fact]
        public void ToolboxListsTheGroupsAndAHomeToolOrAToolButtonOpensItsScreen()
        {
            SignIn();
            Main main = Ui.Do(() => { Main form = new Main(); form.Show(); forms.Add(form); return form; });
            UcToolBox toolBox = Ui.Do(() => (UcToolBox)main.FindControl(typeof(UcToolBox)));
            Assert.Equal(new[] { "网站分析:网站诊断,网站对比,安全检测,Whois查询", "收录与外链:快速收录,外链查询,百度结果", "关键词:关键词分析" },
                Ui.Do(() => Ui.Field<FlowLayoutPanel>(toolBox, "toolGroups").Controls.Cast<Control>().Select(g => g.Text + ":" + string.Join(",", g.Controls.Cast<Control>().Reverse().Select(b => b.Text))).ToArray()));

            // the home panel's quick tool: Main shows the tools panel with the tool in front
            UcIndex index = Ui.Do(() => (UcIndex)main.FindControl(typeof(UcIndex)));
            Ui.Do(() => Ui.Call(index, "ToolButton_Click", Ui.Field<Control>(index, "toolButtonsPanel").Controls.Cast<Control>().First(b => b.Text == "快速收录"), EventArgs.Empty));
            XtraTabControl tabs = Ui.Field<XtraTabControl>(toolBox, "toolTabs");
            Assert.True(Ui.Do(() => toolBox.Parent.Visible && tabs.SelectedTabPage.Controls[0] is UcQuickInclude && tabs.SelectedTabPage.Text == "快速收录"));

            // a toolbox button; a second click brings the same screen forward again
            Control whois = Ui.Do(() => toolBox.Controls.Find("UcWhois", true)[0]);
            Ui.Do(() => Ui.Call(whois, "OnClick", EventArgs.Empty));
            Ui.Do(() => toolBox.FocusTools("UcQuickInclude"));
            Ui.Do(() => Ui.Call(whois, "OnClick", EventArgs.Empty));
            Assert.Equal(new[] { "快速收录", "Whois查询" }, Ui.Do(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            Assert.IsType<UcWhois>(Ui.Do(() => tabs.SelectedTabPage.Controls[0]));
        }

        [Fact]
        public void SiteCheckGivesEachSitesFiguresAndItsSnapshotsWithTheCacheView()
        {
            UcSiteCheck check = Show<UcSiteCheck>();
            UcSiteShot shots = Ui.Field<UcSiteShot>(check, "ucSiteShot1");
            Func<string, Dictionary<string, Temp1>> run = url =>
            {
                Ui.Do(() => Ui.Field<GridControl>(check, "gridControl1").DataSource = null);
                Search(check, "baseBarManager1", url);
                Assert.True(Ui.WaitFor(() => Ui.Field<GridControl>(check, "gridControl1").DataSource != null && shots.ProcessorStatus
                    && Ui.Field<List<ShotInfo>>(shots, "_shotList").Count > 0 && Ui.Field<List<ShotInfo>>(shots, "_shotList").All(s => s.Status != "等待"), 30000));
                return Ui.Do(() => ((List<Temp1>)Ui.Field<GridControl>(check, "gridControl1").DataSource).ToDictionary(r => r.a1));
            };
            Dictionary<string, Temp1> alpha = run("http://www.alpha.example"), beta;
            Assert.Equal("标题字数18,80个字以上正常", alpha["优化标题"].a2);
            Assert.Equal("无问题", alpha["sitemap.xml"].a3);
            // one of the home page's two images has no alt text
            Assert.Equal("有问题", alpha["Alt属性"].a3);
            // seo.html's snapshot has another title: its row shows the cache-versus-live view
            GridView shotView = Ui.Field<GridView>(shots, "bandedGridView");
            Assert.Equal(new[] { "http://www.alpha.example/seo.html:有变化", "http://www.alpha.example/:没变化", "http://www.alpha.example/news/1.html:没变化" },
                Rows<ShotInfo>(shotView).Select(s => s.Url + ":" + s.Status).ToArray());
            Ui.Post(() => CellClick(Ui.Field<GridControl>(shots, "gridControl"), Ui.Field<GridColumn>(shots, "colShowError"), 0));
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>() != null && Ui.OpenForm<BaseForm>().Visible));
            UcCacheInfo cache = Ui.Do(() => Ui.OpenForm<BaseForm>().Controls.OfType<UcCacheInfo>().Single());
            Assert.Equal(new[] { "SEO服务_阿尔法网络", "SEO优化服务_阿尔法网络" }, Ui.Do(() => new[] { "textboxCacheTitle", "textboxWebTitle" }.Select(n => Ui.Field<MemoEdit>(cache, n).Text).ToArray()));
            Ui.Do(() => Ui.OpenForm<BaseForm>().Close());

            beta = run("http://www.beta.example");
            Assert.Equal("标题字数13,80个字以上正常", beta["优化标题"].a2);
            Assert.Equal("有问题", beta["sitemap.xml"].a3);
            Assert.Equal(2, Rows<ShotInfo>(shotView).Count(s => s.Status == "没变化"));
        }

        [Fact]
        public void ASnapshotListThatCannotBeFetchedEndsTheRun()
        {
            UcSiteShot shots = Show<UcSiteShot>();
            Ui.TakeMessages();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            try
            {
                Thread run = new Thread(() => shots.CheckShot("www.alpha.example")) { IsBackground = true };
                run.Start();
                Assert.True(Ui.SawMessage("获取数据失败，数据源提取被拒绝"));
                Assert.True(run.Join(15000));
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
            Assert.True(shots.ProcessorStatus);
            Assert.True(Ui.WaitFor(() => Ui.Field<BarStaticItem>(shots, "barStaticItemStatus").Caption == "获取数据失败，数据源提取被拒绝"));
        }

        [Fact]
        public void SiteContrastSetsASiteBesideItsCompetitor()
        {
            UcSiteContrast contrast = Show<UcSiteContrast>();
            Ui.Do(() =>
            {
                Ui.Field<MemoEdit>(contrast, "memoEdit1").Text = "www.beta.example";
            });
            Search(contrast, "sysBarManager1", "www.alpha.example");
            GridView view = Ui.Field<GridView>(contrast, "gridView1");
            Assert.True(Ui.WaitFor(() => view.RowCount > 17 && Ui.Field<bool>(contrast, "_isSearchFinish"), 60000));
            Func<string, string[]> row = name => Ui.Do(() =>
            {
                int handle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, view.Columns[0]) == name);
                return new[] { 1, 2 }.Select(c => (string)view.GetRowCellValue(handle, view.Columns[c])).ToArray();
            });
            Assert.Equal(new[] { "www.alpha.example", "www.beta.example" }, Ui.Do(() => new[] { 1, 2 }.Select(c => view.Columns[c].Caption).ToArray()));
            Assert.Equal(new[] { "3", "2" }, row("百度收录"));
            Assert.Equal(new[] { "3", "2" }, row(" baidu反链"));
            // the keyword rows: each site's Baidu rank for the keywords of both sites
            Assert.Equal(new[] { "0", "1" }, row("建材"));
        }

        [Fact]
        public void SiteSafeGivesTheVerdictAndScore()
        {
            UcSiteSafe safe = Show<UcSiteSafe>();
            Func<string, string[]> run = url =>
            {
                Search(safe, "barManager", url);
                return Ui.Do(() => new[] { "lblState", "lblScore", "lblGuama", "lblLoudong" }.Select(n => Ui.Field<LabelControl>(safe, n).Text).ToArray());
            };
            Assert.Equal(new[] { "危险，危险", "50分", "危险", "安全" }, run("www.gamma.example"));
            Assert.Equal(new[] { "安全，安全", "100分", "安全", "安全" }, run("www.alpha.example"));
        }

        [Fact]
        public void WhoisShowsTheDomainsRecord()
        {
            UcWhois whois = Show<UcWhois>();
            foreach (string[] site in new[] { new[] { "beta.example", "贝塔建材有限公司" }, new[] { "alpha.example", "阿尔法网络科技有限公司" } })
            {
                Search(whois, "bar", site[0]);
                Assert.True(Ui.WaitFor(() => Ui.Field<LabelControl>(whois, "lb_Web").Text.Contains("Registrant Organization: " + site[1])));
            }
        }

        [Fact]
        public void TheAddressListOffersASiteAddressThatWasChanged()
        {
            UcWhois whois = Show<UcWhois>();
            BaseBarManager bar = Ui.Field<BaseBarManager>(whois, "bar");
            Func<string, object[]> open = site =>
            {
                ClientConfig.Instance.BaseConfig.UrlList = new List<UrlInfo> { new UrlInfo { Url = site } };
                return Ui.Do(() => { Ui.Call(bar, "tbx_url_ItemClick", null, null); return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)bar.tbx_url.Edit).Items.Cast<object>().ToArray(); });
            };
            open("www.alpha.example");
            Assert.Equal(new object[] { "http://www.beta.example" }, open("www.beta.example"));
        }

        [Fact]
        public void QuickIncludeSubmitsForPointsListsAndResubmits()
        {
            SignIn(300);
            UcQuickInclude include = Show<UcQuickInclude>();
            Ui.TakeMessages();
            Ui.Do(() => Ui.Field<BaseBarManager>(include, "BaseBarManager").tbx_url.EditValue = "www");
            Ui.Post(() => Ui.Call(Ui.Field<BaseBarManager>(include, "BaseBarManager"), "btn_Search_ItemClick", null, null));
            Assert.Equal("请输入有效的网址!", Ui.WaitForMessage());

            GridView view = Ui.Field<GridView>(include, "MyGridView");
            Func<string, (Model.IncludeUrlInfo Row, int Handle)> submit = url =>
            {
                int count = Rows<Model.IncludeUrlInfo>(view).Count;
                Ui.Do(() => Ui.Field<BaseBarManager>(include, "BaseBarManager").tbx_url.EditValue = url);
                Ui.Post(() => Ui.Call(Ui.Field<BaseBarManager>(include, "BaseBarManager"), "btn_Search_ItemClick", null, null));
                Assert.True(Ui.WaitFor(() => view.RowCount > count, 30000));
                List<Model.IncludeUrlInfo> rows = Rows<Model.IncludeUrlInfo>(view);
                return (rows.Single(r => r.Url == url), rows.FindIndex(r => r.Url == url));
            };
            var fresh = submit("http://www.beta.example/new.html");
            Assert.StartsWith("本次操作需要100推币,确认要进行快速收录么？", Ui.TakeMessages()[0]);
            Assert.Equal("重新提交", fresh.Row.Status);
            Assert.True(Ui.WaitFor(() => (int)standIn.Data["Users"].First(u => (string)u["UserInfo"]["Username"] == user)["UserInfo"]["Score"] == 200));

            // resubmitting the row that is not indexed checks it again
            Ui.Post(() => CellClick(Ui.Field<GridControl>(include, "MyGridControl"), Ui.Field<GridColumn>(include, "ReIncludeColumn"), fresh.Handle));
            Assert.True(Ui.WaitFor(() => standIn.Data["Includes"].Any(i => (string)i["Url"] == fresh.Row.Url && (DateTime?)i["CheckTime"] != null), 30000));

            var indexed = submit("http://www.alpha.example/seo.html");
            Assert.Equal("已收录", indexed.Row.Status);
            Ui.Do(() => CellClick(Ui.Field<GridControl>(include, "MyGridControl"), Ui.Field<GridColumn>(include, "ReIncludeColumn"), indexed.Handle));
            Assert.Contains("该项不可重新提交！", Ui.Hints());
        }

        [Fact]
        public void LinkSearchListsTheBacklinksByPage()
        {
            UcLinkSearch links = Show<UcLinkSearch>();
            GridView view = Ui.Field<GridView>(links, "GridViewLink");
            Func<string, string[]> run = url =>
            {
                Ui.Do(() => Ui.Field<BarEditItem>(links, "BarEditUrl").EditValue = url);
                Ui.Do(() => Ui.Call(links, "barButtonItemSearch_ItemClick", null, null));
                GridColumn link = Ui.Field<GridColumn>(links, "GridColumnUrl");
                return Ui.Do(() => Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, link)).OrderBy(l => l).ToArray());
            };
            Assert.Equal(new[] { "http://www.beta.example/", "http://www.delta.example/", "http://www.gamma.example/" }, run("alpha.example"));
            // an address typed in full-width letters is looked up as its half-width form
            Assert.Equal(new[] { "http://www.alpha.example/", "http://www.delta.example/" }, run("ｂｅｔａ.example"));
            Assert.Equal(new[] { "http://www.alpha.example/", "http://www.delta.example/" }, run("beta.example"));
            Assert.Equal("URL：beta.example 总链接数：2 当前页数：第 1 页，总页数：1", Ui.Do(() => view.GroupPanelText));
            Ui.Do(() => Ui.Field<BarEditItem>(links, "BarEditPage").EditValue = "[1]");
            Assert.Equal(2, Ui.Do(() => view.RowCount));
        }

        [Fact]
        public void BaiduRecordAsksForAKeyword()
        {
            UcBaiDuRecord record = Show<UcBaiDuRecord>();
            Ui.TakeMessages();
            Ui.Post(() => Ui.Call(record, "barButtonItem3_ItemClick", null, null));
            Assert.Equal("请输入关键词", Ui.WaitForMessage());
        }

        [Fact]
        public void KeywordsAnalysisMeasuresTheTopResultsAndCountsThoseOverTheThresholds()
        {
            UcKeywordsAnalysis analysis = Show<UcKeywordsAnalysis>();
            GridView view = Ui.Field<GridView>(analysis, "gridView");
            Func<string, int, List<KeywordsAnalysis>> run = (keyword, rows) =>
            {
                Ui.Do(() => Ui.Field<BarEditItem>(analysis, "barEditKeyword").EditValue = keyword);
                Ui.Do(() => Ui.Call(analysis, "btnAnalyze_ItemClick", null, null));
                Assert.True(Ui.WaitFor(() => view.RowCount == rows && !analysis.FindForm().Controls.OfType<Label>().Any(), 60000));
                return Rows<KeywordsAnalysis>(view);
            };
            List<KeywordsAnalysis> seo = run("seo", 10);
            Assert.Equal(Enumerable.Range(1, 10), seo.Select(a => a.d10).ToArray());
            Ui.Do(() => Ui.Call(analysis, "btnCalculate_Click", null, EventArgs.Empty));
            Assert.StartsWith("高于平均百度权重的网站数量 ： 1 个\n高于平均百度收录的网站数量 ： 10 个", Ui.Do(() => Ui.Field<LabelControl>(analysis, "lblResultCount").Text));
            List<KeywordsAnalysis> material = run("建材", 3);
            Assert.NotEqual(seo.Select(a => a.d2), material.Select(a => a.d2));
        }
    }
}
