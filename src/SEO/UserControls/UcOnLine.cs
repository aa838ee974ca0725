/*
 * Signs the stored user in through the site's login page and then shows that user's online work
 * status page in a docked browser. Everything runs in the constructor, and errors are logged and
 * reported rather than thrown.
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
	public class UcOnLine : BaseClientControl
	{
		private IContainer components;

		private MultiWebBrowser webBrowser;

		public UcOnLine()
		{
			try
			{
				this.InitializeComponent();
				string requestUriString = string.Format("{0}/users/login_service.aspx", BaseConfig.UserInfo.SiteUrl);
				// The username is escaped here as a query value. The whole address is escaped
				// again below as a form field, so each layer decodes cleanly.
				string text = string.Format("{0}/user/status_worker_online.aspx?worker={1}", BaseConfig.UserInfo.SiteUrl, Uri.EscapeDataString(BaseConfig.UserInfo.Username ?? string.Empty));
				string s = string.Format("returnUrl={2}&username={0}&password={1}", Uri.EscapeDataString(BaseConfig.UserInfo.Username ?? string.Empty), Uri.EscapeDataString(BaseConfig.UserInfo.Password ?? string.Empty), Uri.EscapeDataString(text));
				byte[] postData = Encoding.UTF8.GetBytes(s);
				this.webBrowser.Navigate(requestUriString, "_self", postData, "Content-Type: application/x-www-form-urlencoded\r\n");
			}
			catch (Exception e)
			{
				Logs.Error("客户端—可用记录", e);
				OprBugs.Error("客户端—可用记录", e, BugProduct.客户端, BaseConfig.UserInfo.Username);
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
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.Size = new Size(597, 397);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.webBrowser);
			base.Name = "UcOnLine";
			base.Size = new Size(597, 397);
			base.ResumeLayout(false);
		}
	}
}
