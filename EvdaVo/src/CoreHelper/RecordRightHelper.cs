/*
 * Runs pre-recording checks and stores their outcome in GLobalRecord flags or ProjectConfig rather
 * than returning it. The checks cover free disk space on the application's drive, microphone
 * presence, and the recording, speech recognition and translation rights. They also include the
 * speech token. Rights are requested from PermissionsCtrl only when the matching flag is not
 * already set. The token is fetched through an asynchronous API whose callback saves it.
 */
using System;

using System.Windows.Forms;
using System.IO;
using EvdaVo.Global;
using EvreDor.RecorderOperation;
using EvdaVo.Contrlers;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using Foundation;
using DalbedexCommonModel;
using EvvoZa.alivideo;

namespace EvdaVo.CoreHelper
{
    /// <summary>
    /// 录播的

    /// 鉴权帮助
    /// 1、录播鉴权
    /// 2、阿里授权 

    /// </summary>
    class RecordRightHelper
    {
        /// <summary>
        /// 检查储存空间是否够录播3G
        /// </summary>
        public static void CheckDiskSpace()
        {
            // The root of the startup path, for example "C:\", is compared with each drive's Name;
            // if no drive matches, the flag keeps its previous value.
            string diskLable = Path.GetPathRoot(Application.StartupPath);

            var dirvers = DriveInfo.GetDrives();
            foreach (var driver in dirvers)
            {
                if (driver.Name.Equals(diskLable))
                {
                    // Bytes are converted to GiB, so 2.5 GiB free sets InequacyDiskSpace to true
                    // and 3 GiB or more sets it to false.
                    var  avilible= driver.TotalFreeSpace / (1024.0 * 1024 * 1024);
                    GLobalRecord.InequacyDiskSpace = avilible < 3;
                    break;
                }
            }
        }


        /// <summary>
        /// 检查是否连接了麦克风
        /// </summary>
        public static void IsConnectMicPhone()
        {
            GLobalRecord.IsHasMic = RecorderOperation.Instance.IsExistAudionDevice;
        }


        /// <summary>
        /// 检测的时候是否有录播的权限
        /// </summary>
        public static void IsHaveRight()
        {
            if (!GLobalRecord.IsCanRecord)
            {
                // Invoke runs the request synchronously on the calling thread, unlike the
                // BeginInvoke calls below, which return without waiting.
                new Action(() =>
                {
                    PermissionsCtrl.Current.GetRigth(ERIGHTTYPE.PRO_USE, "");

                }).Invoke();
            }
        }

        /// <summary>
        /// 检测的时候是否有录播的权限  或者是过期了
        /// </summary>
        public static void IsHaveRight2()
        {
            // Requests again either when recording is not allowed or when more than 12 hours have
            // passed since DtExpires.
            if (!GLobalRecord.IsCanRecord|| (DateTime.Now - GLobalRecord.DtExpires).TotalHours > 12)
                PermissionsCtrl.Current.GetRight(ERIGHTTYPE.PRO_USE);
        }

        /// <summary>
        /// 录播登录的时候先判断token是否存活（30天）
        /// </summary>
        public static void GetAliToken()
        {
            //token非空判断
            if (SytaRo.ProjectConfig.Instance.AliToken != ""){
                //无效则获取
                if ((DateTime.Now - GLobalRecord.DtExpires).Days > 0)
                {
                    // Reached when a token exists and DtExpires is at least one whole day past;
                    // TimeSpan.Days truncates, so 23 hours past gives 0 and no request.
                    handler<COGetALiYuYintoken_OutParam> h = getQRHandlerResult;
                    DalbedexCommonAPI.getALiYuYintoken(new COGetALiYuYintoken_InParam(), h);
                }
            }
            else
            {
                // With no stored token, one is always requested.
                handler<COGetALiYuYintoken_OutParam> h = getQRHandlerResult;
                DalbedexCommonAPI.getALiYuYintoken(new COGetALiYuYintoken_InParam(), h);
            }
        }

        /// <summary>
        /// 检测的时候是否有录播的权限
        /// </summary>
        public static void IsHaveAliRight()
        {

            if (!GLobalRecord.IsPermissionVoiceRecognition)
            {
                new Action(() =>
                {
                    PermissionsCtrl.Current.GetRigth(ERIGHTTYPE.ALISPEEKREG, "");

                }).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// 检测的时候是否有录播的权限
        /// </summary>
        public static void IsHaveAliTransRight()
        {
            if (!GLobalRecord.IsCanAliTrans)
            {
                new Action(() =>
                {
                    PermissionsCtrl.Current.GetRigth(ERIGHTTYPE.ALITRANS, "");

                }).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// The token is saved only when isSuccess equals "true" ignoring case and data is present;
        /// otherwise the existing token is kept.
        /// </summary>
        private static void getQRHandlerResult<T>(T result, Error error) where T : COGetALiYuYintoken_OutParam
        {
            //执行回调  
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                if (result.data != null) ProjectConfig.Instance.AliToken = result.data.token;
            }
        }
    }
}
