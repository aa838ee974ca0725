/*
 * Shows a payment form whose embedded browser posts the current user's name, password and a return
 * address to the configured site's recharge page. Any pop-up windows that page opens appear as new
 * tabs in the same tab control. The constructor calls UpgradeKey.UpgradeVerify before it builds
 * the controls. Pay_Load then builds the form-encoded body, navigates and attaches the pop-up
 * handler. That handler attaches itself to every browser it creates, so pop-ups opened from
 * pop-ups also become tabs.
 */
using System;
using System.Windows.Forms;
namespace SEO
{
	public class Pay : SEO.UserControls.BaseForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private SEO.UserControls.MultiWebBrowser MWebBrosPay;
		public Pay()
		{
			#region 授权代码
			UpgradeKey.UpgradeVerify();
			#endregion 授权代码
			InitializeComponent();
		}
		/// <summary>
		/// 支付窗口
		/// </summary>
		private void Pay_Load(object sender, EventArgs e)
		{
			string payUrl = "http://" + BaseConfig.UserInfo.SiteUrl + @"/pay/AutoRecharge.aspx";
			string returnurl = "http://" + BaseConfig.UserInfo.SiteUrl + @"/pay/DealSucc.aspx";
			// The user name and password are URL-encoded, so characters such as & or = inside them
			// cannot split the fields. The return address is appended as it is.
			string parameter = "UserCode=" + System.Web.HttpUtility.UrlEncode(BaseConfig.UserInfo.Username) + "&UserPwd=" + System.Web.HttpUtility.UrlEncode(BaseConfig.UserInfo.Password) + "&ReturnUrl=" + returnurl;
			byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(parameter);

			// Supplying a byte body with the form-urlencoded header makes this navigation a POST
			// of the three fields rather than a plain GET of payUrl.
			this.MWebBrosPay.Navigate(payUrl, "_self", byteArray, "Content-Type: application/x-www-form-urlencoded \n");
			this.MWebBrosPay.NewWindow2 += new EventHandler<SEO.UserControls.NewWindow2EventArgs>(MWebBrosPay_NewWindow2);
		}

		#region 维护弹出窗口的标签页
		private void MWebBrosPay_NewWindow2(object sender, SEO.UserControls.NewWindow2EventArgs e)
		{
			SEO.UserControls.MultiWebBrowser oBrowser = sender as SEO.UserControls.MultiWebBrowser;
			// Walks up from the browser that raised the event to its tab page and then its tab
			// control, so the new tab joins the control that holds the originating browser.
			DevExpress.XtraTab.XtraTabPage tp = oBrowser.Parent as DevExpress.XtraTab.XtraTabPage;
			DevExpress.XtraTab.XtraTabControl tc = tp.Parent as DevExpress.XtraTab.XtraTabControl;

			//新建标签页
			DevExpress.XtraTab.XtraTabPage xtp = new DevExpress.XtraTab.XtraTabPage();
			xtp.Text = "支付";
			SEO.UserControls.MultiWebBrowser oWebBrows = new SEO.UserControls.MultiWebBrowser();
			oWebBrows.ScriptErrorsSuppressed = true;
			oWebBrows.Size = new System.Drawing.Size(259, 171);
			oWebBrows.WebBrowserShortcutsEnabled = false;
			oWebBrows.Dock = DockStyle.Fill;
			// Subscribing the same handler means a pop-up opened from inside this new tab also
			// becomes a tab, at any depth.
			oWebBrows.NewWindow2 += new EventHandler<SEO.UserControls.NewWindow2EventArgs>(MWebBrosPay_NewWindow2);

			tc.TabPages.Add(xtp);
			xtp.Controls.Add(oWebBrows);
			tc.SelectedTabPage = xtp;
			// Handing the new browser's Application object back through PPDisp makes the requested
			// window load inside the new tab instead of a separate window.
			e.PPDisp = oWebBrows.Application;
		}
		#endregion 维护弹出窗口的标签页

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.MWebBrosPay = new SEO.UserControls.MultiWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(994, 672);
			this.xtraTabControl1.TabIndex = 1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.MWebBrosPay);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
			this.xtraTabPage1.Size = new System.Drawing.Size(988, 644);
			this.xtraTabPage1.Text = "支付";
			// 
			// MWebBrosPay
			// 
			this.MWebBrosPay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MWebBrosPay.IsWebBrowserContextMenuEnabled = false;
			this.MWebBrosPay.Location = new System.Drawing.Point(0, 0);
			this.MWebBrosPay.MinimumSize = new System.Drawing.Size(20, 20);
			this.MWebBrosPay.Name = "MWebBrosPay";
			this.MWebBrosPay.Size = new System.Drawing.Size(988, 644);
			this.MWebBrosPay.TabIndex = 0;
			// 
			// Pay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(994, 672);
			this.Controls.Add(this.xtraTabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimizeBox = false;
			this.Name = "Pay";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "支付";
			this.Load += new EventHandler(Pay_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion InitializeComponent
	}
}
