/*
 * Keeps the signed-in user's profile and teaching progress, fetched from remote APIs, in static
 * properties, and uploads error logs. DownloadBaseInfos only starts the user-info request. Its
 * callback stores UserInfo, copies the phone number into ProjectConfig, saves the first subject
 * label for a first login, and then requests teaching progress into Jxjd. UpLoadErrData builds a
 * single log entry, blocks until the server callback has set IsUpload, and returns that value.
 */
using SytaRo;
using EvdaVo.CoreHelper.SoftwartHelper;
using System;
using System.Diagnostics;
using System.IO;

namespace MibeRa.CoreHelper.ApplictionHelper
{
    /// <summary>
    /// 获取用户信息
    /// </summary>
    public static class UserInfoHelper
    {
        /// <summary>
        /// 录制结束，只在用户点击发布时候操作！
        /// 
        ///    变更履历：
        /// 
        ///    2020/11/25 扭转上传信息。如果上传信息保存。否则直接成功。
        ///  
        /// </summary>
        /// <param name="content"></param>
        public static Boolean UpLoadErrData(string content)
        {
            // IsUpload is reset first, so the result reflects only this call.
            IsUpload = false;
            EvvoZa.LogUpload_InParamList p = GetLogData(content);
            if (p.logList.Count > 0)
            {
                UploadLog(p);
            }
            else
            {
                IsUpload = true;
            }
            return IsUpload;
        }


        /// <summary>
        /// 下载基础登陆信息
        /// </summary>
        public static void DownloadBaseInfos()
        {
            GetUserInfo();
        }
        #region 参数
        /// <summary>
        /// 教学进度
        /// </summary>
        public static AlteVia.VIGetJxjdByOrg_Data Jxjd { get; set; }

        public static DalvaRel.USGetUserInfo_Data UserInfo { get; set; }

        static bool IsUpload { get; set; } = false;

        static string Appversion { get; set; } = string.Empty;

        static string OS { get; set; } = string.Empty;
        #endregion

        #region 私有方法



        private static EvvoZa.LogUpload_InParamList GetLogData(string content)
        {
            // The product version and the OS string are read once and then reused from the static
            // properties.
            if (string.IsNullOrEmpty(Appversion))
                Appversion = FileVersionInfo.GetVersionInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "EvdaVo.exe")).ProductVersion;
            if (string.IsNullOrEmpty(OS))
                OS = WindowsSystemHelper.GetWindowsVersion();
            EvvoZa.LogUpload_InParamList p = new EvvoZa.LogUpload_InParamList();
            p.logList.Add(new EvvoZa.LogUpload_InParam(Appversion,
              OS,
              string.Format("{0}", (long)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds),
              content,
              ProjectConfig.Instance.LoginID));
            return p;
        }

        /// <summary>
        /// Waits for the server's answer, so that UpLoadErrData returns it.
        /// </summary>
        private static void UploadLog(EvvoZa.LogUpload_InParamList logUpload_InParamList)
        {
            using (var answered = new System.Threading.ManualResetEvent(false))
            {
                // The callback sets IsUpload before it signals. WaitOne has no timeout, so this
                // call returns only after the callback has run.
                EvvoZa.SeverLogAPI.UpLoadLogErrData(logUpload_InParamList, (result, error) => { UploadLog(result, error); answered.Set(); });
                answered.WaitOne();
            }
        }
        #region 获取用户基础信息
        /// <summary>
        /// The request runs asynchronously, and its result reaches GetUserInfo&lt;T&gt;.
        /// </summary>
        private static void GetUserInfo()
        {
            DalvaRel.DalbedexUserAPI.getUserInfo(
              new DalvaRel.USGetUserInfo_InParam { loginid = ProjectConfig.Instance.LoginID, usertype = "01" },
              GetUserInfo);
        }
        #endregion

        #region 获取教学进度
        private static void GetJxjdAction()
        {
            // Jxjd is cleared first, so a null result in HandlerResult leaves no stale progress.
            Jxjd = null;
            // UserInfo must already be set. This method is only called from the user-info
            // callback, after it has been assigned.
            AlteVia.VIGetJxjdByOrg_InParam p = new AlteVia.VIGetJxjdByOrg_InParam() { orgcode = UserInfo.orgcode };
            if (UserInfo.sysUserConfig != null && UserInfo.sysUserConfig.Count > 0)
            {
                p.km = UserInfo.sysUserConfig[0].km;
                p.nj = UserInfo.sysUserConfig[0].nj;
            }
            AlteVia.DalbedexVideoEditingAPI.getJxjdByOrg(p, HandlerResult);
        }

        private static void HandlerResult<T>(T result, Foundation.Error error)
            where T : AlteVia.VIGetJxjdByOrg_OutParam
        {
            if (result != null)
            {
                Jxjd = result.data;
            }
        }
        #endregion

        private static void GetUserInfo<T>(T result, Foundation.Error error)
            where T : DalvaRel.USGetUserInfo_OutParam
        {
            if (result != null)
            {
                UserInfo = result.data;

                #region Test
                // The server's phone number replaces ProjectConfig.LoginPhone, which becomes part
                // of record keys and paths.
                ProjectConfig.Instance.LoginPhone = UserInfo.phonenum;
                #endregion

                if (UserInfo.sysUserConfig != null && UserInfo.sysUserConfig.Count > 0)
                {
                    #region 初次登录记录个人科目和信息！
                    // The subject label is stored and saved only when
                    // RecordConfig.Current.IsExit() returns false.
                    if (!RecordConfig.Current.IsExit())
                    {
                        RecordConfig.Current.LKKm = CoreHelper.SoftwareHelper.CodeTableHelper.Instance.GetLabel(MibeRa.Core.Model.CodeTable.CodeTableKey.KMDM.ToString(), UserInfo.sysUserConfig[0].km);
                        RecordConfig.Current.Save();
                    }
                    #endregion
                }


                GetJxjdAction();
            }
        }

        /// <summary>
        /// IsUpload becomes true exactly when a result arrives; the error argument is ignored.
        /// </summary>
        private static void UploadLog<T>(T result, Foundation.Error error)
       where T : EvvoZa.LogUpload_OutParam => IsUpload = (result != null);
        #endregion
    }
}
