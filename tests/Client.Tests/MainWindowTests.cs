/*
 * The main window's own jobs: the licence check, the settings dialog, and, signed in against the
 * stand-in, About, the tray and the Alt+Y hotkey.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using SEO;
using SEO.Seting;
using SEO.UserControls;
using StandIn.Tests;
using Xunit;

namespace Client.Tests
{
    [Collection("StandIn")]
    public class MainWindowTests
    {
        private readonly StandInFixture standIn;

        public MainWindowTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ClientConfig.Instance.BaseConfig = ClientConfig.Instance.ReadConfig();
        }

        [Fact]
        public void LicenceCheckFindsNoLicenceAndAForgedKeyDoesNotPass()
        {
            string key = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.key");
            Assert.False(UpgradeKey.UpgradeVerify());
            try
            {
                File.WriteAllText(key, Convert.ToBase64String(new byte[256]));
                Assert.False(UpgradeKey.UpgradeVerify());
            }
            finally
            {
                File.Delete(key);
            }
            Assert.Equal(ClientType.免费版, ClientConfig.Instance.ClientType);
        }

        [Fact]
        public void SettingsSavedAreReadBackAtTheNextStart()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.xml");
            string saved = File.ReadAllText(file);
            try
            {
                Ui.Do(() =>
                {
                    UcSystemSet set = new UcSystemSet();
                    Ui.Field<DevExpress.XtraEditors.CheckEdit>(set, "chkHotKey").Checked = false;
                    Ui.Field<DevExpress.XtraEditors.CheckEdit>(set, "chkAutoLogin").Checked = true;
                    Ui.Field<Button>(set, "btnSave").PerformClick();
                });
                ClientConfig.Instance.HasHotKey = true;
                Assert.True(new ClientConfig().ReadConfig().AutoLogin);
                ClientConfig.Instance.ReadConfig();
                Assert.False(ClientConfig.Instance.HasHotKey);
            }
            finally
            {
                File.WriteAllText(file, saved);
                ClientConfig.Instance.ReadConfig();
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (Session session = new Session(standIn))
            {
                Main main = session.SignIn();
                Ui.Post(() => Ui.Call(Ui.Field<object>(main, "btnAbout"), "OnClick"));
                Assert.True(Ui.WaitFor(() => Ui.OpenForm<BaseForm>()?.Controls.OfType<UcAbout>().Any() == true));
                Ui.Do(() =>
                {
                    BaseForm about = Ui.OpenForm<BaseForm>();
                    Assert.Equal("版本：" + typeof(Main).Assembly.GetName().Version, Ui.Field<Control>(about.Controls[0], "lblVersion").Text);
                    about.Close();
                });
            }
        }

        [Fact]
        public void MinimiseGoesToTheTrayAndTheHotkeyTogglesTheWindow()
        {
            using (Session session = new Session(standIn))
            {
                Main main = session.SignIn();
                NotifyIcon tray = Ui.Field<NotifyIcon>(main, "notifyIcon");
                Ui.Do(() => Ui.Call(main, "WndProc", Message.Create(main.Handle, 0x0112, (IntPtr)61472, IntPtr.Zero)));
                Assert.False(Ui.Do(() => main.Visible));
                Ui.Do(() => Ui.Call(main, "notifyIcon_DoubleClick", tray, EventArgs.Empty));
                Assert.True(Ui.Do(() => main.Visible));

                object[] hotkey = { Message.Create(main.Handle, 0x0312, (IntPtr)ClientConfig.Instance.HotKey, IntPtr.Zero) };
                Ui.Do(() => Ui.Call(main, "WndProc", hotkey));
                Assert.False(Ui.Do(() => main.Visible || tray.Visible));
                Ui.Do(() => Ui.Call(main, "WndProc", hotkey));
                Assert.True(Ui.Do(() => main.Visible && tray.Visible));
            }
        }
    }
}
