/*
 * Hosts the application's main window, where a ribbon of buttons switches which one of several
 * full-size panels fills the area below it. The constructor builds the designer layout, loads the
 * ribbon icons and creates the panels. Every navigation button then funnels into OnlyShowPannel,
 * which hides all panels and shows the one whose Name matches an enum value, optionally selecting
 * a tab inside it. Window minimize and close requests, and a global hotkey, are routed through
 * WndProc so the window hides to the tray icon instead of closing. The tray menu restores or exits
 * the program.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using BLL.Client;
using Common;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SEO.Seting;
using SEO.UserControls;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SEO
{
    public class Main : RibbonForm
    {
        /// <summary>
        /// 客户端界面面板集合
        /// </summary>
        private List<PanelControl> pannels;

        /// <summary>
        /// Kept as fields, unlike the other panel contents, because ShowPannel calls their
        /// SelectTabIndex directly when their panel is shown.
        /// </summary>
        UserControls.UcSites ucSites;
        UserControls.UcKeywords ucKeywords;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarButtonItem btnIndex;
        private DevExpress.XtraBars.BarButtonItem btnTools;
        private DevExpress.XtraBars.BarButtonItem btnSites;
        private DevExpress.XtraBars.BarButtonItem btnSitesAdd;
        private DevExpress.XtraBars.BarButtonGroup btnGroupKeywords;
        private DevExpress.XtraBars.BarButtonItem btnKeywords;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsTab1;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsTab2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupIndex;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupSites;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupKeywords;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupUser;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupPay;
        private DevExpress.XtraBars.BarButtonGroup btnGroupKeywordsSub;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsPage1;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsPage2;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsPage3;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsPage4;
        private DevExpress.XtraBars.BarButtonGroup btnGroupKeywordsMore;
        private DevExpress.XtraBars.BarButtonItem btnKeywordsPage5;
        private DevExpress.XtraBars.BarButtonItem btnChangeUser;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraBars.BarButtonItem btnPay;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarButtonItem btnHome;
        private DevExpress.Utils.ImageCollection imageCollection;
        private System.Windows.Forms.ContextMenuStrip contextMenuNotify;
        private System.Windows.Forms.ToolStripMenuItem menuShow;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        /// <summary>
        /// Besides showing the tray icon, its Visible flag serves as the hotkey toggle's record of
        /// whether the window is currently shown.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private DevExpress.XtraBars.BarButtonItem btnSystemSet;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.BarButtonItem btnDelegateSeo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupDelegateSeo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupLinkExchange;
        private DevExpress.XtraBars.BarButtonItem btnLinkExchange;

        public Main()
        {
            // Must run first, because every line below uses controls it creates.
            InitializeComponent();
            this.Text = ClientConfig.Instance.BaseConfig.SoftName;
            // Overrides the designer's visibility, so this setting alone decides whether the
            // outsourcing group appears.
            groupDelegateSeo.Visible = ClientConfig.Instance.BaseConfig.IsSEO;

            try
            {
                // The resource folder is picked by the MenuUI setting, and every 32x32 image found
                // there is appended after any images the designer stream already loaded, taking
                // the next indices in the collection.
                var images = DevExpress.Utils.ResourceImageHelper.CreateImageListFromResources("SEO.UserControls.Images.Menus." + ClientConfig.Instance.BaseConfig.MenuUI + ".32x32", typeof(ImagesHelper).Assembly, new Size(32, 32));
                foreach (Image item in images.Images)
                {
                    this.imageCollection.AddImage(item);
                }
            }
            catch (Exception ex)
            {
                // A failed icon load only warns and logs; construction carries on and the panels
                // are still built.
                XtraMessageBox.Show("加载本界面图标出现异常，请检查是否存在对应的图标，请到【www.seosoft.example】购买。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logs.Error("加载图标出现异常", ex);
            }
            InitBaseTabControl();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the file to a .zip name beside it, overwriting any earlier copy; a
                // missing file skips the copy and any IO failure is only logged.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "moneyfont.ttf"))
                {
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory + "moneyfont.ttf", AppDomain.CurrentDomain.BaseDirectory + "moneyfont.zip", true);
                }
            }
            catch (Exception ex)
            {
                Logs.Error(MethodBase.GetCurrentMethod().DeclaringType, "刷新已删除的备份文件", ex);
            }
            // Registration needs the window handle, which exists by the time Load runs; the
            // settings dialog repeats this call after it closes.
            RegHotKey(ClientConfig.Instance.HasHotKey);
        }

        /// <summary>
        /// 设置客户端界面总面板
        /// </summary>
        private void InitBaseTabControl()
        {
            pannels = new List<PanelControl>();
            UserControls.UcIndex ucIndex = new UserControls.UcIndex { Name = "ucIndex", Dock = DockStyle.Fill };
            ucIndex.ClickTool += ucIndex_ClickTool;

            // The enum name becomes the panel Name, which is the only key ShowPannel uses to find
            // a panel again.
            PanelControl pnlIndex = new PanelControl { Dock = DockStyle.Fill, Name = Common.ClientPannelName.index.ToString() };
            pnlIndex.Controls.Add(ucIndex); pannels.Add(pnlIndex);
            ucSites = new UserControls.UcSites { Dock = DockStyle.Fill };
            PanelControl pnlSites = new PanelControl { Dock = DockStyle.Fill, Name = Common.ClientPannelName.sites.ToString() };
            pnlSites.Controls.Add(ucSites);
            pannels.Add(pnlSites);

            ucKeywords = new UserControls.UcKeywords { Name = "ucKeywords", Dock = DockStyle.Fill };
            ucKeywords.KeywordAdded += new UserControls.UcKeywords.KeywordAddedDelegate(ucKeywords2_KeywordAdded);
            PanelControl pnlKeywords = new PanelControl { Dock = DockStyle.Fill, Name = Common.ClientPannelName.keywords.ToString() };
            pnlKeywords.Controls.Add(ucKeywords);
            pannels.Add(pnlKeywords);

            PanelControl pnlTools = new PanelControl { Dock = DockStyle.Fill, Name = Common.ClientPannelName.tools.ToString() };
            pnlTools.Controls.Add(new UserControls.UcToolBox { Dock = DockStyle.Fill });
            pannels.Add(pnlTools);

            PanelControl pnlDelegateSeo = new PanelControl { Dock = DockStyle.Fill, Name = Common.ClientPannelName.delegateSeo.ToString() };
            pnlDelegateSeo.Controls.Add(new UserControls.UcDelegateSeo { Dock = DockStyle.Fill });
            pannels.Add(pnlDelegateSeo);

            // All panels are docked to fill the same area, so visibility alone decides which one
            // the user sees.
            foreach (PanelControl item in pannels)
            {
                pnlMain.Controls.Add(item);
            }
            // Starts on the home panel with every other panel hidden.
            OnlyShowPannel(Common.ClientPannelName.index);
        }

        /// <summary>
        /// 接收积分更新信息
        /// </summary>
        void ucKeywords2_KeywordAdded(object sender, EventArgs e)
        {
            // Searches every descendant control for the name lbbalance, the home panel's points
            // label, and rewrites its text from the score held in the shared client configuration.
            LabelControl LabelIndexScore = this.Controls.Find("lbbalance", true)[0] as LabelControl;
            if (LabelIndexScore != null)
            {
                LabelIndexScore.Text = string.Format("我的积分：{0}分", ClientConfig.Instance.BaseConfig.UserInfo.Score);
            }
        }

        /// <summary>
        /// 首页
        /// </summary>
        private void btnIndex_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.index);
        }

        /// <summary>
        /// 工具界面
        /// </summary>
        private void btnTools_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.tools);
        }

        /// <summary>
        /// 网站列表
        /// </summary>
        private void btnSites_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.sites);
        }

        /// <summary>
        /// 添加网站
        /// </summary>
        private void btnSitesAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Searches all panels for the site-adding control; if none is found the call is
            // skipped and the sites panel is still shown.
            UserControls.UcSitesAdd acSitesAdd = FindControl(typeof(UserControls.UcSitesAdd)) as SEO.UserControls.UcSitesAdd;
            if (acSitesAdd != null)
            {
                acSitesAdd.SetVisiblePanel(true, "", "");
            }
            // Tab index 1 of the sites panel is passed on to UcSites.SelectTabIndex.
            OnlyShowPannel(Common.ClientPannelName.sites, 1);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywords_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsTab1_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords, 1);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsTab2_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords, 2);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsPage1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button and btnKeywordsTab1 open the same tab, 1; the other page buttons pass 2
            // to 5 in the same way.
            OnlyShowPannel(Common.ClientPannelName.keywords, 1);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsPage2_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords, 2);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsPage3_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords, 3);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsPage4_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords, 4);
        }

        /// <summary>
        /// 跳转至界面
        /// </summary>
        private void btnKeywordsPage5_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.keywords, 5);
        }

        /// <summary>
        /// 切换用户
        /// </summary>
        private void btnChangeUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is centred on this window and shown modally.
            Login login = new Login(false, false);
            login.StartPosition = FormStartPosition.CenterParent;
            login.ShowDialog(this);
            login.Dispose();
        }

        /// <summary>
        /// 外包服务
        /// </summary>
        private void btnDelegateSeo_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.delegateSeo);
        }
        private void btnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("您确定要退出吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                try
                {
                    // The tray icon is hidden and disposed before exiting so it is removed along
                    // with the process; a failure here is only logged.
                    notifyIcon.Visible = false;
                    notifyIcon.Dispose();
                    Application.Exit();
                    Application.ExitThread();
                }
                catch (Exception ex)
                {
                    Logs.Error(ex);
                }
            }
        }

        /// <summary>
        /// 软件主页
        /// </summary>
        private void btnHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string help = ClientConfig.Instance.BaseConfig.SoftHomeLink.Contains("http://") || ClientConfig.Instance.BaseConfig.SoftHomeLink.Contains("https://") ? ClientConfig.Instance.BaseConfig.SoftHomeLink : "http://" + ClientConfig.Instance.BaseConfig.SoftHomeLink;
                // Process.Start with a URL hands it to the system's default handler; a failure is
                // logged and otherwise ignored.
                Process.Start(help);
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
        }

        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string help = ClientConfig.Instance.BaseConfig.SoftHelpLink.Contains("http://") || ClientConfig.Instance.BaseConfig.SoftHelpLink.Contains("https://") ? ClientConfig.Instance.BaseConfig.SoftHelpLink : "http://" + ClientConfig.Instance.BaseConfig.SoftHelpLink;
                Process.Start(help);
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
        }

        /// <summary>
        /// 升级会员
        /// </summary>
        private void btnPay_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowPayForm();
        }

        /// <summary>
        /// 显示升级会员界面
        /// </summary>
        public void ShowPayForm()
        {
            // Public so other code can open the upgrade dialog; it is modal and owned by this
            // window.
            Pay pay = new Pay();
            pay.ShowDialog(this);
            pay.Dispose();
        }

        /// <summary>
        /// 充值：外包服务余额不足时由面板打开升级会员界面
        /// </summary>
        public void GladFormShowLeftBtnFeeChargingDlg()
        {
            ShowPayForm();
        }

        /// <summary>
        /// 充值：积分不足时由关键词列表打开充值界面
        /// </summary>
        public void RechargePoints()
        {
            ShowPayForm();
        }

        /// <summary>
        /// 更新数据：按当前配置重建各面板
        /// </summary>
        public void UpdateView()
        {
            foreach (PanelControl item in pannels) { item.Dispose(); }
            groupDelegateSeo.Visible = ClientConfig.Instance.BaseConfig.IsSEO;
            InitBaseTabControl();
        }

        private void HideAllPannels()
        {
            foreach (PanelControl pannel in pannels) { pannel.Visible = false; }
        }

        /// <summary>
        /// Shows every panel whose Name equals the enum's text; if none matches, all panels stay
        /// hidden. Only the sites and keywords panels use the index, for example btnKeywordsPage3
        /// passes keywords with 3 to ucKeywords.SelectTabIndex; for other panels it is ignored.
        /// </summary>
        private void ShowPannel(Common.ClientPannelName pannel, int index)
        {
            foreach (PanelControl item in pannels)
            {
                if (item.Name == pannel.ToString())
                {
                    item.Visible = true;
                }
            }
            switch (pannel)
            {
                case Common.ClientPannelName.sites:
                    ucSites.SelectTabIndex(index);
                    break;
                case Common.ClientPannelName.keywords:
                    ucKeywords.SelectTabIndex(index);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hiding everything first keeps at most one panel visible; the default index 0 is what
        /// plain navigation buttons pass to the tab selectors.
        /// </summary>
        public void OnlyShowPannel(Common.ClientPannelName pannel, int index = 0)
        {
            HideAllPannels();
            ShowPannel(pannel, index);
        }

        /// <summary>
        /// 查询子面板
        /// </summary>
        public UserControls.BaseClientControl FindControl(Type controlType, string controlName = "")
        {
            UserControls.BaseClientControl baseControl = null;
            foreach (var item in pannels)
            {
                baseControl = ControlList(controlType, item.Controls, controlName);
                if (baseControl != null)
                {
                    break;
                }
            }
            return baseControl;
        }

        /// <summary>
        /// Depth-first search where a control must have exactly the given type, so derived types do
        /// not match; the name is also compared only when StringPlus.IsNotNull accepts it. A match
        /// that is not a BaseClientControl converts to null and still ends the search at that
        /// level.
        /// </summary>
        private UserControls.BaseClientControl ControlList(Type c, Control.ControlCollection e, string i)
        {
            UserControls.BaseClientControl returnControl = null;
            foreach (Control item in e)
            {
                bool isOk = false;
                if (StringPlus.IsNotNull(i))
                {
                    isOk = item.GetType() == c && item.Name == i;
                }
                else
                {
                    isOk = item.GetType() == c;
                }
                //当前选择
                if (isOk)
                {
                    returnControl = item as UserControls.BaseClientControl;
                    break;
                }
                // Descends into a child's own controls before moving on to its next sibling.
                if (item.Controls.Count > 0)
                {
                    returnControl = ControlList(c, item.Controls, i);
                    if (returnControl != null)
                    {
                        break;
                    }
                }
            }
            return returnControl;
        }

        /// <summary>
        /// Used when restoring the window from the tray to bring it in front of other windows.
        /// </summary>
        [DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowApi(IntPtr hWnd);

        /// <summary>
        /// Where the system lacks the Windows call (Mono), the window is restored without it.
        /// </summary>
        private static bool SetForegroundWindow(IntPtr hWnd)
        {
            try { return SetForegroundWindowApi(hWnd); }
            catch (DllNotFoundException) { return false; }
            catch (EntryPointNotFoundException) { return false; }
        }

        public void HideNotifyIcon()
        {
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// 快捷点击快捷操作
        /// </summary>
        private void ucIndex_ClickTool(object sender, UserControls.UcIndex.ClickToolEventArgs e)
        {
            try
            {
                // The toolbox is looked up first so the panel switch and tool focus only happen
                // when it exists; any exception shows a re-login message and is logged.
                UserControls.UcToolBox ucToolBox = this.FindControl(typeof(SEO.UserControls.UcToolBox)) as SEO.UserControls.UcToolBox;
                if (ucToolBox != null)
                {
                    // The tools panel is made visible before the tool is focused.
                    this.OnlyShowPannel(Common.ClientPannelName.tools);
                    ucToolBox.FocusTools(e.Tool.Type);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("功能加载失败，请重新登录", "提示");
                Common.Logs.Error("加载工具箱出错", ex);
            }
        }


        #region 隐藏界面至托盘处理
        /// <summary>
        /// 监控窗口程序消息循环
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // For the system-command message the existing comment marks minimize and close;
            // returning early keeps base.WndProc from running, so the window is hidden to the tray
            // with a balloon tip instead of minimizing or closing.
            if (m.Msg == 0x0112)
            {
                //屏蔽菜单最小化、关闭
                if (m.WParam == (IntPtr)61472) { MiniForm(true); return; }
                else if (m.WParam == (IntPtr)61536) { MiniForm(true); return; }
            }
            else if (m.Msg == 0x0312)//触发热键
            {
                // For the hotkey message WParam carries the id given to RegisterHotKey, which
                // RegHotKey sets to ClientConfig.Instance.HotKey.
                int keyValue = m.WParam.ToInt32();

                if (keyValue == ClientConfig.Instance.HotKey)
                {
                    // Uses the tray icon's visibility as the toggle state: icon shown means the
                    // window is shown, so a press hides the window and the icon; the next press
                    // shows both again.
                    if (notifyIcon.Visible)
                    {
                        this.Opacity = 0;
                        this.Hide();
                        HideNotifyIcon();
                    }
                    else
                    {
                        this.Opacity = 100;
                        this.Show();
                        notifyIcon.Visible = true;
                    }
                }
            }
            // Every message not handled above reaches the default form processing.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // If this form has already been disposed, a new main window is built and brought
                // forward instead of reusing it; the tray menu's show item calls this same
                // handler.
                if (this.IsDisposed)
                {
                    notifyIcon.Visible = false;
                    Main main = new SEO.Main();
                    main.Show();
                    main.Focus();
                    SetForegroundWindow(main.Handle);
                    main.Opacity = 100;
                    main.ShowInTaskbar = true;
                    main.Show();
                    main.Focus();
                }
                else
                {
                    SetForegroundWindow(this.Handle);
                    this.Opacity = 100;
                    this.ShowInTaskbar = true;
                    this.Show();
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                // The tray icon is hidden first on every failure path; the exception type is
                // compared by exact full name, so derived exception types are not caught by either
                // check and the application is restarted only for those two.
                notifyIcon.Visible = false;
                if (ex.GetType().FullName == "System.Runtime.InteropServices.SEHException")
                {
                    Application.Restart();
                    return;
                }
                if (ex.GetType().FullName == "System.InvalidOperationException")
                {
                    Application.Restart();
                    return;
                }
                // Any other failure is written both to the local log and to the bug reporter,
                // together with the current user name.
                Logs.Error("恢复窗口显示出错", ex);
                OprBugs.Error("恢复窗口显示出错", ex, Common.BugProduct.客户端, ClientConfig.Instance.BaseConfig.UserInfo.Username);
                UIPlus up = new UIPlus();
                up.ProcessApp("rundll32.exe user32.dll,LockWorkStation", 1);
            }

        }

        /// <summary>
        /// 右键菜单退出客户端程序
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Exits only after the user confirms; if exiting throws, the error is logged and
                // the process is ended with exit code -1.
                if (XtraMessageBox.Show("您确定要退出吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    HideNotifyIcon();
                    notifyIcon.Visible = false;
                    Application.Exit();
                    Application.ExitThread();
                }
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// 托盘隐藏界面
        /// </summary>
        public void MiniForm(bool isShowBalloonTip)
        {
            // Opacity is dropped to zero before hiding; the balloon tip, when requested, uses a
            // 5000 millisecond timeout and the text set in the designer.
            this.Opacity = 0;
            if (isShowBalloonTip)
            {
                notifyIcon.ShowBalloonTip(5000);
            }
            this.Hide();
        }

        #endregion

        /// <summary>
        /// Builds a fixed-size modal dialog around the system-settings control, owned by no form.
        /// </summary>
        private void btnSystemSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            BaseForm xMain = new BaseForm();
            xMain.Text = "系统设置";
            xMain.Width = 350;
            xMain.Height = 250;
            xMain.StartPosition = FormStartPosition.CenterParent;
            xMain.FormBorderStyle = FormBorderStyle.FixedSingle;
            xMain.ShowIcon = false;
            xMain.MinimizeBox = false;
            xMain.MaximizeBox = false;
            xMain.Controls.Add(new UcSystemSet());
            xMain.ShowDialog();
            xMain.Dispose();

            // Runs after the dialog closes, so a changed hotkey setting takes effect at once by
            // registering or unregistering.
            RegHotKey(ClientConfig.Instance.HasHotKey);
        }

        private void btnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            BaseForm xMain = new BaseForm();
            xMain.Text = "关于我们";
            xMain.Width = 330;
            xMain.Height = 230;
            xMain.StartPosition = FormStartPosition.CenterParent;
            xMain.FormBorderStyle = FormBorderStyle.FixedSingle;
            xMain.ShowIcon = false;
            xMain.MinimizeBox = false;
            xMain.MaximizeBox = false;
            // The version shown is the version of the running executable's assembly.
            xMain.Controls.Add(new UcAbout(Assembly.GetExecutingAssembly().GetName().Version.ToString()));
            xMain.ShowDialog();
            xMain.Dispose();
        }

        private void btnLinkExchange_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyShowPannel(Common.ClientPannelName.linkexchange);
        }

        /// <summary>
        /// 设置热键
        /// </summary>
        private void RegHotKey(bool isReg)
        {
            IntPtr hWnd = this.Handle;
            if (isReg)
            {
                ClientConfig.RegisterHotKey(hWnd, ClientConfig.Instance.HotKey, ClientConfig.KeyModifiers.Alt, 89);
            }
            else
            {
                ClientConfig.UnregisterHotKey(this.Handle, ClientConfig.Instance.HotKey);
            }
        }

        /// <summary>
        /// Disposes the designer components container and then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: page headers are hidden, so the single ribbon page's groups act as the
        /// whole menu. Each button's LargeImageIndex points into imageCollection, which the
        /// constructor later extends. The link-exchange group starts hidden, and the tray icon
        /// starts visible, which the hotkey toggle reads as the window being shown. The tray menu's
        /// show item reuses the double-click handler. The menu groups' Visible settings here can be
        /// changed at run time, as the constructor does for the outsourcing group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnTools = new DevExpress.XtraBars.BarButtonItem();
            this.btnSites = new DevExpress.XtraBars.BarButtonItem();
            this.btnSitesAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupKeywords = new DevExpress.XtraBars.BarButtonGroup();
            this.btnKeywords = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeywordsTab1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeywordsTab2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupKeywordsSub = new DevExpress.XtraBars.BarButtonGroup();
            this.btnKeywordsPage1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeywordsPage2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeywordsPage3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeywordsPage4 = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupKeywordsMore = new DevExpress.XtraBars.BarButtonGroup();
            this.btnKeywordsPage5 = new DevExpress.XtraBars.BarButtonItem();
            this.btnChangeUser = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnPay = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.btnHome = new DevExpress.XtraBars.BarButtonItem();
            this.btnSystemSet = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelegateSeo = new DevExpress.XtraBars.BarButtonItem();
            this.btnLinkExchange = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection = new DevExpress.Utils.ImageCollection();
            this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupIndex = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupSites = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupDelegateSeo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupLinkExchange = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupKeywords = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupPay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupUser = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon();
            this.contextMenuNotify = new System.Windows.Forms.ContextMenuStrip();
            this.menuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.contextMenuNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.btnIndex,
            this.btnTools,
            this.btnSites,
            this.btnSitesAdd,
            this.btnGroupKeywords,
            this.btnKeywords,
            this.btnKeywordsTab1,
            this.btnKeywordsTab2,
            this.btnGroupKeywordsSub,
            this.btnKeywordsPage1,
            this.btnKeywordsPage2,
            this.btnKeywordsPage3,
            this.btnKeywordsPage4,
            this.btnGroupKeywordsMore,
            this.btnKeywordsPage5,
            this.btnChangeUser,
            this.btnHelp,
            this.btnPay,
            this.btnExit,
            this.btnHome,
            this.btnSystemSet,
            this.btnAbout,
            this.btnDelegateSeo,
            this.btnLinkExchange});
            this.ribbon.LargeImages = this.imageCollection;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 32;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.SelectedPage = this.ribbonPage;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(990, 149);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // btnIndex
            // 
            this.btnIndex.Caption = "首页";
            this.btnIndex.Id = 1;
            this.btnIndex.ImageIndex = 0;
            this.btnIndex.LargeImageIndex = 0;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIndex_ItemClick);
            // 
            // btnTools
            // 
            this.btnTools.Caption = "工具箱";
            this.btnTools.Id = 2;
            this.btnTools.LargeImageIndex = 1;
            this.btnTools.Name = "btnTools";
            this.btnTools.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTools_ItemClick);
            // 
            // btnSites
            // 
            this.btnSites.Caption = "网站列表";
            this.btnSites.Id = 3;
            this.btnSites.LargeImageIndex = 5;
            this.btnSites.Name = "btnSites";
            this.btnSites.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSites_ItemClick);
            // 
            // btnSitesAdd
            // 
            this.btnSitesAdd.Caption = "添加网站";
            this.btnSitesAdd.Id = 5;
            this.btnSitesAdd.LargeImageIndex = 3;
            this.btnSitesAdd.Name = "btnSitesAdd";
            this.btnSitesAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSitesAdd_ItemClick);
            // 
            // btnGroupKeywords
            // 
            this.btnGroupKeywords.Caption = "关键词排名";
            this.btnGroupKeywords.Id = 6;
            this.btnGroupKeywords.Name = "btnGroupKeywords";
            // 
            // btnKeywords
            // 
            this.btnKeywords.Caption = "关键词排名";
            this.btnKeywords.Id = 7;
            this.btnKeywords.LargeImageIndex = 8;
            this.btnKeywords.Name = "btnKeywords";
            this.btnKeywords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywords_ItemClick);
            // 
            // btnKeywordsTab1
            // 
            this.btnKeywordsTab1.Caption = "关键词管理";
            this.btnKeywordsTab1.Id = 8;
            this.btnKeywordsTab1.LargeImageIndex = 5;
            this.btnKeywordsTab1.Name = "btnKeywordsTab1";
            this.btnKeywordsTab1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsTab1_ItemClick);
            // 
            // btnKeywordsTab2
            // 
            this.btnKeywordsTab2.Caption = "关键词分析";
            this.btnKeywordsTab2.Id = 9;
            this.btnKeywordsTab2.LargeImageIndex = 6;
            this.btnKeywordsTab2.Name = "btnKeywordsTab2";
            this.btnKeywordsTab2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsTab2_ItemClick);
            // 
            // btnGroupKeywordsSub
            // 
            this.btnGroupKeywordsSub.Caption = "关键词优化";
            this.btnGroupKeywordsSub.Id = 10;
            this.btnGroupKeywordsSub.Name = "btnGroupKeywordsSub";
            // 
            // btnKeywordsPage1
            // 
            this.btnKeywordsPage1.Caption = "关键词优化";
            this.btnKeywordsPage1.Id = 11;
            this.btnKeywordsPage1.LargeImageIndex = 3;
            this.btnKeywordsPage1.Name = "btnKeywordsPage1";
            this.btnKeywordsPage1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsPage1_ItemClick);
            // 
            // btnKeywordsPage2
            // 
            this.btnKeywordsPage2.Caption = "优化记录";
            this.btnKeywordsPage2.Id = 12;
            this.btnKeywordsPage2.LargeImageIndex = 6;
            this.btnKeywordsPage2.Name = "btnKeywordsPage2";
            this.btnKeywordsPage2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsPage2_ItemClick);
            // 
            // btnKeywordsPage3
            // 
            this.btnKeywordsPage3.Caption = "排名记录";
            this.btnKeywordsPage3.Id = 13;
            this.btnKeywordsPage3.LargeImageIndex = 7;
            this.btnKeywordsPage3.Name = "btnKeywordsPage3";
            this.btnKeywordsPage3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsPage3_ItemClick);
            // 
            // btnKeywordsPage4
            // 
            this.btnKeywordsPage4.Caption = "积分记录";
            this.btnKeywordsPage4.Id = 14;
            this.btnKeywordsPage4.LargeImageIndex = 8;
            this.btnKeywordsPage4.Name = "btnKeywordsPage4";
            this.btnKeywordsPage4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsPage4_ItemClick);
            // 
            // btnGroupKeywordsMore
            // 
            this.btnGroupKeywordsMore.Caption = "更多";
            this.btnGroupKeywordsMore.Id = 15;
            this.btnGroupKeywordsMore.LargeImageIndex = 8;
            this.btnGroupKeywordsMore.Name = "btnGroupKeywordsMore";
            // 
            // btnKeywordsPage5
            // 
            this.btnKeywordsPage5.Caption = "积分明细";
            this.btnKeywordsPage5.Id = 16;
            this.btnKeywordsPage5.LargeImageIndex = 9;
            this.btnKeywordsPage5.Name = "btnKeywordsPage5";
            this.btnKeywordsPage5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeywordsPage5_ItemClick);
            // 
            // btnChangeUser
            // 
            this.btnChangeUser.Caption = "切换用户";
            this.btnChangeUser.Id = 17;
            this.btnChangeUser.LargeImageIndex = 10;
            this.btnChangeUser.Name = "btnChangeUser";
            this.btnChangeUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnChangeUser_ItemClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "软件帮助";
            this.btnHelp.Id = 18;
            this.btnHelp.LargeImageIndex = 13;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            // 
            // btnPay
            // 
            this.btnPay.Caption = "升级会员";
            this.btnPay.Id = 19;
            this.btnPay.LargeImageIndex = 14;
            this.btnPay.Name = "btnPay";
            this.btnPay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPay_ItemClick);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "退出程序";
            this.btnExit.Id = 21;
            this.btnExit.LargeImageIndex = 11;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // btnHome
            // 
            this.btnHome.Caption = "软件主页";
            this.btnHome.Id = 25;
            this.btnHome.LargeImageIndex = 12;
            this.btnHome.Name = "btnHome";
            this.btnHome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHome_ItemClick);
            // 
            // btnSystemSet
            // 
            this.btnSystemSet.Caption = "系统设置";
            this.btnSystemSet.Id = 28;
            this.btnSystemSet.Name = "btnSystemSet";
            this.btnSystemSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSystemSet_ItemClick);
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "关于";
            this.btnAbout.Id = 29;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbout_ItemClick);
            // 
            // btnDelegateSeo
            // 
            this.btnDelegateSeo.Caption = "外包服务";
            this.btnDelegateSeo.Id = 30;
            this.btnDelegateSeo.LargeImageIndex = 2;
            this.btnDelegateSeo.Name = "btnDelegateSeo";
            this.btnDelegateSeo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelegateSeo_ItemClick);
            // 
            // btnLinkExchange
            // 
            this.btnLinkExchange.Caption = "链接交换";
            this.btnLinkExchange.Id = 31;
            this.btnLinkExchange.LargeImageIndex = 4;
            this.btnLinkExchange.Name = "btnLinkExchange";
            this.btnLinkExchange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLinkExchange_ItemClick);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.TransparentColor = System.Drawing.Color.White;
            // 
            // ribbonPage
            // 
            this.ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupIndex,
            this.groupSites,
            this.groupTools,
            this.groupDelegateSeo,
            this.groupLinkExchange,
            this.groupKeywords,
            this.groupPay,
            this.groupUser,
            this.groupHelp});
            this.ribbonPage.Name = "ribbonPage";
            this.ribbonPage.Text = "开始";
            // 
            // groupIndex
            // 
            this.groupIndex.ItemLinks.Add(this.btnIndex);
            this.groupIndex.Name = "groupIndex";
            this.groupIndex.ShowCaptionButton = false;
            this.groupIndex.Text = "首页";
            // 
            // groupSites
            // 
            this.groupSites.ItemLinks.Add(this.btnSites);
            this.groupSites.ItemLinks.Add(this.btnSitesAdd, true);
            this.groupSites.Name = "groupSites";
            this.groupSites.ShowCaptionButton = false;
            this.groupSites.Text = "网站管理";
            // 
            // groupTools
            // 
            this.groupTools.ItemLinks.Add(this.btnTools);
            this.groupTools.Name = "groupTools";
            this.groupTools.ShowCaptionButton = false;
            this.groupTools.Text = "工具";
            // 
            // groupDelegateSeo
            // 
            this.groupDelegateSeo.ItemLinks.Add(this.btnDelegateSeo);
            this.groupDelegateSeo.Name = "groupDelegateSeo";
            this.groupDelegateSeo.ShowCaptionButton = false;
            this.groupDelegateSeo.Text = "优化外包";
            // 
            // groupLinkExchange
            // 
            this.groupLinkExchange.ItemLinks.Add(this.btnLinkExchange);
            this.groupLinkExchange.Name = "groupLinkExchange";
            this.groupLinkExchange.ShowCaptionButton = false;
            this.groupLinkExchange.Text = "链接交换";
            this.groupLinkExchange.Visible = false;
            // 
            // groupKeywords
            // 
            this.groupKeywords.AllowMinimize = false;
            this.groupKeywords.ItemLinks.Add(this.btnKeywords);
            this.groupKeywords.ItemLinks.Add(this.btnKeywordsPage1, true);
            this.groupKeywords.ItemLinks.Add(this.btnKeywordsPage5, true);
            this.groupKeywords.Name = "groupKeywords";
            this.groupKeywords.ShowCaptionButton = false;
            this.groupKeywords.Text = "关键词";
            // 
            // groupPay
            // 
            this.groupPay.ItemLinks.Add(this.btnPay);
            this.groupPay.Name = "groupPay";
            this.groupPay.ShowCaptionButton = false;
            this.groupPay.Text = "升级会员";
            // 
            // groupUser
            // 
            this.groupUser.ItemLinks.Add(this.btnChangeUser);
            this.groupUser.ItemLinks.Add(this.btnExit, true);
            this.groupUser.Name = "groupUser";
            this.groupUser.ShowCaptionButton = false;
            this.groupUser.Text = "用户";
            // 
            // groupHelp
            // 
            this.groupHelp.ItemLinks.Add(this.btnHome);
            this.groupHelp.ItemLinks.Add(this.btnHelp);
            this.groupHelp.ItemLinks.Add(this.btnSystemSet);
            this.groupHelp.ItemLinks.Add(this.btnAbout);
            this.groupHelp.Name = "groupHelp";
            this.groupHelp.ShowCaptionButton = false;
            this.groupHelp.Text = "软件主页";
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 149);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(990, 526);
            this.pnlMain.TabIndex = 9;
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "程序已最小化到托盘，双击图标恢复显示";
            this.notifyIcon.BalloonTipTitle = "温馨提示";
            this.notifyIcon.ContextMenuStrip = this.contextMenuNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "SEO";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenuNotify
            // 
            this.contextMenuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShow,
            this.menuSeparator,
            this.menuExit});
            this.contextMenuNotify.Name = "contextMenuNotify";
            this.contextMenuNotify.Size = new System.Drawing.Size(101, 54);
            // 
            // menuShow
            // 
            this.menuShow.Image = SEO.Properties.Resources.ActiveRents_32x32;
            this.menuShow.Name = "menuShow";
            this.menuShow.Size = new System.Drawing.Size(100, 22);
            this.menuShow.Text = "显示";
            this.menuShow.Click += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "menuSeparator";
            this.menuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // menuExit
            // 
            this.menuExit.Image = SEO.Properties.Resources.Close_32x32;
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(100, 22);
            this.menuExit.Text = "退出";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 675);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SEO";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.contextMenuNotify.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
