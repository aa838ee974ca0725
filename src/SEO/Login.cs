/*
 * The login window: user name, password, remember password and auto-login, and a link that
 * registers the typed user name and password at the vendor server (Dal.User.Reg, send_reg). A login
 * goes through Dal.User.Login (send_login) with the password's MD5 (a remembered password is kept
 * as that MD5). The reply's configuration becomes the one every screen shares, the settings file
 * keeps the user (the password only when remembered) and the auto-login choice, and Main opens.
 * Shown from Main ("change user") it logs the other user in and has Main update its panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Seting;
using SEO.UserControls;

namespace SEO
{
    public class Login : BaseForm
    {
        private LabelControl lblUserName;
        private LabelControl lblPassword;
        private TextEdit txtUserName;
        private TextBox txtPassword;
        private CheckEdit chkRemember;
        private CheckEdit chkAutoLogin;
        private SimpleButton btnLogin;
        private SimpleButton btnCancel;
        private LinkLabel lnkRegister;

        /// <summary>
        /// 显示后立即登录
        /// </summary>
        private readonly bool loginAtOnce;

        /// <param name="autoLogin">自动登录（勾选并立即登录）</param>
        /// <param name="isAutoLogin">开机启动时的自动登录</param>
        public Login(bool autoLogin, bool isAutoLogin)
        {
            InitializeComponent();
            UserInfo user = BaseConfig.UserInfo;
            txtUserName.Text = user.Username;
            txtPassword.Text = user.Password;
            chkRemember.Checked = !string.IsNullOrEmpty(user.Password);
            chkAutoLogin.Checked = autoLogin;
            loginAtOnce = autoLogin || isAutoLogin;
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            if (loginAtOnce)
            {
                btnLogin_Click(btnLogin, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 检查输入，返回密码的 MD5（已记住的密码原样返回），输入不全时为 null
        /// </summary>
        private string CheckInput()
        {
            if (!StringPlus.IsNotNull(txtUserName.Text.Trim()))
            {
                XtraMessageBox.Show("请输入用户名", "提示");
                txtUserName.Focus();
                return null;
            }
            if (txtPassword.Text.Length == 0)
            {
                XtraMessageBox.Show("请输入密码", "提示");
                txtPassword.Focus();
                return null;
            }
            return txtPassword.Text == BaseConfig.UserInfo.Password ? txtPassword.Text : Security.Md5(txtPassword.Text);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string password = CheckInput();
            if (password == null)
            {
                return;
            }
            string userName = txtUserName.Text.Trim();
            Guid siteId = BaseConfig.UserInfo.SiteID;
            btnLogin.Enabled = false;
            try
            {
                DataType.Send_Login.Get info = new Dal.User().Login(userName, password, siteId);
                if (info == null || !info.Islogin)
                {
                    XtraMessageBox.Show(info == null || string.IsNullOrEmpty(info.Error) ? "账号或密码错误" : info.Error, "提示");
                    return;
                }
                BaseConfigInfo config = info.BaseConfig;
                config.UserInfo.Username = userName;
                config.UserInfo.Password = password;
                config.AutoLogin = chkAutoLogin.Checked;

                // The settings file keeps its own settings; only the user and auto-login change.
                BaseConfigInfo file = ClientConfig.Instance.ReadConfig();
                file.UserInfo = new UserInfo { Username = userName, Password = chkRemember.Checked ? password : "", SiteID = siteId };
                file.AutoLogin = chkAutoLogin.Checked && chkRemember.Checked;
                ClientConfig.Instance.SaveConfig(file);
                ClientConfig.Instance.BaseConfig = config;
                OpenMain();
            }
            catch (Exception ex)
            {
                Logs.Error("客户端登录", ex);
                XtraMessageBox.Show("网络连接失败，请检查您的网络连接是否正常。", "提示");
            }
            finally
            {
                btnLogin.Enabled = true;
            }
        }

        /// <summary>
        /// 打开主界面；切换用户时更新已打开的主界面
        /// </summary>
        private void OpenMain()
        {
            Main main = Owner as Main;
            if (main != null)
            {
                DialogResult = DialogResult.OK;
                main.UpdateView();
                return;
            }
            Hide();
            new Main().Show();
        }

        private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (CheckInput() == null)
            {
                return;
            }
            string userName = txtUserName.Text.Trim();
            try
            {
                DataType.Send_Reg.Get reg = new Dal.User().Reg(userName, txtPassword.Text, "", "", "", "", userName, false, BaseConfig.UserInfo.SiteID, (int)UserLevel.免费用户);
                XtraMessageBox.Show(reg.IsReg ? "注册成功，请登录" : reg.Error, "提示");
            }
            catch (Exception ex)
            {
                Logs.Error("客户端注册", ex);
                XtraMessageBox.Show("网络连接失败，请检查您的网络连接是否正常。", "提示");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblUserName = new LabelControl();
            this.lblPassword = new LabelControl();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextBox();
            this.chkRemember = new CheckEdit();
            this.chkAutoLogin = new CheckEdit();
            this.btnLogin = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lnkRegister = new LinkLabel();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(40, 32);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "用户名：";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(40, 68);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密  码：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(110, 29);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(190, 22);
            this.txtUserName.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(110, 65);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(190, 22);
            this.txtPassword.TabIndex = 1;
            // 
            // chkRemember
            // 
            this.chkRemember.Location = new Point(108, 100);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Properties.Caption = "记住密码";
            this.chkRemember.Size = new Size(90, 19);
            this.chkRemember.TabIndex = 2;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.Location = new Point(210, 100);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Properties.Caption = "自动登录";
            this.chkAutoLogin.Size = new Size(90, 19);
            this.chkAutoLogin.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(110, 136);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(85, 27);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(215, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lnkRegister
            // 
            this.lnkRegister.AutoSize = true;
            this.lnkRegister.Location = new Point(110, 178);
            this.lnkRegister.Name = "lnkRegister";
            this.lnkRegister.TabIndex = 6;
            this.lnkRegister.Text = "注册新用户";
            this.lnkRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRegister_LinkClicked);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new Size(350, 215);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkRemember);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lnkRegister);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.Shown += new EventHandler(this.Login_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
