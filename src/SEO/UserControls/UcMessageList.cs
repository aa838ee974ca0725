/*
 * Signs the stored user in to the site and then shows their message page, all from the
 * constructor. It posts the username, password and a return address to the login page in a docked
 * browser. Failures are logged and reported rather than thrown.
 */
using BLL.Client;
using Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SEO.UserControls
{
	public class UcMessageList : BaseClientControl
	{
		private IContainer components;

		private MultiWebBrowser webBrowser;

		public UcMessageList()
		{
			try
			{
				this.InitializeComponent();
				string requestUriString = string.Format("{0}/users/login_service.aspx", BaseConfig.UserInfo.SiteUrl);
				string text = string.Format("{0}/user/show_message_service.aspx?messageId=-1", BaseConfig.UserInfo.SiteUrl);
				// Escaping keeps an & or = inside a password or the return address from splitting
				// the form fields. Null credentials become empty strings.
				string s = string.Format("returnUrl={2}&username={0}&password={1}", Uri.EscapeDataString(BaseConfig.UserInfo.Username ?? string.Empty), Uri.EscapeDataString(BaseConfig.UserInfo.Password ?? string.Empty), Uri.EscapeDataString(text));
				byte[] postData = Encoding.UTF8.GetBytes(s);
				// The header makes the server read the bytes as form fields. "_self" loads the
				// response into this same browser.
				this.webBrowser.Navigate(requestUriString, "_self", postData, "Content-Type: application/x-www-form-urlencoded\r\n");
			}
			catch (Exception e)
			{
				Logs.Error("客户端—消息列表", e);
				OprBugs.Error("客户端—消息列表", e, BugProduct.客户端, BaseConfig.UserInfo.Username);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.webBrowser = new MultiWebBrowser();
			base.SuspendLayout();
			this.webBrowser.Dock = DockStyle.Fill;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.Location = new Point(0, 0);
			this.webBrowser.MinimumSize = new Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new Size(480, 307);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.webBrowser);
			base.Name = "UcMessageList";
			base.Size = new Size(480, 307);
			base.ResumeLayout(false);
		}
	}
}
