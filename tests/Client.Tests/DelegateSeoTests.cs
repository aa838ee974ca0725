/*
 * The outsourcing panel's jobs (ranking check with its chart, hand-over, the handed-over list,
 * add an end day, renewal, re-rank and report, pricing, ranking recovery, super indexing, bulk
 * rank from a file, bulk delete, the local rank list in config.b, the rank screenshot) run through
 * the panel's own handlers in the main window, against the stand-in as a newly registered user
 * with IsSEO set, whose delegated keywords, lost-rank keywords and submissions its data file sets.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Model;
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
    public class DelegateSeoTests : IDisposable
    {
        private readonly StandInFixture standIn;
        private readonly string user = "ds" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private Main main;

        public DelegateSeoTests(StandInFixture standIn)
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
        /// Gives the user IsSEO, the data's extra lists (sites whose pages put www.target.example
        /// 12th for "widget", delegated keywords, ...) and what it has bought (e.g. new { Money = 500m }),
        /// signs in and opens the outsourcing panel.
        /// </summary>
        private UcDelegateSeo Open(JObject extra = null, object bought = null)
        {
            JObject data = standIn.Data;
            data["Users"].First(u => (string)u["UserInfo"]["Username"] == user)["IsSEO"] = true;
            if (!data["Sites"].Any(s => (string)s["Domain"] == "target.example"))
                data["Sites"] = new JArray(((JArray)data["Sites"]).Concat(new[] { Site("filler", Enumerable.Range(0, 11).Select(i => "w" + i + ".html").ToArray(), "widget widget"), Site("target", new[] { "" }, "Target") }));
            foreach (var list in extra ?? new JObject())
                data[list.Key] = list.Value;
            standIn.Seed(data.ToString());
            if (bought != null)
                standIn.SetUser(user, bought);
            BaseConfigInfo config = new SEO.Dal.User().Login(user, "pw", Guid.Empty).BaseConfig;
            config.UserInfo.Username = user;
            config.UserInfo.Password = "pw";
            ClientConfig.Instance.BaseConfig = config;
            main = Ui.Do(() => { Main form = new Main(); form.Show(); return form; });
            Assert.True(Ui.Do(() => Ui.Field<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(main, "groupDelegateSeo").Visible));
            Ui.Do(() => Ui.Call(main, "btnDelegateSeo_ItemClick", null, null));
            return Ui.Do(() => main.Controls.Find("delegateSeo", true).Single(c => c.Visible).Controls.OfType<UcDelegateSeo>().Single());
        }

        private static JObject Site(string name, string[] pages, string title)
        {
            return JObject.FromObject(new
            {
                Domain = name + ".example", Ip = "192.0.2.9", Created = "2010-01-01", Expires = "2030-01-01",
                Pages = pages.Select(p => new { Url = "http://www." + name + ".example/" + p, Title = title, Text = "widget" })
            });
        }

        private JObject Delegates(params int[] statuses)
        {
            return new JObject
            {
                ["Delegates"] = new JArray(statuses.Select((s, i) => JObject.FromObject(new KeyDelegate
                {
                    Id = Guid.NewGuid(), Keyword = i == 0 ? "widget" : "seo", Url = "www.target.example", UserName = user, Price = 30, Rank = 30,
                    Update = "30", Status = s, EndTime = DateTime.Now.AddDays(3)
                })))
            };
        }

        private static T Field<T>(UcDelegateSeo seo, string name)
        {
            return Ui.Field<T>(seo, name);
        }

        private static void Click(UcDelegateSeo seo, string handler)
        {
            Ui.Post(() => Ui.Call(seo, handler, null, EventArgs.Empty));
        }

        /// <summary>
        /// A click on a cell of the grid, as the grid raises it to the view's RowCellClick handler.
        /// </summary>
        private static void CellClick(UcDelegateSeo seo, string grid, string column, int row)
        {
            Ui.Post(() =>
            {
                DataGridView table = Field<GridControl>(seo, grid).Controls.OfType<DataGridView>().Single();
                int index = table.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == Field<GridColumn>(seo, column)).Index;
                Ui.Call(table, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            });
        }

        private static T[] Rows<T>(UcDelegateSeo seo, string view)
        {
            return Ui.Do(() => { GridView grid = Field<GridView>(seo, view); return Enumerable.Range(0, grid.RowCount).Select(i => (T)grid.GetRow(i)).ToArray(); });
        }

        /// <summary>
        /// Runs the ranking check of the domain for the keywords (one a line) until it is done.
        /// </summary>
        private static CheckKey[] Check(UcDelegateSeo seo, string domain, string keywords)
        {
            Ui.Do(() =>
            {
                Field<ComboBoxEdit>(seo, "keywordRankInterval").Text = domain;
                Field<CheckBox>(seo, "cbKeywordNotWarning").Checked = true;
                Field<MemoEdit>(seo, "txtKeywordInfo").Text = keywords;
            });
            Click(seo, "OnStartCheck");
            Assert.True(Ui.WaitFor(() => Field<LabelControl>(seo, "lbKeywordEngineMessage").Text == "查询完成", 30000));
            return Rows<CheckKey>(seo, "gridKeywordView");
        }

        [Fact]
        public void RankCheckOfTwoKeywordsShowsTheirRanksAndTheChart()
        {
            UcDelegateSeo seo = Open();
            CheckKey[] rows = Check(seo, "http://www.alpha.example", "seo\nnowhere");
            Assert.Equal(new[] { "seo:1", "nowhere:-1" }, rows.Select(r => r.Key + ":" + r.Rank));
            Assert.Equal(new double[] { 1, 0, 0, 0 }, Ui.Do(() => Field<ChartControl>(seo, "chartControl1").Series[0].Points.Select(p => Ui.Field<double[]>(p, "Values")[0]).ToArray()));
        }

        [Fact]
        public void EachRankCheckModeChangesTheScreenOnTheScreensThread()
        {
            UcDelegateSeo seo = Open();
            string[] offThread = new string[0];
            Ui.Do(() =>
            {
                Field<LabelControl>(seo, "lbKeywordEngineMessage").TextChanged += (s, e) => { if (seo.InvokeRequired) offThread = offThread.Concat(new[] { "status" }).ToArray(); };
                Field<BindingSource>(seo, "keywordRankInfoItemsBindingSource").DataSourceChanged += (s, e) => { if (seo.InvokeRequired) offThread = offThread.Concat(new[] { "rows" }).ToArray(); };
            });
            Check(seo, "http://www.alpha.example", "seo");
            Ui.Do(() => Field<CheckBox>(seo, "cbAutoKeywordRank").Checked = true);
            Check(seo, "http://www.target.example", "widget_2");
            Ui.Do(() => Field<CheckBox>(seo, "cbKeywordNotWarning").Checked = Field<CheckBox>(seo, "cbAutoKeywordRank").Checked = false);
            Click(seo, "OnStartCheck");
            Assert.True(Ui.WaitFor(() => Field<LabelControl>(seo, "lbKeywordEngineMessage").Text == "查询完成", 30000));
            Assert.Empty(offThread);
        }

        [Fact]
        public void AKeywordsResultPageOpensInTheRankViewer()
        {
            UcDelegateSeo seo = Open();
            Check(seo, "http://www.alpha.example", "seo");
            CellClick(seo, "gridKeywordControl", "gKeyword", 0);
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>()?.Controls.OfType<UcSeeRank>().Any() == true));
            Ui.Do(() => Ui.OpenForm<BaseForm>().Close());
        }

        [Fact]
        public void ACnDomainIsCheckedInBatchOnlyAndAtMostTenKeywords()
        {
            UcDelegateSeo seo = Open();
            Ui.Do(() => Field<ComboBoxEdit>(seo, "keywordRankInterval").Text = "http://www.site.cn");
            Ui.Do(() => Ui.Call(seo, "OnStartCheck", null, EventArgs.Empty));
            Assert.Contains("cn域名暂时只支持批量检测!", Ui.Hints());
            Ui.Do(() => { Field<CheckBox>(seo, "cbKeywordNotWarning").Checked = true; Field<MemoEdit>(seo, "txtKeywordInfo").Text = string.Join("\n", Enumerable.Range(0, 11)); });
            Ui.Do(() => Ui.Call(seo, "OnStartCheck", null, EventArgs.Empty));
            Assert.Contains("cn域名最多只可添加10条关键字!", Ui.Hints());
            Assert.True(Ui.Do(() => Field<PanelControl>(seo, "groupControl2").Visible));
        }

        [Fact]
        public void ABatchListLineWithAnUnderscoreIsQuotedAsOneKeyword()
        {
            UcDelegateSeo seo = Open();
            Ui.Do(() => Field<CheckBox>(seo, "cbAutoKeywordRank").Checked = true);
            Assert.Equal(new[] { "widget_2:可投放" }, Check(seo, "http://www.target.example", "widget_2").Select(r => r.Key + ":" + r.State));
        }

        [Fact]
        public void HandOverOfARankAbove10MeetsTheLowBalanceAndOpensThePayDialog()
        {
            UcDelegateSeo seo = Open();
            Assert.Equal(12, Check(seo, "http://www.target.example", "widget").Single().Rank);
            Ui.Do(() => Field<CheckEdit>(seo, "cbKeywordByGroup").Checked = true);
            Assert.Equal("124", Ui.Do(() => Field<LabelControl>(seo, "lbLoadMaxKeywordCount").Text));
            Click(seo, "btnDelegate_Click");
            Assert.True(Ui.SawMessage("关键词1个,共需费用:124元,当前账户余额不足,是否跳转查看更多信息"));
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<Pay>() != null));
            Ui.Do(() => Ui.OpenForm<Pay>().Close());
        }

        [Fact]
        public void HandOverOfARankOf4To10TakenByTheExtraSelectionCountsItAtItsPrice()
        {
            UcDelegateSeo seo = Open();
            Assert.Equal(5, Check(seo, "http://www.delta.example", "阿尔法网络").Single().Rank);
            RowCellClickEventArgs click = (RowCellClickEventArgs)Activator.CreateInstance(typeof(RowCellClickEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0), 0, Field<GridColumn>(seo, "gRank"), false }, null);
            Ui.Do(() => Ui.Call(seo, "gridViewKeyWord_RowCellClick", null, click));
            CheckKey row = Rows<CheckKey>(seo, "gridKeywordView").Single();
            Assert.True(row.Check3 && row.Price3 > 0);
            Assert.Equal(row.Price3.ToString(), Ui.Do(() => Field<LabelControl>(seo, "lbLoadMaxKeywordCount").Text));
            Click(seo, "btnDelegate_Click");
            Assert.True(Ui.SawMessage("关键词1个,共需费用:" + row.Price3 + "元,当前账户余额不足"));
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<Pay>() != null));
            Ui.Do(() => Ui.OpenForm<Pay>().Close());
        }

        [Fact]
        public void HandedOverKeywordsAreListedByStatus()
        {
            UcDelegateSeo seo = Open(Delegates(0, 1));
            Ui.Do(() => Field<ComboBoxEdit>(seo, "cmbHangup").EditValue = "已达标");
            Click(seo, "GladLoadKeyWord");
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Select(k => k.Keyword).SequenceEqual(new[] { "seo" })));
            Assert.Equal("已达标", Ui.Do(() => Field<GridView>(seo, "gridKeywordPageView").GetRowCellValue(0, Field<GridColumn>(seo, "gUpdateInfoColumn"))));
        }

        [Fact]
        public void AHandOverOrAHandedOverListThatCannotReachTheServerIsReported()
        {
            UcDelegateSeo seo = Open();
            Ui.TakeMessages();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            // GetKeyWord is what GladLoadKeyWord's worker thread runs, SendRequest what the hand-over's
            // does once it is confirmed; here they run on the test's thread
            try
            {
                Ui.Call(seo, "GetKeyWord", KeyDelegateStatus.优化中);
                Assert.Contains("ConnectFailure", Ui.WaitForMessage());
                Ui.Call(seo, "SendRequest", new System.Collections.Generic.List<CheckKey>(), 0);
                Assert.Contains("ConnectFailure", Ui.WaitForMessage());
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }

        [Fact]
        public void AddingAnEndDayMeetsTheUnpaidAnswer()
        {
            UcDelegateSeo seo = Open(Delegates(0));
            Click(seo, "GladLoadKeyWord");
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Length == 1));
            CellClick(seo, "gridKeywordPageControl", "gStatusColumn", 0);
            Assert.True(Ui.SawMessage("您要自动续费【widget】？"));
            Assert.True(Ui.SawMessage("余额不足，请先充值"));
        }

        [Fact]
        public void RenewalChecksTheBalanceForTheMonthsChosen()
        {
            Open();
            KeyDelegate key = new KeyDelegate { Id = Guid.NewGuid(), Keyword = "widget", Price = 30 };
            Form form = Ui.Do(() => { Form f = new BaseForm(); f.Controls.Add(new UcRenewalKey(key)); f.Show(); return f; });
            UcRenewalKey renewal = Ui.Do(() => form.Controls.OfType<UcRenewalKey>().Single());
            Ui.Do(() => Ui.Field<ComboBoxEdit>(renewal, "cmb续费月数").Text = "3个月");
            Ui.Post(() => Ui.Call(renewal, "Btn续费_Click", null, EventArgs.Empty));
            Assert.True(Ui.SawMessage("续费 3 个月，单价：30 元，合共：90"));
            Assert.True(Ui.SawMessage("余额不足，请充值后重试"));
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void ReRankingAHandedOverKeywordReportsItsRank()
        {
            UcDelegateSeo seo = Open(Delegates(0));
            Click(seo, "GladLoadKeyWord");
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Length == 1));
            CellClick(seo, "gridKeywordPageControl", "gQuickRankColumn", 0);
            Assert.True(Ui.WaitFor(() => standIn.Data["DelegateRecords"]?.Any(r => (int)r["Rank"] == 12) == true));
            Assert.Equal("12", Rows<KeyDelegate>(seo, "gridKeywordPageView").Single().Update);
        }

        [Fact]
        public void AReRankedKeywordsLogShowsTheRecordedRank()
        {
            UcDelegateSeo seo = Open(Delegates(0));
            Click(seo, "GladLoadKeyWord");
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Length == 1));
            string id = Rows<KeyDelegate>(seo, "gridKeywordPageView").Single().Id.ToString();
            CellClick(seo, "gridKeywordPageControl", "gQuickRankColumn", 0);
            Assert.True(Ui.WaitFor(() => standIn.Data["DelegateRecords"]?.Any(r => (string)r["KeyId"] == id) == true));
            CellClick(seo, "gridKeywordPageControl", "gOperationColumn", 0);
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>()?.Text == "【widget】投放日志 "));
            Assert.EndsWith(DateTime.Now.ToString("yyyy-MM-dd") + "\t12", Ui.Do(() => Ui.OpenForm<BaseForm>().Controls.OfType<MultiWebBrowser>().Single().Controls.OfType<TextBox>().Single().Text));
            Ui.Do(() => Ui.OpenForm<BaseForm>().Close());
        }

        [Fact]
        public void NewKeywordsArePricedFromTheBaiduIndex()
        {
            UcDelegateSeo seo = Open();
            Ui.Do(() => Field<MemoEdit>(seo, "txtLocalKeywords").Text = "seo");
            Click(seo, "btnGetKeyWords_Click");
            Assert.True(Ui.WaitFor(() => Rows<NoRankKeyWord>(seo, "gridLocalResultKeywordView").Length == 1));
            NoRankKeyWord priced = Rows<NoRankKeyWord>(seo, "gridLocalResultKeywordView").Single();
            // the index 2480 quotes 2.48 a day: (int)(2.48 × 30) × 5
            Assert.Equal(new object[] { "seo", 2480, 370 }, new object[] { priced.KeyWord, priced.BaiduIndex, priced.Price });
        }

        [Fact]
        public void RankingRecoveryUnder400IsRefused()
        {
            UcDelegateSeo seo = Open(new JObject { ["NoRankKeyWords"] = new JArray(JObject.FromObject(new { Keyword = "widget", Price = 150, Status = (int)NoRankKeyWordType.四小时恢复, UserName = user })) });
            Click(seo, "btnQuery_Click");
            Assert.True(Ui.WaitFor(() => Rows<NoRankKeyWord>(seo, "gridLocalRankView").Length == 1));
            Click(seo, "btnRecover_Click");
            Assert.True(Ui.SawMessage("需要400元以上的关键词才能排名恢复"));
        }

        [Fact]
        public void TheFtpCheckEnablesRecoveryAndARequestOf400OrMoreMeetsTheUnpaidAnswer()
        {
            UcDelegateSeo seo = Open(new JObject { ["NoRankKeyWords"] = new JArray(JObject.FromObject(new { Keyword = "widget", Price = 450, Status = (int)NoRankKeyWordType.四小时恢复, UserName = user })) }, new { Money = 500m });
            Click(seo, "btnQuery_Click");
            Assert.True(Ui.WaitFor(() => Rows<NoRankKeyWord>(seo, "gridLocalRankView").Length == 1));
            // Debian's FTP server (python3-pyftpdlib) on a free port, sharing a folder that holds a file
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "index.html"), "");
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d " + folder + " -u up -P secret") { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                Assert.True(Ui.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }));
                Ui.Do(() =>
                {
                    string[][] boxes = { new[] { "txtNumber", "127.0.0.1:" + port }, new[] { "txtDays", "up" }, new[] { "txtCount", "secret" }, new[] { "txtSearchEngine", "13800000000" },
                        new[] { "txtContact", "me" }, new[] { "txtArea", "seo" }, new[] { "txtKeyword", "widget" }, new[] { "txtUrl", "http://www.target.example/" } };
                    foreach (string[] box in boxes)
                        Field<TextEdit>(seo, box[0]).Text = box[1];
                });
                Click(seo, "simpleButton1_Click");
                Assert.True(Ui.SawMessage("您可以上传！"));
                Assert.True(Ui.WaitFor(() => Field<SimpleButton>(seo, "btnStopLocalRank").Enabled));
                Click(seo, "btnRecover_Click");
                Assert.True(Ui.SawMessage("理论产生总费用：450元"));
                Assert.True(Ui.SawMessage("余额不足，请先充值"));
            }
            finally
            {
                ftp.Kill();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SuperIndexingListsSubmissionsAndChecksOne()
        {
            JObject include = JObject.FromObject(new IncludeUrlInfo { id = Guid.NewGuid(), Url = "http://www.alpha.example/seo.html", UserName = user, IncludeType = (int)IncludeType.超级收录, StartTime = DateTime.Now });
            UcDelegateSeo seo = Open(new JObject { ["Includes"] = new JArray(include) });
            Click(seo, "LoadIncludeUrlList");
            Assert.True(Ui.WaitFor(() => Rows<IncludeUrlInfo>(seo, "gridHistoryView").Length == 1));
            CellClick(seo, "gridHistoryControl", "gHistoryOperation", 0);
            Assert.True(Ui.WaitFor(() => (string)standIn.Data["Includes"].Single()["Status"] == "已收录"));
        }

        [Fact]
        public void BulkRankFromATextFileFillsTheListAndTheChart()
        {
            UcDelegateSeo seo = Open();
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "seo,http://www.alpha.example/seo.html", "widget\thttp://www.target.example/", "no url" });
            try
            {
                Ui.Do(() => Field<TextEdit>(seo, "textEdit1").Text = file);
                Click(seo, "simpleButton6_Click");
                // the file dialog is cancelled: the path already entered is used
                Assert.True(Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm")));
                Ui.Do(() => Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "DialogForm").DialogResult = DialogResult.Cancel);
                Assert.True(Ui.SawMessage("查询完成！", 30000));
                Assert.Equal(new[] { "seo:1", "widget:12" }, Rows<KeywordRankInfo>(seo, "gridView4").Select(r => r.Keyword + ":" + r.Rank).OrderBy(r => r));
                Assert.True(Ui.WaitFor(() => Field<ChartControl>(seo, "chartControl1").Series[0].Points.Select(p => Ui.Field<double[]>(p, "Values")[0]).SequenceEqual(new double[] { 1, 1, 0, 0 })));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void BulkDeleteEmptiesTheHandedOverList()
        {
            UcDelegateSeo seo = Open(Delegates(0, 0));
            Click(seo, "GladLoadKeyWord");
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Length == 2));
            Click(seo, "simpleButton4_Click");
            Assert.True(Ui.SawMessage("确定删除报告工具？"));
            Assert.True(Ui.SawMessage("删除成功"));
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Length == 0));
        }

        [Fact]
        public void TheLocalRankListIsSavedToConfigBAndLoadedWithRanksReset()
        {
            UcDelegateSeo seo = Open();
            string config = Application.StartupPath + @"\config.b";
            File.Delete(config);
            Ui.Do(() => Field<BindingSource>(seo, "KeywordRankInfodemobindingSource").DataSource = new[] { "seo", "widget" }.Select(k => new KeywordRankInfo { Keyword = k, Rank = 5 }).ToList());
            Click(seo, "simpleButton13_Click");
            Assert.True(Ui.SawMessage("确定要追加保存配置吗？"));
            Assert.True(Ui.WaitFor(() => File.Exists(config)));
            Ui.Do(() => Field<BindingSource>(seo, "KeywordRankInfodemobindingSource").DataSource = new System.Collections.Generic.List<KeywordRankInfo>());
            Ui.Do(() => Ui.Call(seo, "simpleButton3_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "seo:-2", "widget:-2" }, Rows<KeywordRankInfo>(seo, "gridView4").Select(r => r.Keyword + ":" + r.Rank));
            Ui.Do(() => Field<RadioButton>(seo, "radioButton11").Checked = true);
            Assert.Empty(Rows<KeywordRankInfo>(seo, "gridView4"));
            File.Delete(config);
        }

        [Fact]
        public void TheRankScreenshotReportsThatItsProgramIsAbsent()
        {
            UcDelegateSeo seo = Open(Delegates(0));
            Click(seo, "GladLoadKeyWord");
            Assert.True(Ui.WaitFor(() => Rows<KeyDelegate>(seo, "gridKeywordPageView").Length == 1));
            CellClick(seo, "gridKeywordPageControl", "gDestSearchUrlColumn", 0);
            Assert.True(Ui.SawMessage("排名截图功能未启动！"));
        }
    }
}
