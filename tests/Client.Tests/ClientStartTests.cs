/*
 * The client's start against the stand-in: the login window registers and signs a user in through
 * the real Login and Dal, and Main opens with its panels showing that user's data. Session is the
 * helper the home panel's tests share: a fresh user, flags set on the stand-in, signed in.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using StandIn.Tests;
using Xunit;

namespace Client.Tests
{
    public sealed class Session : IDisposable
    {
        private static readonly string SettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.xml");
        private readonly string setting = File.ReadAllText(SettingFile);

        public readonly string User = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public Main Main;

        /// <summary>
        /// Registers a new user; flags (e.g. Score, Money, Role, UserLevel) are set in its UserInfo on the stand-in.
        /// </summary>
        public Session(StandInFixture standIn, object flags = null)
        {
            ClientConfig.Instance.BaseConfig = ClientConfig.Instance.ReadConfig();
            Ui.TakeMessages();
            Assert.True(new SEO.Dal.User().Reg(User, "pw", "", "", "", "", User, false, Guid.Empty, 0).IsReg);
            if (flags != null)
                standIn.SetUser(User, flags);
        }

        public static Login ShowLogin(string user, string password)
        {
            return Ui.Do(() =>
            {
                Login login = new Login(false, false);
                login.Show();
                Ui.Field<TextEdit>(login, "txtUserName").Text = user;
                Ui.Field<TextBox>(login, "txtPassword").Text = password;
                return login;
            });
        }

        /// <summary>
        /// Signs in through the login window and waits for Main.
        /// </summary>
        public Main SignIn()
        {
            Login login = ShowLogin(User, "pw");
            Ui.Post(() => Ui.Field<Button>(login, "btnLogin").PerformClick());
            Assert.True(Ui.WaitFor(() => Ui.OpenForm<Main>() != null && Ui.OpenForm<Main>().Visible));
            Main = Ui.Do(() => Ui.OpenForm<Main>());
            // The home panel's first status pass (and its notice about the local server) is over.
            Assert.True(Ui.WaitFor(() => Ui.Field<Control>(Index, "serverStatusLabel").Text != "服务器"));
            return Main;
        }

        public UcIndex Index
        {
            get { return Ui.Do(() => (UcIndex)Main.FindControl(typeof(UcIndex))); }
        }

        public void Dispose()
        {
            Ui.Do(() =>
            {
                Form form;
                // One at a time: a background thread may open a message box meanwhile.
                while ((form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is Login || f is Main || f is BaseForm)) != null)
                    form.Dispose();
            });
            File.WriteAllText(SettingFile, setting);
        }
    }

    [Collection("StandIn")]
    public class ClientStartTests
    {
        private readonly StandInFixture standIn;

        public ClientStartTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void RegisteredUserLogsInAndMainOpensWithItsPanels()
        {
            using (Session session = new Session(standIn))
            {
                Login login = Session.ShowLogin(session.User + "x", "secret");
                Ui.Post(() => Ui.Call(login, "lnkRegister_LinkClicked", null, null));
                Assert.True(Ui.SawMessage("注册成功，请登录"));
                Ui.Do(() => login.Dispose());

                Main main = session.SignIn();
                Assert.Equal(5, Ui.Do(() => Ui.Field<Control>(main, "pnlMain").Controls.Count));
                Assert.Contains(session.User, Ui.Do(() => Ui.Field<Control>(session.Index, "nameLabel").Text));
                Assert.Equal(session.User, new ClientConfig().ReadConfig().UserInfo.Username);
                Assert.Equal("", new ClientConfig().ReadConfig().UserInfo.Password ?? "");
            }
        }

        [Fact]
        public void EmptyUserNameAndWrongPasswordAreRefused()
        {
            using (Session session = new Session(standIn))
            {
                Login login = Session.ShowLogin("", "pw");
                Ui.Post(() => Ui.Field<Button>(login, "btnLogin").PerformClick());
                Assert.True(Ui.SawMessage("请输入用户名"));
                Ui.Do(() => Ui.Field<TextEdit>(login, "txtUserName").Text = session.User);
                Ui.Do(() => Ui.Field<TextBox>(login, "txtPassword").Text = "wrong");
                Ui.Post(() => Ui.Field<Button>(login, "btnLogin").PerformClick());
                Assert.True(Ui.SawMessage("用户名或密码错误"));
                Assert.Null(Ui.Do(() => Ui.OpenForm<Main>()));
            }
        }
    }
}
