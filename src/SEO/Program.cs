/*
 * Starts the client as a single instance: a named mutex decides whether this process may run, and
 * a second launch only shows a message and exits. The first instance installs global exception
 * handlers, registers skins and applies the Chinese DevExpress localizers. It then reads the
 * settings file, decides on automatic login from the command line and the stored credentials, and
 * runs the Login form. Exceptions that reach Main or either global handler go through
 * ExceptionFilter, which logs them and shows a specific message for recognized types. Only
 * unrecognized types also get the generic message and go to ExceptionProcess, which reports the
 * bug and exits.
 */
using System;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.UserSkins;
using Common;
using Model.Client;
using BLL.Client;
using SEO.Seting;
using SEO.Properties;
namespace SEO
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                bool bRun = false;
                // bRun comes back true only when this call created the mutex, so a second process
                // gets false and takes the else branch. The creating thread owns the mutex from
                // the start.
                System.Threading.Mutex run = new System.Threading.Mutex(true, "pikonghack", out bRun);
                if (bRun)
                {
                    // CatchException sends exceptions on the UI thread to the ThreadException
                    // handler instead of ending the process. This mode has to be set before any
                    // window is created.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                    BonusSkins.Register();
                    OfficeSkins.Register();
                    SkinManager.EnableFormSkins();

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    #region 汉化
                    #region 授权代码
                    // The same UpgradeKey.UpgradeVerify call also runs in the Pay constructor;
                    // here it runs before any form exists.
                    UpgradeKey.UpgradeVerify();
                    #endregion 授权代码
                    #region DevExpress
                    // If a localizer fails, the failure is shown, logged and reported through
                    // OprBugs, but startup still continues.
                    try
                    {
                        DevExpress.Accessibility.AccLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressUtilsLocalizationCHS();
                        DevExpress.XtraBars.Localization.BarLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraBarsLocalizationCHS();
                        DevExpress.XtraEditors.Controls.Localizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraEditorsLocalizationCHS();
                        DevExpress.XtraGrid.Localization.GridLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraGridLocalizationCHS();
                        DevExpress.XtraLayout.Localization.LayoutLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraLayoutLocalizationCHS();
                        DevExpress.XtraNavBar.NavBarLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraNavBarLocalizationCHS();
                        DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraPrintingLocalizationCHS();
                        DevExpress.XtraScheduler.Localization.SchedulerLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraSchedulerLocalizationCHS();
                        DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active = new DevExpress.LocalizationCHS.DevExpressXtraTreeListLocalizationCHS();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("未能正常汉化,请连系开发人员", "错误提示");
                        MessageBox.Show("未能正常汉化");
                        Logs.Error("客户端汉化错误", ex);
                        OprBugs.Error("客户端未能正常汉化", ex, BugProduct.客户端, "");
                    }
                    #endregion DevExpress
                    #endregion 汉化
                    // config starts as a fresh BaseConfigInfo, but the branches below either
                    // replace it from ClientConfig or return, so startup never goes on with the
                    // default object.
                    BaseConfigInfo config = new BaseConfigInfo();
                    // The settings file name comes from the Setting resource, and its presence is
                    // checked next to the executable. If it is missing, Main returns before any
                    // form is shown.
                    string strPathSet = string.Format(@"{0}\{1}", Application.StartupPath, Resources.Setting);
                    if (System.IO.File.Exists(strPathSet))
                    {
                        try
                        {
                            config = ClientConfig.Instance.ReadConfig();
                            // The skin named in the configuration is applied globally here, so
                            // every form created later picks it up.
                            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(config.UIName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("读取配置文件失败,程序无法启动", "错误提示");
                            Logs.Error("客户端读取配置文件失败", ex);
                            // Returning here ends Main without opening any window.
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("未发现配置文件,程序无法启动", "错误提示");
                        return;
                    }
                    bool isAutoLogin = false;
                    // Any argument whose lower-cased text contains the text of StartArgs.startup
                    // turns on automatic login. For example, if that text is "startup", then
                    // "/Startup" lowercases to "/startup" and matches. The first match stops the
                    // loop.
                    if (args != null && args.Length > 0)
                    {
                        foreach (string arg in args)
                        {
                            if (arg.ToLower().Contains(StartArgs.startup.ToString()))
                            {
                                isAutoLogin = true;
                                config.AutoLogin = true;
                                break;
                            }
                        }
                    }
                    // A missing user name or password overrides both the command line and the
                    // stored AutoLogin setting, so Login is never asked to log in automatically
                    // without credentials.
                    if (String.IsNullOrEmpty(config.UserInfo.Username) || String.IsNullOrEmpty(config.UserInfo.Password))
                    {
                        isAutoLogin = false;
                        config.AutoLogin = false;
                    }
                    // The finished configuration is stored on ClientConfig.Instance before Login
                    // is created, so code running after this point reads these values.
                    ClientConfig.Instance.BaseConfig = config;
                    // The first argument may be true from the settings file alone. isAutoLogin is
                    // true only when a startup argument was given and both credentials exist.
                    Login frmMain = new Login(config.AutoLogin, isAutoLogin);
                    // Run blocks until the Login form closes, and only then is the mutex released.
                    Application.Run(frmMain);
                    run.ReleaseMutex();
                }
                else
                {
                    MessageBox.Show("您已经启动了一个客户端！");
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown during startup, outside the message loop, go through the same
                // filter as those caught by the global handlers.
                if (!ExceptionFilter(ex))
                {
                    MessageBox.Show("应用程序发生严重错误，现在将退出。如果该错误不停的出现，请与管理员联系");
                    MessageBox.Show("程序运行时发生未处理的异常", "程序发生异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ExceptionProcess(ex, "客户端未知异常");
                }
            }
        }

        #region 捕获未捕获的异常
        /// <summary>
        /// 捕获未捕获的异常 AppDomain域
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Receives exceptions that no handler caught, such as those on non-UI threads.
            // Recognized types get only ExceptionFilter's message; others also get this message
            // and a bug report.
            if (!ExceptionFilter(e.ExceptionObject as Exception))
            {
                MessageBox.Show("应用程序发生严重错误，现在将退出。如果该错误不停的出现，请与管理员联系", "程序发生异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionProcess(e.ExceptionObject as Exception, "客户端AppDomain未知异常");
            }
        }
        /// <summary>
        /// 捕获未捕获的异常 线程
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Receives exceptions raised on the UI thread, because Main set CatchException. If the
            // exception is recognized, the application keeps running after the message; otherwise
            // ExceptionProcess reports it and exits.
            if (!ExceptionFilter(e.Exception))
            {
                MessageBox.Show("应用程序发生严重错误，现在将退出。如果该错误不停的出现，请与管理员联系", "程序发生异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionProcess(e.Exception, "客户端线程未知异常");
            }
        }

        /// <summary>
        /// 捕获异常并过滤程序异常
        /// </summary>
        /// <returns>，是返回 ture ,否返回 false</returns>
        private static bool ExceptionFilter(Exception ex)
        {
            // Types are matched by exact full name, so subclasses are not matched. A
            // FileNotFoundException hits only its own branch, never the IOException one, and an
            // ArgumentNullException matches no branch and returns false.
            bool IsExit = false;
            // Every exception is logged first, whether or not its type is recognized below.
            Logs.Error("程序发生异常", ex);
            #region
            if (ex.GetType().FullName == "System.Net.WebException")
            {
                MessageBox.Show("网络连接错误", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.TimeoutException")
            {
                MessageBox.Show("连接服务器超时,请重试", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.BadImageFormatException")
            {
                MessageBox.Show(ex.Message + "\r\n如果无法修复错误,请重新安装本程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.InvalidOperationException")
            {
                MessageBox.Show("操作发生异常,请重启程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.FormatException")
            {
                MessageBox.Show("未知的程序错误, 请尝试重新安装程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("如果依然无法解决此问题，请联系开发人员");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.Threading.ThreadInterruptedException")
            {
                MessageBox.Show("线程操作异常，请重启程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.Threading.ThreadAbortException")
            {
                MessageBox.Show("线程操作异常，请重启程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.Threading.ThreadStateException")
            {
                MessageBox.Show("线程操作异常，请重启程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.Configuration.ConfigurationErrorsException")
            {
                MessageBox.Show("配置文件错误", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.Net.Sockets.SocketException")
            {
                MessageBox.Show("网络连接异常,请检查网络连接", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.NullReferenceException")
            {
                MessageBox.Show("引用空异常，请重启程序", "运行时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.UnauthorizedAccessException")
            {
                MessageBox.Show("操作未授权，请尝试重启程序");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.IndexOutOfRangeException")
            {
                MessageBox.Show("超出索引范围");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.ArgumentException")
            {
                MessageBox.Show("参数异常，请重启程序");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.ObjectDisposedException")
            {
                MessageBox.Show("资源无法访问，请重启程序");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.InvalidCastException")
            {
                MessageBox.Show("无效的格式转换，请重启程序");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.Runtime.InteropServices.COMException")
            {
                MessageBox.Show("访问组件异常，请重启程序");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.IO.FileNotFoundException")
            {
                MessageBox.Show("无法找到指定的文件，请重启程序");
                IsExit = true;
            }
            else if (ex.GetType().FullName == "System.IO.IOException")
            {
                MessageBox.Show("文件读取异常，请重启程序");
                IsExit = true;
            }
            #endregion
            // True means a specific message has already been shown, so callers skip the generic
            // message and the bug report.
            return IsExit;
        }

        /// <summary>
        /// 异常处理方式 上传错误报告
        /// </summary>
        private static void ExceptionProcess(Exception ex, string fun = "")
        {
            // Sends the report through OprBugs under the label given in fun and then exits the
            // application. If anything in the try throws, only the catch message appears and
            // Application.Exit is not reached.
            try
            {
                #region
                MessageBox.Show("客户端发出的软件报告将发送至技术部门");
                #endregion

                OprBugs.Error(fun, ex, BugProduct.客户端, "");

                //退出应用程序
                Application.Exit();
            }
            catch (Exception)
            {
                MessageBox.Show("技术部门无法及时处理您提交的错误报告，请重启软件");
            }
        } 
        #endregion
    }
}
