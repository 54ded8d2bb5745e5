/*
 * Fetches the logged-in user's information and then the Jxjd data for that user's organisation,
 * and uploads error log entries to a server. DownloadBaseInfos starts a chain in which getUserInfo
 * sends a request. Its callback HandlerResult2 stores UserInfo and only then calls getJxjdAction,
 * which builds its request from UserInfo. HandlerResult then stores Jxjd and sets the configured
 * LKName. UpLoadErrData builds one log entry through GetLogData and reports the outcome through
 * the shared IsUpload flag, which HandlerResultLog sets. The other private helpers check the
 * registry and disk for installed components, launch an installer from the startup folder, and map
 * the OS version to a short label.
 */
using Foundation;
using EvvoZa;
using DalvaRel;
using AlteVia;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace EvdaVo.LukeHelper
{
    /// <summary>
    /// 下载一些需要的基础资料的帮助类
    /// </summary>
    public class LukeBaseinfosDown
    {
        // true为上传成功
        private static volatile bool IsUpload = false;
        /// <summary>
        /// Appversion and OS are cached: an empty string means not yet read, and GetLogData fills
        /// each once and reuses it on later calls.
        /// </summary>
        private static string Appversion = "";
        private static string OS = "";

        /// <summary>
        /// 上传日志
        /// </summary>
        /// <param name="content"></param>
        public static bool UpLoadErrData(string content)
        {
            // IsUpload is reset first so that a previous upload's success is not reported for this
            // one.
            IsUpload = false;
            // 向服务器端上传日志
            LogUpload_InParamList logs = GetLogData(content);
            if (logs.logList.Count > 0)
            {
                UploadLog(logs);
                // Returns whatever IsUpload holds when UploadLog returns. That is true only if
                // HandlerResultLog has already run with a non-null result by then.
                return IsUpload;
            }
            else
            {
                // An empty list sends nothing and counts as success.
                return true;
            }
        }

        /// <summary>
        /// 下载需要的资料
        /// </summary>
        public static void DownloadBaseInfos()
        {
            getUserInfo();
        }

        private static LogUpload_InParamList GetLogData(string content)
        {
            // The first call reads ProductVersion from the executable's file version info; later
            // calls skip the file read.
            if (Appversion == "")
            {
                // The version is read from EvdaVo.exe in the startup folder.
                FileVersionInfo vv = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, "EvdaVo.exe"));
                Appversion = vv.ProductVersion;
            }
            if (OS == "") OS = getVersion();

            LogUpload_InParamList logUpload_InParamList = new LogUpload_InParamList();
            // The epoch is converted to local time so it can be subtracted from DateTime.Now,
            // which is also local. The difference is truncated to whole milliseconds and sent as a
            // string.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
            logUpload_InParamList.logList.Add(new LogUpload_InParam(
                Appversion,
                OS,
                ((long)(DateTime.Now - startTime).TotalMilliseconds).ToString(),
                content,
                SytaRo.Config.Current.LoginID
                )
            );
            return logUpload_InParamList;
        }
        //
        // 摘要:
        //     日志记录
        private static void UploadLog(LogUpload_InParamList logUpload_InParamList)
        {
            // The callback does not run here: SeverLogAPI invokes it with the response, and
            // HandlerResultLog records the outcome in IsUpload.
            handler<LogUpload_OutParam> callBack = new handler<LogUpload_OutParam>(HandlerResultLog<LogUpload_OutParam>);
            SeverLogAPI.UpLoadLogErrData(logUpload_InParamList, callBack);
        }
        //
        // 摘要:
        //     校验登录用户信息
        private static void getUserInfo()
        {
            USGetUserInfo_InParam paramIn = new USGetUserInfo_InParam();
            paramIn.loginid = SytaRo.Config.Current.LoginID;
            paramIn.usertype = "01";
            // 教师
            handler<USGetUserInfo_OutParam> callBack = new handler<USGetUserInfo_OutParam>(HandlerResult2<USGetUserInfo_OutParam>);
            DalbedexUserAPI.getUserInfo(paramIn, callBack);
        }
        //
        // 摘要:
        //     //根据班级机构查询教研积点
        private static void getJxjdAction()
        {
            // Jxjd is cleared before the request, so it stays null if the response carries no
            // result.
            Jxjd = null;
            VIGetJxjdByOrg_InParam paramIn = new VIGetJxjdByOrg_InParam();
            paramIn.orgcode = UserInfo.orgcode;
            // km and nj come from the first sysUserConfig entry only. With a null or empty list
            // they are left unset on the request.
            if (UserInfo.sysUserConfig != null && UserInfo.sysUserConfig.Count > 0)
            {
                paramIn.km = UserInfo.sysUserConfig[0].km;
                paramIn.nj = UserInfo.sysUserConfig[0].nj;
            }
            handler<VIGetJxjdByOrg_OutParam> callBack = new handler<VIGetJxjdByOrg_OutParam>(HandlerResult<VIGetJxjdByOrg_OutParam>);
            DalbedexVideoEditingAPI.getJxjdByOrg(paramIn, callBack);
        }

        //
        // 摘要:
        //     //根据班级机构查询教研积点
        public static VIGetJxjdByOrg_Data Jxjd;

        //
        // 摘要:
        //     //登录用户信息
        public static USGetUserInfo_Data UserInfo;
        /// <summary>
        /// A null result leaves both Jxjd (already cleared) and LKName untouched. With data, LKName
        /// is the subject text for Jxjd.km followed by today's date as yyyyMMdd. Without data, it
        /// is the date alone.
        /// </summary>
        private static void HandlerResult<T>(T result, Error error) where T : VIGetJxjdByOrg_OutParam
        {
            if (result != null)
            {
                Jxjd = result.data;
                if (Jxjd != null)
                {
                    SytaRo.Config.Current.LKName = MB_KMDM.getText(Jxjd.km) + DateTime.Now.ToString("yyyyMMdd");
                }
                else
                    SytaRo.Config.Current.LKName = DateTime.Now.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// The Jxjd request depends on UserInfo, so it is only issued from here, after UserInfo has
        /// been assigned from a non-null result.
        /// </summary>
        private static void HandlerResult2<T>(T result, Error error) where T : USGetUserInfo_OutParam
        {
            if (result != null)
            {
                UserInfo = result.data;
                getJxjdAction();
            }
        }

        /// <summary>
        /// 记录日志结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private static void HandlerResultLog<T>(T result, Error error) where T : LogUpload_OutParam
        {
            // Only whether result is null decides the flag; the error argument is not read.
            if (result != null)
            {
                IsUpload = true;
            }
            else
            {
                IsUpload = false;
            }
        }

        /// <summary>
        /// 检查是否有vcredist_x86，28k声卡驱动
        /// </summary>
        /// <returns></returns>
        private static bool IsInstallC15()
        {
            // Scans every subkey of the machine-wide Uninstall key for a DisplayName that contains
            // either Visual C++ 2015 or 2017 x86 redistributable name.
            RegistryKey key = Registry.LocalMachine;
            RegistryKey key2 = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            if (key2 != null)
            {
                string[] names = key2.GetSubKeyNames();
                if (names != null)
                {
                    foreach (string name in names)//遍历所有子项名
                    {
                        RegistryKey key3 = key2.OpenSubKey(name);//打开子项
                        // Subkeys that cannot be opened or have no DisplayName are skipped.
                        if (key3 == null || key3.GetValue("DisplayName") == null)//获取DisplayName的值
                        {
                            continue;
                        }
                        string aa = (string)key3.GetValue("DisplayName");
                        if (aa.Contains("Microsoft Visual C++ 2015 Redistributable (x86)") || aa.Contains("Microsoft Visual C++ 2017 Redistributable (x86)"))
                        {
                            // Returns false as soon as a match is found and true when none is
                            // found or the Uninstall key is missing.
                            return false;
                        }
                        key3.Close();
                    }
                    key2.Close();
                }
            }
            return true;
        }

        private static bool IsInstallMicDrive()
        {
            bool res = true;
            // Looks for QRemover.exe under Program Files (x86) on a 64-bit OS and under Program
            // Files otherwise, and returns false if it exists.
            if (Environment.Is64BitOperatingSystem)//64位系统
            {
                if (File.Exists(@"C:\Program Files (x86)\PL2303\QRemover.exe"))
                {
                    return false;
                }
            }
            else
            {
                if (File.Exists(@"C:\Program Files\PL2303\QRemover.exe"))
                {
                    return false;
                }
            }
            return res;
        }

        /// <summary>
        /// 安装vcredist_x86,28k声卡驱动
        /// </summary>
        /// <param name="exename"></param>
        private static void Install(string exename = "vcredist_x86.exe")
        {
            // TopMost is dropped before the launch and restored by Process_Exited. If the file is
            // missing, no process starts and TopMost stays false.
            EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain.TopMost = false; //如果不取消，启动软件会被压制
            string file = Path.Combine(Application.StartupPath, exename);
            if (File.Exists(file))
            {
                ProcessStartInfo info = new ProcessStartInfo()
                {
                    FileName = file,
                    
                    WindowStyle = ProcessWindowStyle.Maximized
                };
                Process p = Process.Start(info);
                // Passing IntPtr(-1), the Win32 HWND_TOPMOST value, asks to place the installer's
                // main window above non-topmost windows.
                CoreHelper.UIHelper.WindowAPI.SetWindowPos(p.MainWindowHandle, new IntPtr(-1), 0, 0, 0, 0, 0); //做最项置
                CoreHelper.UIHelper.WindowAPI.SetForegroundWindow(p.MainWindowHandle);    //设计主窗口
                // EnableRaisingEvents must be true for Exited to be raised when the installer
                // ends.
                p.EnableRaisingEvents = true;
                p.Exited += Process_Exited;   //这个可以监控外部程序关闭的事件
            }
        }

        /// <summary>
        /// Restores the main form's TopMost flag once the launched installer exits, if the form
        /// still exists.
        /// </summary>
        private static void Process_Exited(object sender, EventArgs e)
        {
            if (EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain != null)
                EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain.TopMost = true;
        }

        /// <summary>
        /// Maps Environment.OSVersion to a label. For example, 6.2 with build 9200 gives "10",
        /// other 6.2 builds give "8", 6.1 gives "7", major 7 gives "10", and anything else gives
        /// "未知".
        /// </summary>
        private static string getVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Version.Major == 6)
            {
                if (os.Version.Minor == 2)
                {
                    if (os.Version.Build == 9200) return "10";
                    return "8";
                }
                if (os.Version.Minor == 1)
                {
                    return "7";
                }
            }
            else if (os.Version.Major == 7)
            {
                return "10";
            }
            return "未知";
        }
    }
}
