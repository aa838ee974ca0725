/*
 * The sites panel's jobs (list, add, edit, bind, delete, look-ups, keyword report) and the add
 * rules, run in the main window against the stand-in, each as a newly registered user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Common;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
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
    public class SitesTests : IDisposable
    {
        private readonly StandInFixture standIn;
        private readonly string user = "site" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private Main main;

        public SitesTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ClientConfig.Instance.ReadConfig();
            new SEO.Dal.User().Reg(user, "pw", "", "", "", "", user, false, Guid.Empty, 0);
        }

        public void Dispose()
        {
            if (main != null)
                Ui.Do(() => main.Dispose());
        }

        /// <summary>
        /// Signs in as Login does and opens the main window on the sites panel's given tab.
        /// </summary>
        private UcSites Open(int tab = 0)
        {
            BaseConfigInfo config = new SEO.Dal.User().Login(user, "pw", Guid.Empty).BaseConfig;
            config.UserInfo.Username = user;
            config.UserInfo.Password = "pw";
            ClientConfig.Instance.BaseConfig = config;
            main = Ui.Do(() => { Main form = new Main(); form.Show(); form.OnlyShowPannel(ClientPannelName.sites, tab); return form; });
            return Ui.Field<UcSites>(main, "ucSites");
        }

        private void AddByDal(string url)
        {
            Guid none = Guid.Empty;
            Assert.True(new SEO.Dal.Urls().AddSite(user, "pw", url, url, "", none, none, none, none, none).IsAdd);
        }

        private JToken[] Stored()
        {
            return standIn.Data["Users"].First(u => (string)u["UserInfo"]["Username"] == user)["UrlList"].ToArray();
        }

        private static void Fill(UcSitesAdd add, string url, string name)
        {
            Ui.Do(() =>
            {
                Ui.Field<TextEdit>(add, "txtUrl").Text = url;
                Ui.Field<TextEdit>(add, "txtSiteName").Text = name;
                foreach (string lookUp in new[] { "luBigType", "luSmaillType", "luSitetype", "luZone", "luCity" })
                    Ui.Field<LookUpEdit>(add, lookUp).ItemIndex = 0;
            });
        }

        private static void Click(Control owner, string button)
        {
            Ui.Do(() => Ui.Call(Ui.Field<Control>(owner, button), "OnClick", EventArgs.Empty));
        }

        private static void ClickCell(UcSitesList list, string column, string url)
        {
            Ui.Post(() =>
            {
                BandedGridView view = Ui.Field<BandedGridView>(list, "bandedGridView1");
                GridColumn col = Ui.Field<GridColumn>(list, column);
                int row = Enumerable.Range(0, view.RowCount).First(i => ((UrlInfo)view.GetRow(i)).Url == url);
                DataGridView table = Ui.Field<GridControl>(list, "gridControl1").Controls.OfType<DataGridView>().Single();
                int index = table.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == col).Index;
                Ui.Call(table, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            });
        }

        private static string[] Shown(UcSitesList list)
        {
            list.Sort();
            BandedGridView view = Ui.Field<BandedGridView>(list, "bandedGridView1");
            return Enumerable.Range(0, view.RowCount).Select(i => ((UrlInfo)view.GetRow(i)).Url).ToArray();
        }

        [Fact]
        public void TwoSitesAddedShowInTheList()
        {
            UcSites sites = Open(1);
            UcSitesList list = Ui.Field<UcSitesList>(sites, "siteList");
            Fill(sites.siteAdd, "http://www.beta.example", "贝塔");
            Click(sites.siteAdd, "btnSureAdd");
            Assert.True(Ui.WaitFor(() => Shown(list).Length == 1));
            Fill(sites.siteAdd, "http://www.alpha.example", "阿尔法");
            Click(sites.siteAdd, "btnSureAdd");
            Assert.True(Ui.WaitFor(() => Shown(list).Length == 2));
            Assert.Equal(new[] { "http://www.alpha.example", "http://www.beta.example" }, Ui.Do(() => Shown(list)));
            JToken alpha = Stored().First(u => (string)u["Url"] == "http://www.alpha.example");
            Assert.Equal(new[] { "阿尔法", "阿尔法网络 - SEO优化,网站建设", "0a000000-0000-0000-0001-000000000001" }, new[] { "UrlName", "Title", "City" }.Select(n => (string)alpha[n]));
        }

        [Fact]
        public void ASiteAddedIsOfferedByTheDiggingSitePicker()
        {
            UcSites sites = Open(1);
            LookUpEdit picker = Ui.Do(() => Ui.Field<LookUpEdit>(Ui.Field<XtraTabPage>(Ui.Field<UcKeywords>(main, "ucKeywords"), "xtp关键词_站内挖掘").Controls.OfType<UcKeywordsDig>().Single(), "keywordsSiteEdit"));
            Fill(sites.siteAdd, "http://www.beta.example", "贝塔");
            Click(sites.siteAdd, "btnSureAdd");
            Assert.True(Ui.WaitFor(() => ClientConfig.Instance.BaseConfig.UrlList.Count == 1));
            Ui.Do(() => Ui.Call(picker, "OnClick", EventArgs.Empty));
            Assert.Equal("http://www.beta.example", Ui.Do(() => { picker.ItemIndex = 0; return picker.Text; }));
        }

        [Fact]
        public void LookUpsOfferTheCitiesAndSubtypesOfTheChoice()
        {
            UcSitesAdd add = Open(1).siteAdd;
            Func<string, string[]> items = name => Ui.Field<LookUpEdit>(add, name).Controls.OfType<ComboBox>().Single().Items.Cast<string>().ToArray();
            Ui.Do(() => Ui.Field<LookUpEdit>(add, "luZone").ItemIndex = 1);
            Ui.Do(() => Ui.Field<LookUpEdit>(add, "luBigType").ItemIndex = 1);
            Assert.Equal(new[] { "广州", "深圳" }, Ui.Do(() => items("luCity")));
            Assert.Equal(new[] { "新闻", "博客" }, Ui.Do(() => items("luSmaillType")));
        }

        [Fact]
        public void EditingASiteSavesItsNewName()
        {
            AddByDal("http://www.alpha.example");
            UcSites sites = Open();
            ClickCell(Ui.Field<UcSitesList>(sites, "siteList"), "colEdit", "http://www.alpha.example");
            Assert.True(Ui.WaitFor(() => Ui.Field<TextEdit>(sites.siteAdd, "txtSiteName").Text == "http://www.alpha.example"));
            Fill(sites.siteAdd, "http://www.alpha.example", "阿尔法新名");
            Click(sites.siteAdd, "btnSureAdd");
            Assert.True(Ui.WaitFor(() => (string)Stored()[0]["UrlName"] == "阿尔法新名"));
            Assert.Single(Stored());
        }

        [Fact]
        public void BindingWritesTheVerificationFileAndTheServerBindsTheSite()
        {
            AddByDal("http://www.alpha.example");
            string id = (string)Stored()[0]["UrlID"], folder = Path.Combine(Path.GetTempPath(), user);
            Directory.CreateDirectory(folder);
            UcSites sites = Open();
            ClickCell(Ui.Field<UcSitesList>(sites, "siteList"), "colIsBind", "http://www.alpha.example");
            Assert.True(Ui.WaitFor(() => Ui.Field<Control>(sites.siteAdd, "pnlBind").Visible));

            LinkLabel link = Ui.Field<LinkLabel>(sites.siteAdd, "linkLabel1");
            Ui.Post(() => Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0])));
            Func<Form> dialog = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "请选择保存位置");
            Assert.True(Ui.WaitFor(() => dialog() != null));
            Ui.Do(() =>
            {
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                ComboBox name = all(dialog()).OfType<ComboBox>().First(c => c.Text == Security.Md5(id));
                name.Text = Path.Combine(folder, name.Text);
                all(dialog()).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Assert.True(Ui.SawMessage("保存成功，请上传到您的网站！"));
            Assert.Equal(Security.Md5(id), File.ReadAllText(Path.Combine(folder, Security.Md5(id) + ".html")));

            Click(sites.siteAdd, "btnBindKey");
            Assert.True(Ui.WaitFor(() => (bool)Stored()[0]["IsBind"]));
            Assert.True(Ui.WaitFor(() => !Ui.Field<Control>(sites.siteAdd, "pnlBind").Visible));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ABindThatCannotReachTheServerIsReportedAndTakesTheNoteAway()
        {
            AddByDal("http://www.alpha.example");
            UcSites sites = Open();
            ClickCell(Ui.Field<UcSitesList>(sites, "siteList"), "colIsBind", "http://www.alpha.example");
            Assert.True(Ui.WaitFor(() => Ui.Field<Control>(sites.siteAdd, "pnlBind").Visible));
            Ui.TakeMessages();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            try
            {
                Click(sites.siteAdd, "btnBindKey");
                Assert.Contains("ConnectFailure", Ui.WaitForMessage());
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
            Assert.True(Ui.WaitFor(() => !main.Controls.OfType<Label>().Any(l => l.Text == "上传验证KEY中...")));
        }

        [Fact]
        public void DeletingASiteAsksFirstThenRemovesIt()
        {
            AddByDal("http://www.alpha.example");
            AddByDal("http://www.beta.example");
            UcSites sites = Open();
            ClickCell(Ui.Field<UcSitesList>(sites, "siteList"), "colRemove", "http://www.beta.example");
            Assert.True(Ui.SawMessage("http://www.beta.example \n\n您确定要删除吗？"));
            Assert.True(Ui.SawMessage("删除成功"));
            Assert.Equal(new[] { "http://www.alpha.example" }, Stored().Select(u => (string)u["Url"]));
        }

        [Fact]
        public void KeywordReportChartsTheSiteKeywordRanks()
        {
            AddByDal("http://www.alpha.example");
            var words = new[] { "SEO优化", "网站建设" }.Select((w, i) => new DataType.Send_Keywords.Model { Keywords = w, Ranking = i + 3 }).ToList();
            new SEO.Dal.Keywords().AddTaskKeyWord(new UserInfo { Username = user, Password = "pw" }, words, 30, "http://www.alpha.example", "百度", 1);
            UcSites sites = Open();
            ClickCell(Ui.Field<UcSitesList>(sites, "siteList"), "colKeywordsReport", "http://www.alpha.example");
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>()?.Controls.OfType<UcUrlChart>().Any() == true));
            Ui.Do(() =>
            {
                BaseForm report = Ui.OpenForm<BaseForm>();
                ChartControl chart = report.Controls[0].Controls.OfType<ChartControl>().Single();
                Assert.Equal("关键词", report.Text);
                Assert.Equal(new[] { "SEO优化=3", "网站建设=4" }, chart.Series[0].Points.Select(p => Ui.Field<object>(p, "Argument") + "=" + Ui.Field<double[]>(p, "Values")[0]));
                report.Close();
            });
        }

        [Fact]
        public void EmptyAndMalformedAddressesAreRefusedWithTheirHints()
        {
            UcSitesAdd add = Open(1).siteAdd;
            Fill(add, "", "贝塔");
            Click(add, "btnSureAdd");
            Fill(add, "abc", "贝塔");
            Click(add, "btnSureAdd");
            Fill(add, "http://www.beta.example/" + new string('a', 30), "贝塔");
            Click(add, "btnSureAdd");
            Assert.True(Ui.WaitForHint("请输入优化首页地址") && Ui.WaitForHint("输入的域名不是一个有效域名") && Ui.WaitForHint("首页地址过长!"));
            Assert.Empty(Stored());
        }

        [Fact]
        public void FreeUserIsRefusedAnEleventhSite()
        {
            for (int i = 1; i <= 10; i++)
                AddByDal("http://www.site" + i + ".example");
            UcSitesAdd add = Open(1).siteAdd;
            Fill(add, "http://www.alpha.example", "阿尔法");
            Click(add, "btnSureAdd");
            Assert.True(Ui.WaitForHint("亲爱的用户，你上传的网站量已超过10套"));
            Assert.Equal(10, Stored().Length);
        }

        [Fact]
        public void FreeUserCannotAddAPhishingOrUnsafeOrUnreachableSite()
        {
            JObject data = standIn.Data;
            data["Sites"].First(s => (string)s["Domain"] == "delta.example")["Risks"] = new JArray("guama");
            standIn.Seed(data.ToString());
            UcSitesAdd add = Open(1).siteAdd;
            foreach (string[] refusal in new[] { new[] { "gamma", "此网站属钓鱼网站" }, new[] { "delta", "此网站可能不安全" }, new[] { "nowhere", "http://www.nowhere.example/域名无法访问，请查证域名是否准确" } })
            {
                Fill(add, "http://www." + refusal[0] + ".example", refusal[0]);
                Click(add, "btnSureAdd");
                Assert.True(Ui.SawMessage(refusal[1]));
                Assert.True(Ui.WaitFor(() => Ui.Field<Control>(add, "btnSureAdd").Enabled));
            }
            Assert.Empty(Stored());
            data["Sites"].First(s => (string)s["Domain"] == "delta.example")["Risks"] = new JArray("loudong");
            standIn.Seed(data.ToString());
        }

        [Fact]
        public void EnterpriseUserHasNoCapAndNoScreening()
        {
            for (int i = 1; i <= 10; i++)
                AddByDal("http://www.site" + i + ".example");
            standIn.SetUser(user, new { UserLevel = UserLevel.企业用户 });
            UcSitesAdd add = Open(1).siteAdd;
            Fill(add, "http://www.gamma.example", "伽马");
            Click(add, "btnSureAdd");
            Assert.True(Ui.WaitFor(() => Stored().Length == 11));
        }

        [Fact]
        public void ASiteFileThatCannotBeWrittenReportsTheFailure()
        {
            // RSS writes sites\<title>.xml beside the program; the folder the title names is not there.
            Type rss = typeof(Main).Assembly.GetType("SEO.RSS");
            Exception error = Assert.Throws<System.Reflection.TargetInvocationException>(() => Activator.CreateInstance(rss, "no such folder/title", ""));
            Assert.IsType<DirectoryNotFoundException>(error.InnerException);
        }
    }
}
