/*
 * Gives every panel shared helpers that reach the hosting form by reflection, share one client
 * configuration, and show tooltips and timed alert popups. ReLogin starts a background thread that
 * logs in again under a static lock, copies the returned score, money and password into the shared
 * configuration, refreshes the index panel and then reloads the website list. Separately, a
 * one-shot ten-second timer checks important notices, updates and inbox messages, and pushes user
 * info for free users. Work done off the UI thread reaches controls only by posting through
 * BeginInvoke or Invoke. Network failures can be passed to NetWorkErrorMessage, which may offer to
 * switch the machine to two fixed DNS servers.
 */
using SEO.Dal;
using static DataType.Send_Login;
using Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Timers;
using System.IO;
using System.Xml;
using System.Reflection;
using Model.Client;
using System.Net;
using Newtonsoft.Json.Linq;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;

namespace SEO.UserControls
{
    /// <summary>
    /// 公共Control基类
    /// </summary>
    public class BaseClientControl : ControlBase
    {
        /// <summary>
        /// Empty in the base, so calling it on a panel that does not override it has no effect.
        /// </summary>
        public virtual void FocusUrl(string url)
        {

        }

        /// <summary>
        /// 查询控件
        /// </summary>
        /// <param name="controlType"></param>
        /// <param name="controlName"></param>
        /// <returns></returns>
        protected internal BaseClientControl FindControl(Type controlType, string controlName = "")
        {
            // Stays null unless the parent form has a public FindControl method that returns a
            // BaseClientControl; any other return type also yields null through the as cast.
            BaseClientControl control = null;
            try
            {
                if (ParentForm != null)
                {
                    Type t = ParentForm.GetType();
                    // GetMethod by name alone throws AmbiguousMatchException if the form declares
                    // more than one public FindControl overload; that exception is caught below,
                    // logged and reported, and null is returned.
                    MethodInfo method = t.GetMethod("FindControl");
                    if (method != null)
                    {
                        // Arguments are passed by position, so the form's method must take a Type
                        // followed by a string; callers that omit controlName pass the empty
                        // string.
                        object obj = method.Invoke(ParentForm, new object[] { controlType, controlName });
                        if (obj != null)
                        {
                            control = obj as BaseClientControl;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The report carries the requested type's full name and the name, so controlType
                // must be non-null for it to be built. Exceptions thrown inside the form's method
                // arrive here wrapped in TargetInvocationException.
                Logs.Error("FindControl查询含有父form的方法调用请求", ex);
                BLL.Client.OprBugs.Error("FindControl查询含有父form的方法调用请求", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[] { controlType.FullName, controlName });
            }
            return control;
        }

        /// <summary>
        /// 只显示指定的
        /// </summary>
        /// <param name="pannel"></param>
        /// <param name="index"></param>
        protected internal void OnlyShowPannel(ClientPannelName pannel, int index)
        {
            if (ParentForm != null)
            {
                Type t = ParentForm.GetType();
                // Unlike FindControl, the lookup names the exact parameter types, so overloads
                // with other signatures are ignored. With no parent form or no match the call does
                // nothing, and with no try block an exception from the form's method propagates to
                // the caller wrapped in TargetInvocationException.
                MethodInfo method = t.GetMethod("OnlyShowPannel", new Type[] { typeof(ClientPannelName), typeof(int) });
                if (method != null)
                {
                    method.Invoke(ParentForm, new object[] { pannel, index });
                }
            }
        }

        /// <summary>
        /// All panels read and write the one configuration held by the client config singleton, so
        /// a value set through any panel is seen by every other; only derived classes can read it
        /// through this property.
        /// </summary>
        public Model.Client.BaseConfigInfo BaseConfig
        {
            protected get
            {
                return Seting.ClientConfig.Instance.BaseConfig;
            }
            set
            {
                Seting.ClientConfig.Instance.BaseConfig = value;
            }
        }

        /// <summary>
        /// Static, so logins started from any panel instance run one at a time.
        /// </summary>
        static readonly object loginObj = new object();
        /// <summary>
        /// 在线重新登录
        /// </summary>
        protected void ReLogin()
        {
            try
            {
                // Login and the list fetch run on a new thread so the UI thread is not blocked;
                // GetUrlList starts only after LoginServer returns, so it sends the refreshed
                // password.
                new Thread(delegate()
                {
                    LoginServer();
                    GetUrlList();
                }).Start();

                // The timer fires once, ten seconds after ReLogin, and does not wait for the login
                // thread, so the checks may overlap a login still in progress. Its Elapsed handler
                // runs on a thread-pool thread.
                System.Timers.Timer timer=new System.Timers.Timer(10000);
                timer.Elapsed +=new ElapsedEventHandler(timer_Elapsed);
                timer.Enabled = true;
                timer.AutoReset = false;
                timer.Start();

            }
            catch (Exception ex)
            {
                BLL.Client.OprBugs.Error("在线重新登录", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        /// <summary>
        /// Runs the checks in sequence on a pool thread; each check catches its own exceptions, so
        /// a failure in one does not stop the next.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //检查系统消息
            CheckInfo();
            //检查系统更新
            CheckUpdate();
            //检查分站消息
            CheckMessage();
            //更新个人信息
            if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
            {
                UpdateUserInfo();
            }
        }

        /// <summary>
        /// 登录服务器
        /// </summary>
        /// <returns></returns>
        private void LoginServer()
        {
            // The indicator is shown before the lock is taken, so a second login waiting on the
            // lock shows its own indicator while it waits.
            Loading load = new Loading();
            load.ShowLoading(this.FindForm());
            try
            {
                lock (loginObj)
                {
                    load.SetText("正在检测网络连接...");
                    User userDal = new User();
                    Get getinfo = userDal.Login(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password, BaseConfig.UserInfo.SiteID);
                    // Only score, money and password are copied back; a null reply, or one without
                    // a config or user info, leaves the stored values unchanged.
                    if (getinfo != null && getinfo.BaseConfig != null && getinfo.BaseConfig.UserInfo != null)
                    {
                        this.BaseConfig.UserInfo.Score = getinfo.BaseConfig.UserInfo.Score;
                        this.BaseConfig.UserInfo.Money = getinfo.BaseConfig.UserInfo.Money;
                        this.BaseConfig.UserInfo.Password = getinfo.BaseConfig.UserInfo.Password;
                    }
                }

                // Called with an empty name, so the parent form decides which index panel to
                // return. SetScore is posted to this control's thread because this method runs on
                // a background thread.
                UcIndex ucIndex = FindControl(typeof(UcIndex)) as UcIndex;
                if (ucIndex != null)
                {
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(new ThreadStart(delegate
                        {
                            ucIndex.SetScore();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                load.HideLoading(this.FindForm());
                Logs.Error("正在检测网络连接...", ex);
                // Exceptions are sorted by their exact runtime type name, so subclasses of these
                // types fall through to the bug report. The three recognised kinds each show a
                // message box and return without reporting; any other kind is reported.
                if (ex.GetType().FullName == "System.Net.WebException" || ex.GetType().FullName == "System.Net.Sockets.SocketException")
                {
                    XtraMessageBox.Show("网络连接失败，请检查您的网络连接是否正常。", "提示");
                    return;
                }
                else if (ex.GetType().FullName == "System.Data.SQLite.SQLiteException")
                {
                    XtraMessageBox.Show("账号或密码错误", "提示");
                    return;
                }
                else if (ex.GetType().FullName == "Common.SqlException")
                {
                    XtraMessageBox.Show("网站域名或协议错误,请在界面左上角切换网站", "提示");
                    return;
                }
                BLL.Client.OprBugs.Error("正在检测网络连接...", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }

            // Reached after a successful login or after an unrecognised exception has been
            // reported; the catch has taken the indicator away already.
            load.HideLoading(this.FindForm());
        }

        /// <summary>
        /// Builds a rounded, beaked information hint with HTML allowed in title and body; a null
        /// text is shown as empty, and a new ToolTipController is created on every call.
        /// </summary>
        public static void ShowToolTip(Control control, string showToolTip, int autoPopDelay = 5000, string title = "<b>提示</b>")
        {
            ToolTipControllerShowEventArgs aa = new ToolTipControllerShowEventArgs();
            aa.AllowHtmlText = DefaultBoolean.True;
            aa.Title = title;
            aa.ToolTip = (showToolTip ?? "");
            aa.ShowBeak = true;
            aa.Rounded = true;
            aa.RoundRadius = 7;
            aa.ToolTipType = ToolTipType.Standard;
            aa.IconType = ToolTipIconType.Information;
            aa.IconSize = ToolTipIconSize.Small;
            var tool = new ToolTipController();
            tool.AutoPopDelay = autoPopDelay;
            // Both arguments null means a hide request; since the controller was just created,
            // HideHint acts on this new controller.
            if (control == null && showToolTip == null)
            {
                tool.HideHint();
            }
            else
            {
                // A null or disposed control gets the hint with no anchor control; only a live
                // control is used as the anchor.
                if (control == null)
                {
                    tool.ShowHint(aa);
                }
                else
                {
                    if (control.IsDisposed)
                    {
                        tool.ShowHint(aa);
                    }
                    else
                    {
                        if (control.InvokeRequired)
                        {
                            // Invoke blocks the calling thread until the hint has been shown on
                            // the control's thread.
                            control.Invoke(new ThreadStart(delegate
                            {
                                tool.ShowHint(aa, control);
                            }));
                        }
                        else
                        {
                            tool.ShowHint(aa, control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示鼠标提示
        /// </summary>
        /// <param name="showToolTip"></param>
        /// <param name="autoPopDelay"></param>
        public static void ShowToolTip(string showToolTip, int autoPopDelay = 5000)
        {
            // Anchors the hint at the cursor's current screen position and uses the fixed title.
            ShowToolTip(showToolTip, Control.MousePosition, autoPopDelay);
        }

        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="point"></param>
        /// <param name="showToolTip"></param>
        protected static void ShowToolTip(string showToolTip, Point point, int autoPopDelay = 5000)
        {
            // Same style as the control overload but always placed at a screen point, with no null
            // or thread checks; the title cannot be changed here.
            ToolTipControllerShowEventArgs aa = new ToolTipControllerShowEventArgs();
            aa.AllowHtmlText = DefaultBoolean.True;
            aa.Title = "<b>提示</b>";
            aa.ToolTip = (showToolTip ?? "");
            aa.ShowBeak = true;
            aa.Rounded = true;
            aa.RoundRadius = 7;
            aa.ToolTipType = ToolTipType.Standard;
            aa.IconType = ToolTipIconType.Information;
            aa.IconSize = ToolTipIconSize.Small;
            var tool = new ToolTipController();
            tool.AutoPopDelay = autoPopDelay;
            tool.ShowHint(aa, point);
        }

        /// <summary>
        /// 网络连接错误
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static bool NetWorkErrorMessage(string title, Exception ex)
        {
            // Every error is logged. The method returns true only when the message contains one of
            // the listed phrases, whether or not the user accepts the DNS change; on false the
            // caller must handle the error itself.
            Logs.Error(title, ex);
            string error = ex.Message;
            // The aborted-request phrase is replaced before matching and display. The replacement
            // is not among the matched phrases, so a message containing only that phrase still
            // returns false.
            if (error.Contains("请求已中止"))
            {
                error = error.Replace("请求已中止", "网络连接请求失败");
            }

            // Matching uses the exception's localized message text; only the utf-8 test ignores
            // case.
            if (error.Contains("远程名称无法解析") || error.Contains("无法连接到远程服务器") || error.Contains("操作超时") || error.ToLower().Contains("utf-8") || error.Contains("指定的网络名不再可用") || error.Contains("该远程只能接受") || error.Contains("不允许使用扩展链接头名") || error.Contains("该远程名称无法"))
            {
                DialogResult dr = XtraMessageBox.Show("很抱歉,在系统" + title + "时发生\"" + error + "\"的问题,请单击\"确定\"使用系统提供的公共DNS或点击\"取消\"联系您的网络管理员解决问题.", "提示", MessageBoxButtons.OKCancel);
                // On OK a notice box is shown and must be closed before the two fixed addresses
                // are applied through NetworkSetting.SetDNS; a failure there is only logged and
                // the method still returns true.
                if (DialogResult.OK == dr)
                {
                    try
                    {
                        XtraMessageBox.Show("请等待系统配置", "提示");
                        NetworkSetting.SetDNS(new string[] { "114.114.114.114", "114.114.115.115" });
                    }
                    catch (Exception ex1)
                    {
                        Logs.Error("帮助DNS失败", ex1);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 系统通知提示框动画显示消息
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="autoFormDelay">自动关闭时间（秒）</param>
        public static void AlertMessage(Form owner, string title, string content, int autoFormDelay = 10)
        {
            try
            {
                // The parameter is in seconds and AutoFormDelay takes milliseconds, so the default
                // 10 becomes 10000.
                int autodelay = autoFormDelay * 1000;
                AlertControl alter = new AlertControl();
                alter.AllowHtmlText = true;
                alter.AutoFormDelay = autodelay;
                alter.AutoHeight = true;
                alter.Show(owner, title, content);
                // Each call creates its own AlertControl and wires its clicks to the shared static
                // handler.
                alter.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(alter_AlertClick);
            }
            catch (Exception ex)
            {
                Logs.Error("系统通知提示框显示", ex);
            }
        }

        /// <summary>
        /// 动画的框被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void alter_AlertClick(object sender, AlertClickEventArgs e)
        {
            // Clicks from alerts shown by any panel reach the same static event, so a subscriber
            // cannot tell which panel raised the alert except from the sender.
            if (OnAlertClick != null)
            {
                OnAlertClick(sender, e);
            }
        }

        public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
        /// <summary>
        /// Static, so a subscriber stays referenced until it detaches.
        /// </summary>
        public static event AlertClickEventHandler OnAlertClick;

        #region 公共任务
        /// <summary>
        /// 检测消息
        /// </summary>
        protected void CheckMessage()
        {
            try
            {
                // Runs on the timer thread; it returns early when this panel or its form is gone,
                // since alerts can only be shown by posting to a form handle.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                Form form = this.FindForm();
                if (form == null) return;
                // Uses the stored credentials, which LoginServer may already have refreshed.
                DataType.Get_Message.Get result = new MessageInfo().GetMessageList(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password);
                if (result != null && result.List != null && result.List.Count > 0)
                {
                    // One alert per message with a non-null title, each posted to the form's
                    // thread; untitled items are skipped.
                    foreach (var item in result.List)
                    {
                        if (item.Title != null)
                        {
                            if (!form.IsHandleCreated)
                            {
                                continue;
                            }
                            if (form.IsHandleCreated)
                            {
                                form.BeginInvoke(new ThreadStart(delegate
                                {
                                    AlertMessage(this.FindForm(), "系统消息", string.Format("您好，\"{0}\"，请阅读。", item.Title));
                                }));
                            }
                        }
                    }
                }

                // The unread-count alert does not depend on the list, so it appears even when the
                // list is empty.
                if (result != null && result.NoReadCount > 0)
                {
                    if (form.IsHandleCreated)
                    {
                        form.BeginInvoke(new ThreadStart(delegate
                        {
                            AlertMessage(this.FindForm(), "未读消息", string.Format("您的收件箱里有{0}条消息未读", result.NoReadCount), 10);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // A WebException ends the check with nothing logged; a TimeoutException alerts the
                // user and, like every other exception, is then logged and reported.
                if (ex.GetType().FullName == "System.Net.WebException")
                {
                    return;
                }

                if (ex.GetType().FullName == "System.TimeoutException")
                {
                    AlertMessage(this.FindForm(), "网络错误", "您的网络不稳定,请检查您的网络连接是否正常");
                }
                Logs.Error("检测消息", ex);
                BLL.Client.OprBugs.Error("检测消息", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        /// <summary>
        /// 检测更新
        /// </summary>
        /// <returns></returns>
        protected bool CheckUpdate()
        {
            // Set to true on the first differing entry; the loop then stops, so at most one update
            // alert is shown per call.
            bool isUpdate = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                //加载XML文档
                using (XmlReader reader = XmlReader.Create("http://www.softhost.example/corge/softapiupdate.html", new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    // The document must have an UpdateFiles root with UpdateFile children whose
                    // text names a file and whose Revision or Code attribute holds the expected
                    // value; DTDs are ignored while reading.
                    xmlDoc.Load(reader);
                }
                XmlNodeList xnl = xmlDoc.SelectNodes("/UpdateFiles/UpdateFile");
                if (xnl != null)
                {
                    IEnumerator ienum = xnl.GetEnumerator();
                    while (ienum.MoveNext())
                    {
                        XmlNode item = (XmlNode)ienum.Current;
                        if (item != null)
                        {
                            if (item.InnerText == "corge.exe")
                            {
                                string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                                if (item.Attributes != null && item.Attributes["Revision"].Value != version)
                                {
                                    isUpdate = true;
                                    // Without a handle the result still counts as an update, but
                                    // no alert can be posted, so the loop ends.
                                    if (!this.IsHandleCreated)
                                    {
                                        break;
                                    }
                                    this.BeginInvoke(new ThreadStart(delegate
                                    {
                                        AlertMessage(this.FindForm(), "系统更新", string.Format("当前程序已过期，最新版本为\"{0}\",您的版本为\"{1}\",不更新接口会失效,请前往\"系统服务\"更新程序。", item.Attributes["Revision"].Value, version), 10);
                                    }));
                                    break;
                                }
                                // A matching program entry skips the file check and moves to the
                                // next entry.
                                continue;
                            }

                            // Every other entry is looked up in the startup folder and compared by
                            // the MD5 hash of its content; an empty hash is never treated as a
                            // mismatch.
                            string file = string.Format(@"{0}\{1}", Application.StartupPath, item.InnerText);
                            //md5校验码 
                            if (File.Exists(file))
                            {
                                string code = Common.Security.GetMD5HashFromFile(file);
                                if (!string.IsNullOrEmpty(code) && item.Attributes != null && item.Attributes["Code"].Value != code)
                                {
                                    isUpdate = true;
                                    if (!this.IsHandleCreated)
                                    {
                                        break;
                                    }
                                    this.BeginInvoke(new ThreadStart(delegate
                                    {
                                        AlertMessage(this.FindForm(), "系统更新", string.Format("系统布局文件不一致,您的布局运行为\"{1}\",最新布局文件为\"{0}\",请前往\"系统服务\"更新程序。", code, item.Attributes["Code"].Value), 10);
                                    }));
                                    break;
                                }
                            }
                            else
                            {
                                // A listed file that is missing locally counts as an update
                                // whenever its Code attribute has a value.
                                if (item.Attributes != null && item.Attributes["Code"].Value != null)
                                {
                                    isUpdate = true;
                                    if (!this.IsHandleCreated)
                                    {
                                        break;
                                    }
                                    this.BeginInvoke(new ThreadStart(delegate
                                    {
                                        AlertMessage(this.FindForm(), "系统更新", string.Format("系统布局文件不一致,最新布局文件为\"{0}\",请前往\"系统服务\"更新程序。", item.Attributes["Code"].Value), 10);
                                    }));
                                    break;
                                }
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error("检测客户端更新", ex);
            }
            return isUpdate;
        }

        /// <summary>
        /// 检测重要信息
        /// </summary>
        protected void CheckInfo()
        {
            try
            {
                // Reads message elements and alerts each one whose dates attribute parses to a
                // time still in the future, so expired messages are skipped. A dates value that
                // fails to parse throws, is logged, and stops processing of the remaining
                // messages.
                XmlDocument xmlDoc = new XmlDocument();
                //加载XML文档
                using (XmlReader reader = XmlReader.Create("http://www.softhost.example/corge/cache/ImportantMessage.html", new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    xmlDoc.Load(reader);
                }
                XmlNodeList xnl = xmlDoc.SelectNodes("/config/message");
                if (xnl == null) return;
                IEnumerator ienum = xnl.GetEnumerator();
                while (ienum.MoveNext())
                {
                    XmlNode item = (XmlNode)ienum.Current;
                    if (item.Attributes != null && DateTime.Parse(item.Attributes["dates"].Value) > DateTime.Now)
                    {
                        // Without a handle a current message is skipped silently, and the loop
                        // goes on to the next one.
                        if (this.IsHandleCreated)
                        {
                            this.BeginInvoke(new ThreadStart(delegate
                            {
                                AlertMessage(this.FindForm(), string.Concat("重要消息(", item.Attributes["title"].Value, ")"), item.InnerText, 10);
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error("获取重要信息", ex);
            }
        }

        /// <summary>
        /// 获取网址情况
        /// </summary>
        protected void GetUrlList()
        {
            Loading load = new Loading();
            try
            {
                // The loading indicator is shown only around the network call to fetch the list.
                load.ShowLoading(this.FindForm());
                load.SetText("正在获取用户信息...");
                DataType.Get_UrlList.Get getUrl = new Urls().GetUrlList(this.BaseConfig.UserInfo);
                load.HideLoading(this.FindForm());

                // The stored list is replaced only when the server's count differs from the local
                // count; an equal count or a null reply keeps the current list and its images.
                if (getUrl != null && this.BaseConfig.UrlList.Count != getUrl.List.Count)
                {
                    this.BaseConfig.UrlList.Clear();
                    this.BaseConfig.UrlList.AddRange(getUrl.List);
                    // New items get the refresh icon in all three search-engine columns, and a
                    // star image chosen by site type.
                    foreach (var item in this.BaseConfig.UrlList)
                    {
                        item.BaiduRefresh = SEO.Properties.Resources.refresh;
                        item.GoogleRefresh = SEO.Properties.Resources.refresh;
                        item.SogouRefresh = SEO.Properties.Resources.refresh;
                        item.BindImg = item.UrlType == SiteType.独立网站 ? SEO.Properties.Resources.star2 : SEO.Properties.Resources.star1;
                    }
                }

                string alertUserInfo = "";
                // Enterprise users see their two balances and their site count; every other level
                // gets the fixed help text.
                if (BaseConfig.UserInfo.UserLevel == UserLevel.企业用户)
                {
                    alertUserInfo = string.Format("您的账户余额：{0}个，语句余额:{1}个，网址:{2}个。", BaseConfig.UserInfo.Score, BaseConfig.UserInfo.Money, this.BaseConfig.UrlList.Count);
                }
                else
                {
                    alertUserInfo = "请联系电话：400 555 0100 QQ：123456789 免费用户每天可以发布1次文章。您仍可以选词做文章。主要功能是选词做文章。做好文章是否可以多加几个站点提交,提交地址谷歌:http://search.google.com/submit-url?hl=zh-CN 百度:http://www.baidu.com/search/url_submit.html 绿色健康通道:http://zhanzhang.baidu.com/linksubmit/url 元搜索到360::http://info.so.360.cn/site_submit.html 当前目录下http://www.demosite.example/sitemap.xml添加到站长平台里";
                }
                // Posted to this control's thread because this runs on the login thread; both
                // alerts stay for 20 seconds, and the empty-list prompt uses the count left after
                // the replacement above.
                this.BeginInvoke(new ThreadStart(delegate
                {
                    AlertMessage(this.FindForm(), string.Format("欢迎使用{0}！", this.BaseConfig.SoftName), alertUserInfo, 20);
                    if (this.BaseConfig.UrlList.Count == 0)
                    {
                        AlertMessage(this.FindForm(), string.Format("{0}您好，您当前的站点还未绑定任何网址。", this.BaseConfig.UserInfo.Username), "前往\"我的网站\"-\"添加网址\"添加网址即可使用该站点提供的服务助您快速优化网站。", 20);
                    }
                }));
            }
            catch (Exception ex)
            {
                load.HideLoading(this.FindForm());
                Logs.Error(ex);
                // Any failure in fetching or posting ends in a message box showing the exception
                // text.
                XtraMessageBox.Show(string.Format("获取网址情况失败,请检查网络配置和您是否可以通过访问http://www.softhost.example,\r\n详细信息:{0}", ex.Message));
            }
        }

        /// <summary>
        /// 更新用户积分
        /// </summary>
        protected void UpdateUserInfo()
        {
            try
            {
                // Exceptions are only logged, so a failed update is not shown to the user.
                new User().UpdateUser(BaseConfig.UserInfo);
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
        }
        #endregion
    }
}
