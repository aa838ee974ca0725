/*
 * The home panel's jobs (UcIndex) and the account dialogs it and Main open, signed in through the
 * login window against the stand-in, each as a newly registered user.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Common;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using StandIn.Tests;
using Xunit;

namespace Client.Tests
{
    [Collection("StandIn")]
    public class HomePanelTests
    {
        private readonly StandInFixture standIn;

        public HomePanelTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        private static string Label(Control owner, string name)
        {
            return Ui.Do(() => Ui.Field<Control>(owner, name).Text);
        }

        /// <summary>
        /// Clicks a home panel button whose dialog is modal and returns the dialog's content.
        /// </summary>
        private static T OpenDialog<T>(Session session, string button) where T : Control
        {
            UcIndex index = session.Index;
            // OnClick, as in the keyword tests: PerformClick does nothing while the status pass's notice holds the window
            Ui.Post(() => Ui.Call(Ui.Field<Button>(index, button), "OnClick", EventArgs.Empty));
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>()?.Controls.OfType<T>().Any() == true));
            return Ui.Do(() => Ui.OpenForm<BaseForm>().Controls.OfType<T>().First());
        }

        private static string Page(Control owner)
        {
            return Ui.Do(() => Ui.Field<TextBox>(Ui.Field<MultiWebBrowser>(owner, owner is Pay ? "MWebBrosPay" : "webBrowser"), "page").Text);
        }

        [Fact]
        public void HomePanelShowsTheUsersPointsAndBalance()
        {
            using (Session session = new Session(standIn, new { Score = 120, Money = 35.5m }))
            {
                session.SignIn();
                Assert.Equal("账户积分: 120", Label(session.Index, "scoreLabel"));
                Assert.Equal("账户余额: 35.5", Label(session.Index, "balanceLabel"));
                Assert.False(Ui.Do(() => Ui.Field<Control>(session.Index, "caseButton").Visible));
            }
        }

        [Fact]
        public void ReLoginReadsThePointsAgain()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                standIn.SetUser(session.User, new { Score = 300 });
                Ui.Do(() => Ui.Field<Button>(session.Index, "reloginButton").PerformClick());
                Assert.True(Ui.WaitFor(() => Ui.Field<Control>(session.Index, "scoreLabel").Text == "账户积分: 300"));
            }
        }

        [Fact]
        public void ReLoginWithoutTheServerTakesTheLoadingNoteAway()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                Func<string, bool> note = text => Ui.Do(() => session.Main.Controls.OfType<System.Windows.Forms.Label>().Any(l => l.Text == text));
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
                try
                {
                    Ui.Call(session.Index, "LoginServer");
                    Assert.True(Ui.SawMessage("网络连接失败"));
                    Assert.True(Ui.WaitFor(() => !note("正在检测网络连接...")));
                    Ui.Call(session.Index, "GetUrlList");
                    Assert.True(Ui.SawMessage("获取网址情况失败"));
                    Assert.True(Ui.WaitFor(() => !note("正在获取用户信息...")));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        [Fact]
        public void PersonalCentreShowsTheAccount()
        {
            using (Session session = new Session(standIn, new { Score = 120 }))
            {
                session.SignIn();
                string text = Label(OpenDialog<UcUserData>(session, "myAccountButton"), "lblUserData");
                Assert.Contains("用户名：" + session.User, text);
                Assert.Contains("我的积分：120分", text);
            }
        }

        [Fact]
        public void RechargeAndMessagesShowTheResellerSitesPages()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                Assert.Contains(session.User + " 在线，积分 0，余额 0", Page(OpenDialog<UcOnLine>(session, "rechargeButton")));
                Ui.Do(() => Ui.OpenForm<BaseForm>().Close());
                Assert.Contains("欢迎注册，" + session.User, Page(OpenDialog<UcMessageList>(session, "errorButton")));
            }
        }

        [Fact]
        public void PayRunsTheLicenceCheckAndTheSiteAnswersUnpaid()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                Ui.Post(() => Ui.Call(Ui.Field<object>(session.Main, "btnPay"), "OnClick"));
                Assert.True(Ui.WaitFor(() => Ui.OpenForm<Pay>()?.Visible == true));
                Assert.Contains("订单未支付", Page(Ui.Do(() => Ui.OpenForm<Pay>())));
                Assert.Equal(ClientType.免费版, ClientConfig.Instance.ClientType);
            }
        }

        [Fact]
        public void AgentTransferChecksTheAmountThenGetsTheStandInsAnswer()
        {
            using (Session session = new Session(standIn, new { Role = UserRole.网站主, UserLevel = UserLevel.企业用户, Score = 50 }))
            {
                string someone = "r" + session.User;
                Assert.True(new SEO.Dal.User().Reg(someone, "pw", "", "", "", "", someone, false, Guid.Empty, 0).IsReg);
                session.SignIn();
                UcAgentRecharge transfer = OpenDialog<UcAgentRecharge>(session, "registerButton");
                Action<string> send = amount => Ui.Post(() =>
                {
                    Ui.Field<TextEdit>(transfer, "txtUsername").Text = someone;
                    Ui.Field<TextEdit>(transfer, "txtMoney").Text = amount;
                    Ui.Field<Button>(transfer, "btnConfirm").PerformClick();
                });
                send("0");
                Assert.True(Ui.WaitForHint("请输入用户名, 且充值数额小于5位数"));
                send("80");
                Assert.True(Ui.WaitForHint("还剩余 50"));
                send("10");
                Assert.True(Ui.SawMessage("请确认用户 [" + someone + "] 是否能获得 10 积分"));
                Assert.True(Ui.SawMessage("充值成功, 用户 [" + someone + "] 获得 10 积分, 您还剩余 40 积分"));
                Func<string, int> score = name => (int)standIn.Data["Users"].First(u => (string)u["UserInfo"]["Username"] == name)["UserInfo"]["Score"];
                Assert.Equal(new[] { 40, 10 }, new[] { score(session.User), score(someone) });
            }
        }

        [Fact]
        public void CaseSearchFindsEveryUsersKeywordsThatHoldTheTypedWord()
        {
            using (Session session = new Session(standIn, new { Role = UserRole.系统管理员 }))
            {
                JObject data = standIn.Data;
                data["Keywords"] = JArray.FromObject(new[] { "a", "b" }.Select(u => new { UserName = u + session.User, Keyword = "seo " + session.User, FullUrl = "http://www.beta.example/", KeywordType = KeywordsType.正在优化 }));
                standIn.Seed(data.ToString());
                session.SignIn();
                UcCaseSearch search = OpenDialog<UcCaseSearch>(session, "caseButton");
                Control manage = Ui.Do(() => search.Controls[0]);
                Assert.Equal(KeywordsType.案例查询, Ui.Do(() => Ui.Field<KeywordsType>(manage, "KeywordsType")));
                // 查找 shows the keyword box; the administrator types a word and searches again
                Ui.Do(() => Ui.Call(Ui.Field<Control>(manage, "btnTopAction"), "OnClick", EventArgs.Empty));
                Assert.True(Ui.Do(() => Ui.Field<Control>(manage, "textResult").Visible));
                Ui.Do(() => Ui.Field<Control>(manage, "textResult").Text = session.User);
                Ui.Do(() => Ui.Call(Ui.Field<Control>(manage, "btnTopAction"), "OnClick", EventArgs.Empty));
                GridView grid = Ui.Field<GridView>(manage, "gridView");
                Assert.True(Ui.WaitFor(() => grid.RowCount == 2));
                Assert.All(Ui.Do(() => Enumerable.Range(0, 2).Select(i => (DataType.Get_Keywords.Model)grid.GetRow(i)).ToList()), k => Assert.Equal("seo " + session.User, k.Keyword));
            }
        }

        [Fact]
        public void ServerOfflineStatusOpensTheErrorLog()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                // the viewer lays out the whole day's log: begin it anew, since a long one takes minutes
                foreach (FileInfo log in Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log")).GetFiles())
                    log.Delete();
                Logs.Error("客户端测试", new Exception("offline"));
                Ui.Do(() => Ui.Call(session.Index, "ShowServerOffline"));
                UcIndex index = session.Index;
                Ui.Post(() => Ui.Call(index, "StatusPicture_Click", null, EventArgs.Empty));
                Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>()?.Controls.OfType<UcError>().Any() == true));
                Assert.Contains("offline", Ui.Do(() => Ui.OpenForm<BaseForm>().Controls[0].Controls[0].Text));
            }
        }

        [Fact]
        public void UpdateDataRebuildsThePanelsAndQuickToolsOpenTheToolbox()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                UcIndex before = session.Index;
                Ui.Do(() => Ui.Call(before, "UpdateDataButton_Click", null, EventArgs.Empty));
                Assert.NotSame(before, session.Index);
                Assert.True(Ui.WaitFor(() => Ui.Field<Control>(session.Index, "serverStatusLabel").Text != "服务器"));

                Ui.Do(() => Ui.Call(Ui.Field<Control>(session.Index, "toolButtonsPanel").Controls.OfType<Button>().First(), "OnClick", EventArgs.Empty));
                Assert.True(Ui.Do(() => Ui.Field<Control>(session.Main, "pnlMain").Controls.Cast<Control>().Single(p => p.Visible).Name == "tools"));
            }
        }

        [Fact]
        public void UpdateCheckAndRankWorkerUseTheStandIn()
        {
            using (Session session = new Session(standIn))
            {
                session.SignIn();
                Assert.False((bool)Ui.Call(session.Index, "CheckUpdate"));
                JObject data = standIn.Data;
                data["Updates"] = JArray.FromObject(new[] { new { File = "corge.exe", Revision = "9.9.9.9" } });
                data["Keywords"] = JArray.FromObject(new[] { new { UserName = session.User, Keyword = "建材", FullUrl = "http://www.beta.example/", IsOptimization = true } });
                standIn.Seed(data.ToString());
                Assert.True((bool)Ui.Call(session.Index, "CheckUpdate"));
                Assert.True(Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "系统更新" && f.Controls[0].Text.Contains("最新版本为\"9.9.9.9\""))));

                Ui.Call(session.Index, "RankWorker_DoWork", null, null);
                Assert.True((int)standIn.Data["Keywords"][0]["CurrentRanking"] > 0);
            }
        }

        [Fact]
        public void ChangeUserLogsInAsAnotherUser()
        {
            using (Session first = new Session(standIn))
            using (Session second = new Session(standIn))
            {
                JObject data = standIn.Data;
                data["Users"].First(u => (string)u["UserInfo"]["Username"] == second.User)["IsSEO"] = true;
                standIn.Seed(data.ToString());
                Main main = first.SignIn();
                Assert.False(Ui.Do(() => Ui.Field<RibbonPageGroup>(main, "groupDelegateSeo").Visible));
                Ui.Post(() => Ui.Call(Ui.Field<object>(main, "btnChangeUser"), "OnClick"));
                Assert.True(Ui.WaitFor(() => Ui.OpenForm<Login>()?.Modal == true));
                Ui.Do(() =>
                {
                    Login login = Ui.OpenForm<Login>();
                    Ui.Field<TextEdit>(login, "txtUserName").Text = second.User;
                    Ui.Field<TextBox>(login, "txtPassword").Text = "pw";
                    Ui.Field<Button>(login, "btnLogin").PerformClick();
                });
                first.Main = main;
                Assert.True(Ui.WaitFor(() => Ui.Field<Control>(first.Index, "nameLabel").Text.Contains(second.User)));
                Assert.Equal(second.User, ClientConfig.Instance.BaseConfig.UserInfo.Username);
                // the new user's outsourcing group shows at once
                Assert.True(Ui.Do(() => Ui.Field<RibbonPageGroup>(main, "groupDelegateSeo").Visible));
            }
        }
    }
}
