/*
 * The settings dialog: the Alt+Y show/hide hotkey and auto-login. Saving writes them to the
 * settings file (ClientConfig) and closes the dialog; Main registers or removes the hotkey after.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Seting;

namespace SEO.UserControls
{
    public class UcSystemSet : BaseClientControl
    {
        private CheckEdit chkHotKey;
        private CheckEdit chkAutoLogin;
        private SimpleButton btnSave;

        public UcSystemSet()
        {
            InitializeComponent();
            chkHotKey.Checked = ClientConfig.Instance.HasHotKey;
            chkAutoLogin.Checked = BaseConfig.AutoLogin;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                BaseConfigInfo file = ClientConfig.Instance.ReadConfig();
                ClientConfig.Instance.HasHotKey = chkHotKey.Checked;
                file.AutoLogin = BaseConfig.AutoLogin = chkAutoLogin.Checked;
                ClientConfig.Instance.SaveConfig(file);
                Form form = FindForm();
                if (form != null)
                {
                    form.Close();
                }
            }
            catch (Exception ex)
            {
                Common.Logs.Error("保存系统设置", ex);
                XtraMessageBox.Show("保存配置文件失败", "提示");
            }
        }

        private void InitializeComponent()
        {
            this.chkHotKey = new CheckEdit();
            this.chkAutoLogin = new CheckEdit();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            // 
            // chkHotKey
            // 
            this.chkHotKey.Location = new Point(30, 25);
            this.chkHotKey.Name = "chkHotKey";
            this.chkHotKey.Properties.Caption = "启用热键 Alt+Y 显示/隐藏窗口";
            this.chkHotKey.Size = new Size(260, 19);
            this.chkHotKey.TabIndex = 0;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.Location = new Point(30, 60);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Properties.Caption = "启动时自动登录（需记住密码）";
            this.chkAutoLogin.Size = new Size(260, 19);
            this.chkAutoLogin.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(120, 110);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // UcSystemSet
            // 
            this.Controls.Add(this.chkHotKey);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.btnSave);
            this.Dock = DockStyle.Fill;
            this.Name = "UcSystemSet";
            this.Size = new Size(340, 210);
            this.ResumeLayout(false);
        }
    }
}
