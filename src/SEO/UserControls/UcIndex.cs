/*
 * Runs the home dashboard of the client. On load it builds the tool area, fills the welcome, score
 * and balance labels, points the ad browser at the user's site and starts a 15-minute
 * System.Timers.Timer. A BackgroundWorker then does a first status pass at once by calling the
 * same elapsed handler the timer uses, so the status display does not wait for the first tick.
 * Each pass runs off the UI thread: it calls UIPlus.ProcessApp for "SEO", checks whether a process
 * named SEO exists, sends label and alert updates back with BeginInvoke, may start the silent
 * updater, and starts another worker that records keyword ranks. Alert clicks are routed by
 * caption into the same handlers the buttons use, and tool buttons pass their ToolInfo to the host
 * through ClickTool.
 */
namespace SEO.UserControls
{
    using Common;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using Microsoft.VisualBasic.Devices;
    using Model.Client;
    using SEO.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public class UcIndex : BaseClientControl
    {
        /// <summary>
        /// Created in StartTimer. Being a System.Timers.Timer rather than a Forms timer, its
        /// Elapsed fires on a thread-pool thread, so every UI change it makes must go through
        /// BeginInvoke.
        /// </summary>
        private System.Timers.Timer statusTimer;
        /// <summary>
        /// Only StartTimer assigns this. StatusTimer_Elapsed measures the silent-update window from
        /// it, so re-login does not restart that window.
        /// </summary>
        private DateTime startTime;
        private IContainer components;
        private PanelControl loginPanel;
        private GroupControl commonFunctionsGroup;
        private GroupControl infoGroup;
        private SimpleButton reloginButton;
        private SimpleButton myAccountButton;
        private SimpleButton updateDataButton;
        private LabelControl scoreLabel;
        private LabelControl nameLabel;
        private LayoutControlGroup indexLayoutGroup;
        private LayoutControlItem loginPanelItem;
        private LayoutControl indexLayout;
        private LayoutControlItem toolsGroupItem;
        private GroupControl toolsGroup;
        private FlowLayoutPanel toolButtonsPanel;
        private LabelControl balanceLabel;
        private WebBrowser adBrowser;
        private PictureEdit statusPicture;
        private LabelControl serverStatusLabel;
        private SimpleButton rechargeButton;
        private LayoutControlItem adItem;
        private SimpleButton errorButton;
        private SimpleButton caseButton;
        private SimpleButton registerButton;

        /// <summary>
        /// The event arguments carry the ToolInfo taken from the clicked button's Tag.
        /// </summary>
        public delegate void ClickToolHandler(object sender, ClickToolEventArgs e);

        /// <summary>
        /// The host must subscribe before any tool button is clicked, because ToolButton_Click
        /// invokes this event directly.
        /// </summary>
        public event ClickToolHandler ClickTool;

        /// <summary>
        /// The role gates run once, from BaseConfig.UserInfo. registerButton sits at the same point
        /// as rechargeButton, and ShowUserInfo hides recharge for every enterprise user. So a 网站主
        /// enterprise account sees 用户注册 in that slot, while enterprise accounts of other roles see
        /// neither button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UcIndex()
        {
            InitializeComponent();
            // Routes clicks on popups raised through AlertMessage, including the server alerts at
            // the end of the class, to IndexAlert_Click.
            OnAlertClick += new AlertClickEventHandler(IndexAlert_Click);
            if (BaseConfig.UserInfo.Role != UserRole.系统管理员)
            {
                caseButton.Visible = false;
            }
            if (BaseConfig.UserInfo.Role == UserRole.网站主 && BaseConfig.UserInfo.UserLevel == UserLevel.企业用户)
            {
                registerButton.Visible = true;
            }
        }

        /// <summary>
        /// The UI-bound steps run first on the UI thread. StartTimer comes before the worker so
        /// that startTime is already set when the worker's status pass reads it. The slower calls
        /// go to the worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UcIndex_Load(object sender, EventArgs e)
        {
            InitTools();
            ShowUserInfo();
            StartTimer();
            InitAdBrowser();
            var worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(LoadWorker_DoWork);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, in this order. There is no try block here, so an exception in
        /// one step skips all the steps after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GetUrlList();
            // Passing nulls works because the handler never reads sender or e. This gives a status
            // reading at load instead of after the first 15-minute interval.
            StatusTimer_Elapsed(null, null);
            CheckMessage();
            UpdateUserInfo();
            CleanTempFolder();
        }

        /// <summary>
        /// Dispatches on a substring of the alert caption. The server alerts use the caption "新消息",
        /// so clicking one of them lands in StatusPicture_Click. That handler opens the error log
        /// only while the status label reads offline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IndexAlert_Click(object sender, AlertClickEventArgs e)
        {
            var caption = e.Info.Caption;
            if (caption.Contains("检查更新"))
            {
                try
                {
                    // When the updater exe exists, it is started and this thread's message loop is
                    // ended. When it is missing, the user is told the version is already current.
                    if (File.Exists(string.Format("{0}\\{1}", Application.StartupPath, "SEOAutoUpdate.exe")))
                    {
                        var uiPlus = new UIPlus();
                        uiPlus.ProcessApp("SEOAutoUpdate", 1);
                        Application.ExitThread();
                    }
                    else
                    {
                        XtraMessageBox.Show("您现在使用的已经是最新版本了!", "提示");
                    }
                }
                catch (Exception ex)
                {
                    // Failures here are only logged, and the application keeps running.
                    Logs.Error(MethodBase.GetCurrentMethod().DeclaringType, "刷新网站数据时出错", ex);
                }
            }
            else
            {
                if (caption.Contains("错误日志"))
                {
                    ErrorButton_Click(null, null);
                    return;
                }
                if (caption.Contains("新消息"))
                {
                    StatusPicture_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Enterprise users never see the recharge button. Free users get an extra prompt whose
        /// colour and size tags render because nameLabel.AllowHtmlString is set in
        /// InitializeComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowUserInfo()
        {
            rechargeButton.Visible = !(BaseConfig.UserInfo.UserLevel == UserLevel.企业用户);
            nameLabel.Text = string.Format("欢迎你 <color=red>{0}</color> ", BaseConfig.UserInfo.Username);
            nameLabel.Text += (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户) ? "(<size=9><color=red>购买服务,尽享好处!</color></size>)" : string.Empty;
            SetScore();
        }

        /// <summary>
        /// Public so that other code can refresh both labels after the account changes. Any failure
        /// is rethrown as a plain Exception carrying a fixed message, so callers must catch it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetScore()
        {
            try
            {
                scoreLabel.Text = string.Format("账户积分: <color=red>{0}</color>", BaseConfig.UserInfo.Score);
                balanceLabel.Text = string.Format("账户余额: <color=red>{0}</color>", BaseConfig.UserInfo.Money);
            }
            catch (Exception)
            {
                throw new Exception("设置可用积分和账户余额时出错,可能账户在其他客户端登陆");
            }
        }

        /// <summary>
        /// The sites-manage control fills toolsGroup. Quick-tool buttons go into toolButtonsPanel
        /// inside the common-functions group, and a null or empty HomeTools leaves that panel
        /// empty. Each button is 119×35 pixels (0x77 by 0x23), the flow panel wraps them, and each
        /// button's Tag keeps its ToolInfo for the click handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitTools()
        {
            var controls = this.toolsGroup.Controls;
            UcSitesManage sitesManage = new UcSitesManage
            {
                Dock = DockStyle.Fill
            };
            controls.Add(sitesManage);
            if ((BaseConfig.HomeTools != null) && (BaseConfig.HomeTools.Count > 0))
            {
                foreach (ToolInfo tool in BaseConfig.HomeTools)
                {
                    SimpleButton btn = new SimpleButton
                    {
                        Text = tool.Name,
                        Width = 0x77,
                        Height = 0x23,
                        Image = tool.Image,
                        Tag = tool
                    };
                    btn.GotFocus += new EventHandler(ToolButton_GotFocus);
                    btn.Click += new EventHandler(ToolButton_Click);
                    toolButtonsPanel.Controls.Add(btn);
                }
            }
        }

        /// <summary>
        /// Moves focus back to this user control as soon as a tool button gets it, so the tool
        /// buttons never keep keyboard focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolButton_GotFocus(object sender, EventArgs e)
        {
            Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolButton_Click(object sender, EventArgs e)
        {
            // InitTools put the ToolInfo in Tag, so casting it back identifies which tool was
            // clicked.
            ToolInfo tool = (sender as SimpleButton).Tag as ToolInfo;
            var args = new ClickToolEventArgs
            {
                Tool = tool
            };
            ClickTool(this, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitAdBrowser()
        {
            try
            {
                if (RequestPlus.IsUrl(BaseConfig.UserInfo.SiteUrl))
                {
                    adBrowser.Navigate(string.Format("http://{0}/TalbeLorOnline/default.aspx?type=client&str={0}&cookie=", BaseConfig.UserInfo.SiteUrl));
                }
                else
                {
                    adBrowser.Navigate("http://localhost/TalbeLorOnline/default.aspx?type=client");
                }
                // Places the browser behind its sibling controls in z-order inside indexLayout.
                adBrowser.SendToBack();
                UIPlus.ClearMemory();
            }
            catch (Exception ex)
            {
                adBrowser.Navigate("http://localhost/TalbeLorOnline/default.aspx?type=client");
                Logs.Error("首页初始化广告Web时出现异常", ex);
                BLL.Client.OprBugs.Error("首页初始化广告Web时出现异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[] { BaseConfig.UserInfo.SiteUrl });
            }
        }

        /// <summary>
        /// Shows a modal 420×480 dialog hosting UcUserData. ShowDialog blocks until the dialog
        /// closes, and nothing on the dashboard is refreshed afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyAccountButton_Click(object sender, EventArgs e)
        {
            var form = new BaseForm
            {
                Height = 480,
                Width = 420,
                ShowIcon = false,
                Text = "我的账户",
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false
            };
            var controls = form.Controls;
            var content = new UcUserData
            {
                Dock = DockStyle.Fill
            };
            controls.Add(content);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Shows a modal dialog hosting UcAgentRecharge. The FormClosed handler calls ReLogin
        /// however the dialog closes, so the session is refreshed after it every time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterButton_Click(object sender, EventArgs e)
        {
            var form = new BaseForm
            {
                Height = 480,
                Width = 420,
                ShowIcon = false,
                Text = "用户注册",
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false
            };
            form.FormClosed += new FormClosedEventHandler(RegisterForm_FormClosed);
            var controls = form.Controls;
            UcAgentRecharge content = new UcAgentRecharge
            {
                Dock = DockStyle.Fill
            };
            controls.Add(content);
            form.ShowDialog();
            form.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReLogin();
        }

        /// <summary>
        /// The success tooltip appears only if ReLogin returns without throwing. On failure the
        /// exception is logged, and the first tooltip is the only feedback the user gets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloginButton_Click(object sender, EventArgs e)
        {
            try
            {
                ShowToolTip(reloginButton, "]正在重新登录...", 3000, "系统提示");
                ReLogin();
                ShowToolTip(reloginButton, "重新登录成功", 3000, "系统提示");
                UIPlus.ClearMemory();
            }
            catch (Exception ex)
            {
                Logs.Error("重新登录时出现异常", ex);
            }
        }

        /// <summary>
        /// Type.GetMethod(string) finds public methods only. If the parent form has no public
        /// UpdateView, the button does nothing; if it has one, it is called with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDataButton_Click(object sender, EventArgs e)
        {
            var type = ParentForm.GetType();
            MethodInfo method = type.GetMethod("UpdateView");
            if (method != null)
            {
                method.Invoke(ParentForm, null);
            }
        }

        /// <summary>
        /// Shows a 570×310 dialog (0x23a by 0x136) hosting UcOnLine. The button is hidden for
        /// enterprise users by ShowUserInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RechargeButton_Click(object sender, EventArgs e)
        {
            var form = new BaseForm
            {
                StartPosition = FormStartPosition.CenterParent,
                Height = 0x136,
                Width = 0x23a,
                ShowIcon = false,
                MaximizeBox = false,
                MinimizeBox = false,
                Text = "用户充值"
            };
            var controls = form.Controls;
            UcOnLine content = new UcOnLine
            {
                Dock = DockStyle.Fill
            };
            controls.Add(content);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Opens UcMessageList in a 570×310 dialog. It is reached from errorButton and from alerts
        /// whose caption contains 错误日志.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ErrorButton_Click(object sender, EventArgs e)
        {
            var form = new BaseForm
            {
                StartPosition = FormStartPosition.CenterParent,
                Height = 0x136,
                Width = 0x23a,
                ShowIcon = false,
                MinimizeBox = false,
                Text = "消 息 列 表"
            };
            var controls = form.Controls;
            UcMessageList content = new UcMessageList
            {
                Dock = DockStyle.Fill
            };
            controls.Add(content);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// This is an exact string match against the text that ShowServerOffline sets. Changing
        /// that text in one place without the other stops this dialog from ever opening. While the
        /// server shows online, a click does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatusPicture_Click(object sender, EventArgs e)
        {
            if (serverStatusLabel.Text != "服务器离线")
            {
                return;
            }
            var form = new BaseForm
            {
                StartPosition = FormStartPosition.CenterParent,
                Height = 0x136,
                Width = 0x23a,
                ShowIcon = false,
                MaximizeBox = false,
                MinimizeBox = false,
                Text = "错 误 日 志"
            };
            var controls = form.Controls;
            UcError content = new UcError
            {
                Dock = DockStyle.Fill
            };
            controls.Add(content);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Only reachable by system administrators, because the constructor hides the button for
        /// every other role. The dialog is 740 pixels wide (0x2e4) to fit UcCaseSearch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CaseButton_Click(object sender, EventArgs e)
        {
            var form = new BaseForm
            {
                StartPosition = FormStartPosition.CenterParent,
                Height = 0x136,
                Width = 0x2e4,
                ShowIcon = false,
                MaximizeBox = false,
                MinimizeBox = false,
                Text = "案例查询"
            };
            var controls = form.Controls;
            UcCaseSearch content = new UcCaseSearch
            {
                Dock = DockStyle.Fill
            };
            controls.Add(content);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Acts only on the 10th, 20th and 30th of the month, because Day % 10 is zero only on
        /// those days. The folder is deleted recursively, and any error is swallowed so the startup
        /// worker still finishes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CleanTempFolder()
        {
            try
            {
                if ((DateTime.Now.Day % 10 == 0) && Directory.Exists(Application.StartupPath + @"\wordpress1"))
                {
                    Directory.Delete(Application.StartupPath + @"\wordpress1", true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fetches the tracked entries from "Tops/List" and looks up each keyword's rank against
        /// the root of its URL. An entry with a non-empty Title is looked up as a snapshot keyword.
        /// A record with a fresh Guid is posted only when the rank is zero or more, so negative
        /// results are never stored. An exception on one entry ends the loop for all remaining
        /// entries and is only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RankWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var apiManager = new SEO.Dal.HttpApiManager();
                ResultData<List<Top3>> result = apiManager.Request_Get<List<Top3>>("Tops/List", null);
                if (!result.IsError && (result.Data != null))
                {
                    foreach (Top3 top in result.Data)
                    {
                        KeywordRankInfo rankInfo = new BLL.Client.Baidu().GetRankInfo(top.KeyWord, RequestPlus.GetRootUrl(top.Url), string.IsNullOrEmpty(top.Title) ? KeywordType.PC端 : KeywordType.PC端快照, top.Title, 0, false);
                        if ((rankInfo != null) && (rankInfo.Rank >= 0))
                        {
                            apiManager.Request_Post<string>("Tops/AddRecord", new Top3Record
                            {
                                Rank = rankInfo.Rank,
                                Top3Id = top.Id,
                                Id = Guid.NewGuid()
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error("首页获取排名时出错了", ex);
            }
        }

        /// <summary>
        /// 900000 ms is 15 minutes. AutoReset makes the timer repeat, and setting Enabled and
        /// calling Start both start the same timer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartTimer()
        {
            startTime = DateTime.Now;
            statusTimer = new System.Timers.Timer();
            statusTimer.Interval = 900000d;
            statusTimer.Elapsed += new ElapsedEventHandler(StatusTimer_Elapsed);
            statusTimer.Enabled = true;
            statusTimer.AutoReset = true;
            statusTimer.Start();
        }

        /// <summary>
        /// Public so the host can stop the ticks. It does nothing if StartTimer never ran, and a
        /// tick already in progress still runs to its end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopTimer()
        {
            if (statusTimer != null)
            {
                statusTimer.Stop();
            }
        }

        /// <summary>
        /// Called both by the timer and once by the load worker. It returns early when disposed or
        /// when no handle exists, because the BeginInvoke calls below need a handle. The two try
        /// blocks are independent, so a failure in the first still lets the status, update and rank
        /// steps run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatusTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            try
            {
                // Converts bytes to megabytes by dividing by 1024 twice and compares with 4000
                // (0xfa0). For example, 8 GB gives 8192 MB and mode 2, while 2 GB gives 2048 MB
                // and mode 1.
                ComputerInfo info = new ComputerInfo();
                if ((info.TotalPhysicalMemory / 0x400L) / 0x400L > 0xfa0L)
                {
                    new UIPlus().ProcessApp("SEO", 2);
                }
                else
                {
                    new UIPlus().ProcessApp("SEO", 1);
                }
            }
            catch (Exception ex)
            {
                // Chooses a response by message text and by exception type name. Timeouts are
                // silently ignored, FileNotFoundException is shown in a message box, and anything
                // unmatched is logged and sent to the bug service.
                var form = FindForm();
                if (ex.Message.Contains("015F"))
                {
                    if ((form != null) && form.IsHandleCreated)
                    {
                        form.BeginInvoke(new ThreadStart(AlertServerFrozen));
                    }
                }
                else if (ex.GetType().FullName == "System.NullReferenceException")
                {
                    if ((form != null) && form.IsHandleCreated)
                    {
                        form.BeginInvoke(new ThreadStart(AlertServerNoResponse));
                    }
                }
                else if (!(ex.GetType().FullName == "System.TimeoutException"))
                {
                    if (ex.Message.Contains("不是一个 Win32 应用程序"))
                    {
                        if ((form != null) && form.IsHandleCreated)
                        {
                            form.BeginInvoke(new ThreadStart(AlertFirewall));
                        }
                    }
                    else if (ex.GetType().FullName == "System.IO.FileNotFoundException")
                    {
                        if ((form != null) && form.IsHandleCreated)
                        {
                            form.BeginInvoke(new MethodInvoker(() => XtraMessageBox.Show(ex.Message)));
                        }
                    }
                    else
                    {
                        Logs.Error(MethodBase.GetCurrentMethod().DeclaringType, "通过系统计数器获取本软件实时Cpu使用率时出现异常", ex);
                        BLL.Client.OprBugs.Error("通过系统计数器获取本软件实时Cpu使用率时出现异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
                    }
                }
            }
            try
            {
                // Whether a process named SEO is running decides online or offline, whatever
                // ProcessApp did above.
                Process[] processesByName = Process.GetProcessesByName("SEO");
                if (processesByName.Length > 0)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new ThreadStart(ShowServerOnline));
                    }
                }
                else if (IsHandleCreated)
                {
                    BeginInvoke(new ThreadStart(ShowServerOffline));
                }
                // CheckUpdate runs on every tick, but the updater starts only once TimeSpan.Days
                // exceeds 3, which means four full days after StartTimer. For example, a start on
                // Monday at 09:00 first qualifies on the first tick at or after Friday 09:00.
                bool hasUpdate = CheckUpdate();
                if ((DateTime.Now - startTime).Days > 3)
                {
                    if (hasUpdate)
                    {
                        try
                        {
                            if (File.Exists(Application.StartupPath + @"\SEOAutoUpdate.exe"))
                            {
                                var uiPlus = new UIPlus();
                                uiPlus.ProcessApp("SEOAutoUpdate", 1);
                                BeginInvoke(new MethodInvoker(Application.ExitThread));
                            }
                        }
                        catch (Exception updateEx)
                        {
                            Logs.Error(MethodBase.GetCurrentMethod().DeclaringType, "使用静默升级工具时出错", updateEx);
                        }
                    }
                }
                // A new worker is created on every pass, so rank records are written once at load
                // and then every 15 minutes.
                var rankWorker = new BackgroundWorker();
                rankWorker.DoWork += new DoWorkEventHandler(RankWorker_DoWork);
                rankWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logs.Error("获取服务器状态时出错了!", ex);
                // Failures with these two messages are logged but not sent to the bug service.
                if (ex.Message.Contains("由于系统缺陷而终止了"))
                {
                    return;
                }
                if (ex.Message.Contains("远程主机强迫关闭"))
                {
                    return;
                }
                BLL.Client.OprBugs.Error("获取服务器状态时出错了!", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A left panel is held at a width of 269 pixels (0x10d) and holds the
        /// info and common-function groups. The tools group sits to its right, and the ad browser
        /// spans the bottom strip, 140 pixels high. registerButton and rechargeButton share the
        /// point (90,139), and registerButton starts hidden. The Load handler is attached here, so
        /// UcIndex_Load runs when the control is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            indexLayout = new LayoutControl();
            adBrowser = new WebBrowser();
            loginPanel = new PanelControl();
            commonFunctionsGroup = new GroupControl();
            toolButtonsPanel = new FlowLayoutPanel();
            infoGroup = new GroupControl();
            registerButton = new SimpleButton();
            caseButton = new SimpleButton();
            nameLabel = new LabelControl();
            errorButton = new SimpleButton();
            rechargeButton = new SimpleButton();
            serverStatusLabel = new LabelControl();
            balanceLabel = new LabelControl();
            reloginButton = new SimpleButton();
            myAccountButton = new SimpleButton();
            updateDataButton = new SimpleButton();
            scoreLabel = new LabelControl();
            statusPicture = new PictureEdit();
            toolsGroup = new GroupControl();
            indexLayoutGroup = new LayoutControlGroup();
            loginPanelItem = new LayoutControlItem();
            toolsGroupItem = new LayoutControlItem();
            adItem = new LayoutControlItem();
            ((ISupportInitialize)indexLayout).BeginInit();
            indexLayout.SuspendLayout();
            ((ISupportInitialize)loginPanel).BeginInit();
            loginPanel.SuspendLayout();
            ((ISupportInitialize)commonFunctionsGroup).BeginInit();
            commonFunctionsGroup.SuspendLayout();
            ((ISupportInitialize)infoGroup).BeginInit();
            infoGroup.SuspendLayout();
            statusPicture.Properties.BeginInit();
            ((ISupportInitialize)toolsGroup).BeginInit();
            ((ISupportInitialize)indexLayoutGroup).BeginInit();
            ((ISupportInitialize)loginPanelItem).BeginInit();
            ((ISupportInitialize)toolsGroupItem).BeginInit();
            ((ISupportInitialize)adItem).BeginInit();
            SuspendLayout();

            indexLayout.Controls.Add(adBrowser);
            indexLayout.Controls.Add(loginPanel);
            indexLayout.Controls.Add(toolsGroup);
            indexLayout.Dock = DockStyle.Fill;
            indexLayout.Location = new Point(0, 0);
            indexLayout.Name = "IndexLC";
            indexLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(0x239, 0xca, 250, 0x184));
            indexLayout.Root = indexLayoutGroup;
            indexLayout.Size = new Size(0x31d, 0x218);
            indexLayout.TabIndex = 2;
            indexLayout.Text = "IndexLC";

            adBrowser.IsWebBrowserContextMenuEnabled = false;
            adBrowser.Location = new Point(12, 0x184);
            adBrowser.MinimumSize = new Size(20, 20);
            adBrowser.Name = "adWb";
            adBrowser.ScriptErrorsSuppressed = true;
            adBrowser.ScrollBarsEnabled = false;
            adBrowser.Size = new Size(0x305, 0x88);
            adBrowser.TabIndex = 0;
            adBrowser.Url = new Uri("http://localhost/TalbeLorOnline/default.aspx?type=client", UriKind.Absolute);
            adBrowser.WebBrowserShortcutsEnabled = false;

            loginPanel.Controls.Add(commonFunctionsGroup);
            loginPanel.Controls.Add(infoGroup);
            loginPanel.Location = new Point(12, 12);
            loginPanel.Name = "loginpPl";
            loginPanel.Size = new Size(0x109, 0x174);
            loginPanel.TabIndex = 5;

            commonFunctionsGroup.Controls.Add(toolButtonsPanel);
            commonFunctionsGroup.Location = new Point(2, 0xad);
            commonFunctionsGroup.Margin = new Padding(3, 10, 3, 3);
            commonFunctionsGroup.Name = "gbxx";
            commonFunctionsGroup.Size = new Size(0x103, 0xb0);
            commonFunctionsGroup.TabIndex = 1;
            commonFunctionsGroup.Text = "常用功能";

            toolButtonsPanel.Dock = DockStyle.Fill;
            toolButtonsPanel.Location = new Point(2, 0x17);
            toolButtonsPanel.Name = "loginList";
            toolButtonsPanel.Padding = new Padding(2, 15, 2, 0);
            toolButtonsPanel.Size = new Size(0x101, 0x97);
            toolButtonsPanel.TabIndex = 0;

            infoGroup.Controls.Add(registerButton);
            infoGroup.Controls.Add(caseButton);
            infoGroup.Controls.Add(nameLabel);
            infoGroup.Controls.Add(errorButton);
            infoGroup.Controls.Add(rechargeButton);
            infoGroup.Controls.Add(serverStatusLabel);
            infoGroup.Controls.Add(balanceLabel);
            infoGroup.Controls.Add(reloginButton);
            infoGroup.Controls.Add(myAccountButton);
            infoGroup.Controls.Add(updateDataButton);
            infoGroup.Controls.Add(scoreLabel);
            infoGroup.Controls.Add(statusPicture);
            infoGroup.Dock = DockStyle.Top;
            infoGroup.Location = new Point(2, 2);
            infoGroup.Name = "gbb";
            infoGroup.Size = new Size(0x103, 0xad);
            infoGroup.TabIndex = 0;
            infoGroup.Text = "信息";

            registerButton.Location = new Point(90, 139);
            registerButton.Name = "registbtn";
            registerButton.Size = new Size(0x4b, 0x17);
            registerButton.TabIndex = 13;
            registerButton.Text = "用户注册";
            registerButton.Visible = false;
            registerButton.Click += new EventHandler(RegisterButton_Click);

            caseButton.Location = new Point(0xb1, 139);
            caseButton.Name = "caseBtn";
            caseButton.Size = new Size(0x4b, 0x17);
            caseButton.TabIndex = 12;
            caseButton.Text = "案例查询";
            caseButton.Click += new EventHandler(CaseButton_Click);

            nameLabel.AllowHtmlString = true;
            nameLabel.Location = new Point(14, 0x20);
            nameLabel.Name = "Lbname";
            nameLabel.Size = new Size(0x5f, 15);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "欢迎...";

            errorButton.Location = new Point(9, 139);
            errorButton.Name = "errorbtn";
            errorButton.Size = new Size(0x4b, 0x17);
            errorButton.TabIndex = 11;
            errorButton.Text = "错误日志";
            errorButton.Click += new EventHandler(ErrorButton_Click);

            rechargeButton.Location = new Point(90, 139);
            rechargeButton.Name = "OnlineBtn";
            rechargeButton.Size = new Size(0x4b, 0x17);
            rechargeButton.TabIndex = 9;
            rechargeButton.Text = "用户充值";
            rechargeButton.Click += new EventHandler(RechargeButton_Click);

            serverStatusLabel.Location = new Point(0xcc, 0x56);
            serverStatusLabel.Name = "Licensed";
            serverStatusLabel.Size = new Size(0x30, 14);
            serverStatusLabel.TabIndex = 8;
            serverStatusLabel.Text = "服务器";

            balanceLabel.AllowHtmlString = true;
            balanceLabel.Location = new Point(14, 0x55);
            balanceLabel.Name = "ljTimeLb";
            balanceLabel.Size = new Size(0x53, 15);
            balanceLabel.TabIndex = 5;
            balanceLabel.Text = "账户余额:";

            reloginButton.Location = new Point(0xb1, 110);
            reloginButton.Name = "relogin";
            reloginButton.Size = new Size(0x4b, 0x17);
            reloginButton.TabIndex = 4;
            reloginButton.Tag = "";
            reloginButton.Text = "重新登输";
            reloginButton.Click += new EventHandler(ReloginButton_Click);

            myAccountButton.Location = new Point(90, 110);
            myAccountButton.Name = "myAccount";
            myAccountButton.Size = new Size(0x4b, 0x17);
            myAccountButton.TabIndex = 3;
            myAccountButton.Text = "个人中心";
            myAccountButton.Click += new EventHandler(MyAccountButton_Click);

            updateDataButton.Appearance.ForeColor = Color.FromArgb(0x33, 0x66, 0x99);
            updateDataButton.Appearance.Options.UseForeColor = true;
            updateDataButton.Location = new Point(9, 110);
            updateDataButton.Name = "clientUpdate";
            updateDataButton.Size = new Size(0x4b, 0x17);
            updateDataButton.TabIndex = 2;
            updateDataButton.Text = "更新数据";
            updateDataButton.Click += new EventHandler(UpdateDataButton_Click);

            scoreLabel.AllowHtmlString = true;
            scoreLabel.Location = new Point(14, 0x3a);
            scoreLabel.Name = "lbbalance";
            scoreLabel.Size = new Size(0x68, 14);
            scoreLabel.TabIndex = 1;
            scoreLabel.Text = "账户积分: 0.00";

            statusPicture.Cursor = Cursors.Hand;
            statusPicture.EditValue = Resources.scan3;
            statusPicture.Location = new Point(0xcd, 0x20);
            statusPicture.Name = "ptRecord";
            statusPicture.Properties.Appearance.BackColor = Color.Transparent;
            statusPicture.Properties.Appearance.Options.UseBackColor = true;
            statusPicture.Properties.BorderStyle = BorderStyles.NoBorder;
            statusPicture.Properties.ShowMenu = false;
            statusPicture.Properties.SizeMode = PictureSizeMode.Zoom;
            statusPicture.Size = new Size(0x30, 0x2f);
            statusPicture.TabIndex = 7;
            statusPicture.ToolTip = "认证记录";
            statusPicture.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            statusPicture.ToolTipTitle = "提示";
            statusPicture.Click += new EventHandler(StatusPicture_Click);

            toolsGroup.Location = new Point(0x119, 12);
            toolsGroup.Name = "gbzy";
            toolsGroup.Size = new Size(0x1f8, 0x174);
            toolsGroup.TabIndex = 6;
            toolsGroup.Text = "常用工具";

            indexLayoutGroup.CustomizationFormText = "Root";
            indexLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            indexLayoutGroup.GroupBordersVisible = false;
            indexLayoutGroup.Items.AddRange(new BaseLayoutItem[] { loginPanelItem, toolsGroupItem, adItem });
            indexLayoutGroup.Location = new Point(0, 0);
            indexLayoutGroup.Name = "IndexLCGroup";
            indexLayoutGroup.Size = new Size(0x31d, 0x218);
            indexLayoutGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            indexLayoutGroup.Text = "IndexLCGroup";
            indexLayoutGroup.TextVisible = false;

            loginPanelItem.Control = loginPanel;
            loginPanelItem.CustomizationFormText = "loginPpl";
            loginPanelItem.Location = new Point(0, 0);
            loginPanelItem.MaxSize = new Size(0x10d, 0);
            loginPanelItem.MinSize = new Size(0x10d, 0x18);
            loginPanelItem.Name = "loginPpl";
            loginPanelItem.Size = new Size(0x10d, 0x178);
            loginPanelItem.SizeConstraintsType = SizeConstraintsType.Custom;
            loginPanelItem.Text = "loginPpl";
            loginPanelItem.TextSize = new Size(0, 0);
            loginPanelItem.TextToControlDistance = 0;
            loginPanelItem.TextVisible = false;

            toolsGroupItem.Control = toolsGroup;
            toolsGroupItem.CustomizationFormText = "nowuseGb";
            toolsGroupItem.Location = new Point(0x10d, 0);
            toolsGroupItem.Name = "nowuseGb";
            toolsGroupItem.Size = new Size(0x1fc, 0x178);
            toolsGroupItem.Text = "nowuseGb";
            toolsGroupItem.TextSize = new Size(0, 0);
            toolsGroupItem.TextToControlDistance = 0;
            toolsGroupItem.TextVisible = false;

            adItem.Control = adBrowser;
            adItem.CustomizationFormText = "广告";
            adItem.Location = new Point(0, 0x178);
            adItem.Name = "广告";
            adItem.Size = new Size(0x309, 140);
            adItem.Text = "广告";
            adItem.TextSize = new Size(0, 0);
            adItem.TextToControlDistance = 0;
            adItem.TextVisible = false;

            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(indexLayout);
            Name = "UcIndex";
            Size = new Size(0x31d, 0x218);
            base.Load += new EventHandler(UcIndex_Load);

            ((ISupportInitialize)indexLayout).EndInit();
            indexLayout.ResumeLayout(false);
            ((ISupportInitialize)loginPanel).EndInit();
            loginPanel.ResumeLayout(false);
            ((ISupportInitialize)commonFunctionsGroup).EndInit();
            commonFunctionsGroup.ResumeLayout(false);
            ((ISupportInitialize)infoGroup).EndInit();
            infoGroup.ResumeLayout(false);
            infoGroup.PerformLayout();
            statusPicture.Properties.EndInit();
            ((ISupportInitialize)toolsGroup).EndInit();
            ((ISupportInitialize)indexLayoutGroup).EndInit();
            ((ISupportInitialize)loginPanelItem).EndInit();
            ((ISupportInitialize)toolsGroupItem).EndInit();
            ((ISupportInitialize)adItem).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Carries the ToolInfo of the clicked tool button to ClickTool subscribers.
        /// </summary>
        public class ClickToolEventArgs : EventArgs
        {
            private ToolInfo tool;

            public ToolInfo Tool
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return tool;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    tool = value;
                }
            }
        }

        /// <summary>
        /// The three alert helpers run on the form's thread through BeginInvoke. They all use the
        /// caption "新消息", so a click on any of them is routed by IndexAlert_Click to
        /// StatusPicture_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertServerFrozen()
        {
            AlertMessage(FindForm(), "新消息", "服务器已被冻结,请检查路由是否可用!", 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertServerNoResponse()
        {
            AlertMessage(FindForm(), "新消息", "服务器已被冻结,请检查路由是否可用!", 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertFirewall()
        {
            AlertMessage(FindForm(), "新消息", "服务器已停止工作,可能由于关闭防火墙导致,请打开防火墙!", 10);
        }

        /// <summary>
        /// Sets the image, text and colour together. The offline text written below is the value
        /// StatusPicture_Click compares against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowServerOnline()
        {
            statusPicture.Image = Resources.scan1;
            serverStatusLabel.Text = "服务器正常";
            serverStatusLabel.ForeColor = Color.Green;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowServerOffline()
        {
            statusPicture.Image = Resources.scan2;
            serverStatusLabel.Text = "服务器离线";
            serverStatusLabel.ForeColor = Color.Red;
        }
    }
}
