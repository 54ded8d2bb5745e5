/*
 * Starts the desktop client. A first argument can pick an update step, a short wait, an immediate
 * exit or a comma-separated login. Main then uploads today's last error-log record. If the process
 * helper returns a running process, Main only shows that process's window or posts it message
 * 33008, which MsgFilter answers by showing FrmMain. Otherwise it sets up exception logging and
 * opens the UI: with login arguments directly, or after an automatic login from webtoken.txt or
 * the QuaneRix login dialog. Each path that opens FrmMain first registers the log upload handler.
 */
using MibeRa.CoreHelper.ApplictionHelper;
using DalbedexCommon;
using SytaRo;
using LansaRix;
using ObleFen;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using DalbedexUtility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace EvdaVo
{
    static class Program
    {
        #region 属性

        /// <summary>
        /// 主窗口
        /// </summary>
        static FrmMain FrmMain { get; set; }

        #region　窗口消息过滤

        /// <summary>
        /// Answers message 33008, the number Main posts to another process's first thread, by
        /// showing FrmMain; returning true consumes the message even when FrmMain is still null,
        /// while every other message passes on.
        /// </summary>
        private class MsgFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == 33008)
                {
                    if (FrmMain != null)
                    {
                        FrmMain.Show();
                    }
                    return true;
                }
                return false;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        [HandleProcessCorruptedStateExceptions]
        public static void Main(params string[] paras)
        {
            //窗口消息过滤
            Application.AddMessageFilter(new MsgFilter());

            Process proc;
            bool isSucess;
            // Only the first argument is examined; any value other than the three cases below,
            // including a comma login string, falls through to normal startup.
            if (paras.Length > 0)
            {
                switch (paras[0])
                {
                    case "1":
                        // Waits for PririTia to stop before copying, then overwrites the
                        // startup-folder PririTia.exe with tmp\PririTia.exe when that file exists,
                        // and continues starting normally.
                        ProcessHelper.Instance.WaitStopAppliction("PririTia");
                        string tempFilePath = Path.Combine(Application.StartupPath, @"tmp\PririTia.exe");
                        if (File.Exists(tempFilePath))
                        {
                            File.Copy(tempFilePath, Path.Combine(Application.StartupPath, @"PririTia.exe"), true);
                        }
                        break;
                    case "3":
                        Thread.Sleep(500);
                        break;
                    case "sev":
                        // Exits at once; only the message filter has been installed by this point.
                        return;
                }
            }

            TaskBarUtil.RefreshNotification();
            try
            {
                // Only the last record of today's list is uploaded; when the upload reports
                // success the whole log file is cut to zero length, so older records of the day
                // are dropped too.
                List<string> errDatas = Program.ErrDatas();
                if (errDatas.Count > 0)
                {
                    isSucess = Del_UploadLogHandler(errDatas[errDatas.Count - 1]);
                    if (isSucess)
                    {
                        string errPath = Path.Combine(Application.StartupPath, "log/err_log.txt");
                        if (File.Exists(errPath))
                        {
                            var fsErrLog = new FileStream(errPath, FileMode.Truncate, FileAccess.ReadWrite);
                            fsErrLog.Close();
                        }
                    }
                }
            }
            catch {

            }
            // The instance is only fetched; any exception from obtaining it is swallowed so
            // startup continues.
            try
            {
                UploadQueue queue = UploadQueue.Instance;
            }
            catch
            {

            }
            // When a process comes back, this launch only brings that window forward and Main
            // returns without creating any UI.
            proc = ProcessHelper.Instance.GetCurAppliction();
            if(proc != null)
            {
                if (proc.MainWindowHandle != IntPtr.Zero)
                {
                    WindowAPI.ShowWindow(proc.MainWindowHandle, WindowAPI.WINDOWS_SHOW_TYPE.SW_SHOW);
                }
                else
                {
                    // A process with no main window handle cannot be shown directly, so it
                    // receives the message 33008 on its first thread instead.
                    WindowAPI.PostThreadMessage(proc.Threads[0].Id, 33008u, (IntPtr)0, (IntPtr)0);
                }
            }
            else
            {
                //配置全局的异常处理   
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                //处理UI线程异常   
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
               
                //处理非UI线程异常   
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                //退出时
                Application.ThreadExit += Application_ThreadExit;

                // Both calls must come before any control or window is created;
                // SetCompatibleTextRenderingDefault throws once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //高分屏
                if (System.Environment.OSVersion.Version.Major >= 6)
                    WindowAPI.SetProcessDPIAware();

                #region C代登录

                // Example: "a,b,c" sets LoginID a, LoginPhone b and Token c; any other number of
                // parts leaves the config unset, but FrmMain still opens.
                if (paras.Length > 0 && paras[0].Contains(","))
                {
                    string[] loginParam = paras[0].Split(',');
                    if (loginParam.Length == 3)
                    {
                        ProjectConfig.Instance.LoginID = loginParam[0];
                        ProjectConfig.Instance.LoginPhone = loginParam[1];
                        ProjectConfig.Instance.Token = loginParam[2];
                    }
                    // Subscribed before Run so errors logged while FrmMain runs are passed to
                    // Del_UploadLogHandler.
                    Logger.ErrHandler += new Del_UploadLogHandler(Del_UploadLogHandler);
                    Application.Run(FrmMain = new FrmMain());
                }
                else
                {
                    //自动登录
                    string loginID = string.Empty;
                    string tokenPath = Application.StartupPath + "\\webtoken.txt";
                    if (File.Exists(tokenPath))
                    {
                        string[] loginID_token = File.ReadAllLines(tokenPath);
                        if (loginID_token.Length == 1)
                        {
                            loginID = loginID_token[0];
                            // Rewrites the file with the first 20 characters of the line, e.g. a
                            // 32-character line keeps characters 0 to 19; the in-memory loginID
                            // stays untrimmed.
                            using (TextWriter tw = new StreamWriter(tokenPath))
                            {
                                if (loginID_token[0].Length > 19)
                                    tw.WriteLine(loginID_token[0].Substring(0, 20));
                                else
                                    tw.WriteLine(loginID_token[0]);
                                tw.Flush();
                                tw.Close();
                            }
                        }
                        else if (loginID_token.Length == 2)
                        {
                            loginID = loginID_token[0];
                            string loginPhoneRegID = loginID_token[1];
                            // Both lines need at least 18 characters; characters 8 to 17 of each
                            // must match ignoring case, otherwise loginID is cleared and the login
                            // dialog is shown.
                            string time = loginID.Substring(8, 10);
                            string idTime = loginPhoneRegID.Substring(8, 10);
                            if (!time.Equals(idTime, StringComparison.InvariantCultureIgnoreCase))
                            {
                                loginID = string.Empty;
                            }

                            // The second line is written back unchanged after the shortened first
                            // line.
                            using (TextWriter tw = new StreamWriter(tokenPath))
                            {
                                if (loginID_token[0].Length > 19)
                                    tw.WriteLine(loginID_token[0].Substring(0, 20));
                                else
                                    tw.WriteLine(loginID_token[0]);
                                tw.WriteLine(loginID_token[1]);
                                tw.Flush();
                                tw.Close();
                            }
                        }
                    }

                    Logger.SystemInfoLog(" ==========Program.Main(): " + "Start Appliction" + "==========");
                    // A blank id or one equal to "\r\n" goes to the interactive login.
                    if (!string.IsNullOrEmpty(loginID) && !loginID.Equals("\r\n", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The answer comes on a pool thread: Main waits for it and handles it on its own
                        // (UI) thread, or the process would end before the main window opens.
                        QuaroVia.LOLoginForCAuto_OutParam autoResult = null;
                        Foundation.Error autoError = null;
                        using (ManualResetEvent answered = new ManualResetEvent(false))
                        {
                            // loginid takes characters 8 to 17; token starts at index 19 and omits
                            // the last character, e.g. a 30-character id gives characters 19 to
                            // 28.
                            QuaroVia.QuaneRixAPI.loginForCAuto
                           (new QuaroVia.LOLoginForCAuto_InParam
                           {
                               loginid = loginID.Substring(8, 10),
                               token = loginID.Substring(19, loginID.Length - 20)
                           },
                           (result, error) => { autoResult = result; autoError = error; answered.Set(); }
                       );
                            answered.WaitOne();
                        }
                        HandlerResult(autoResult, autoError);
                    }
                    else
                    {
                        try
                        {
                            // Exceptions from the dialog are written to the console and the error
                            // log, and Main then ends.
                            ShowLogin();
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                            Logger.ErrorLog("Program.Main()" + e.Message);
                            Logger.ErrorLog("Program.Main()" + e.StackTrace);
                        }
                    }
                }
                #endregion
            }
        }

        #region 未处理异常

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.ErrorLog(e.Exception.ToString());
        }

        private static void Application_ThreadExit(object sender, EventArgs e)
        {
            WindowAPI.ShowTask();
        }

        /// <summary>
        /// Formats the event args and the sender into one error log entry; this is the handler for
        /// exceptions outside the UI thread.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.ErrorLog(string.Format("{0}{1}", e, sender));
        }
        #endregion

        #region 日志处理

        /// <summary>
        /// Serves both the startup upload of the last error record and Logger.ErrHandler; the bool
        /// is the upload helper's success, and a null sender would throw.
        /// </summary>
        private static bool Del_UploadLogHandler(Object sender)
        {            
            return UserInfoHelper.UpLoadErrData(sender.ToString());                        
        }
        #endregion

        /// <summary>
        /// 获取当天err_log.txt断开日志
        /// </summary>
        /// <returns></returns>
        private static List<string> ErrDatas()
        {
            // Groups the log into records: a line starting with today's date begins a new record,
            // and later lines that don't start with it, including other days' lines, are joined
            // onto it without a separator. Lines before the first dated line are skipped.
            string errPath = Path.Combine(Application.StartupPath, "log\\err_log.txt");
            List<string> errData = new List<string>();
            if (File.Exists(errPath))
            {
                using (StreamReader fs = new StreamReader(errPath))
                {
                    string curDay = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture);
                    string oneErr = string.Empty;
                    while (fs.Peek() >= 0)
                    {
                        string textLine = fs.ReadLine();
                        if (textLine.StartsWith(curDay, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (!string.IsNullOrEmpty(oneErr))
                                errData.Add(oneErr);
                            oneErr = textLine;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(oneErr))
                                oneErr += textLine;
                        }
                    }
                    // Adds the record still being built when the file ends.
                    if (!string.IsNullOrEmpty(oneErr))
                        errData.Add(oneErr);
                    fs.Close();
                }
            }
            return errData;
        }

        private static void HandlerResult<T>(T result, Foundation.Error error) where T : QuaroVia.LOLoginForCAuto_OutParam
        {
            // A null result means no answer; Main then returns and the program exits.
            if (result == null)
            {
                Logger.SystemInfoLog("服务器不在线");
                return;
            }
            // Only the exact string "False" counts as failure, so null, "false" or any other value
            // opens the main window.
            if (result.isSuccess != "False")
            {
                string loginResultpath = Application.StartupPath + "\\webtoken.txt";
                string str = File.ReadAllText(loginResultpath);
                // Reads the rewritten webtoken.txt again; characters 8 to 17 are still present in
                // its shortened first line.
                ProjectConfig.Instance.LoginID = str.Substring(8, 10);
                ProjectVariables.IsNotify = true;
                Logger.ErrHandler += new Del_UploadLogHandler(Del_UploadLogHandler);
                Application.EnableVisualStyles();
                Application.Run(FrmMain = new FrmMain());
            }
            else
            {
                // A failed automatic login falls back to the interactive dialog.
                ShowLogin();
            }
        }

        /// <summary>
        /// The interactive login: QuaneRix's WPF login window, then the main window once it reports success.
        /// Closing the dialog without a successful login ends Main, so the program exits. Kept in a method of
        /// its own so that Main names no WPF type and runs where WPF does not exist (Mono).
        /// </summary>
        private static void ShowLogin()
        {
            QuaneRix.LoginControl.Instance.FrmLogin = new QuaneRix.View.FrmLogin();
            // Lets the WPF window receive keyboard input while a Windows Forms message loop is in
            // use.
            ElementHost.EnableModelessKeyboardInterop(QuaneRix.LoginControl.Instance.FrmLogin);
            QuaneRix.LoginControl.Instance.FrmLogin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            QuaneRix.LoginControl.Instance.FrmLogin.Topmost = true;
            // Blocks until the dialog closes; IsLoginSuccess is read only afterwards.
            QuaneRix.LoginControl.Instance.FrmLogin.ShowDialog();
            if (QuaneRix.LoginControl.Instance.IsLoginSuccess)
            {
                Logger.ErrHandler += new Del_UploadLogHandler(Del_UploadLogHandler);
                Application.Run(FrmMain = new FrmMain());
            }
        }
    }
}
