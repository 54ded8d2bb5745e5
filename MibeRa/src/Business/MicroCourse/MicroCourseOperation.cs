/*
 * Takes a recorded micro-course from the moment it is saved, through the merge of its audio and
 * video, to upload. Each step runs as an item in the MicroCourse queue of QueueManagementCtrl.
 * LoadQueue starts that queue and adds back the rows still pending in the local database.
 * ReceiveQueueCommand acts on one queued model and then asks for the queue head to be removed.
 * VideoBuild writes the record through SaveMicroCourseField and enqueues a merge, plus an upload
 * if asked; in every other case it wipes the recording directory. VerifyDocuments runs ffmpeg
 * through MergeVideoAudioRecorder, using a "tmpAd.mp4" intermediate file, and once the merged file
 * exists it stores the sizes and duration through SaveMicroCourseFieldEx.
 */
using MibeRa.Controllers;
using MibeRa.CoreHelper.ApplictionHelper;
using FenriVan.MicroCourse;
using FenriVan.QueueStruct;
using System;
using System.Collections.Generic;

using System.Data;

using System.IO;
using System.Linq;
using DalbedexUtility.CoreHelper;
using DalbedexCommon;
using JalraTro;
using System.Globalization;
using EvreDor.RecorderOperation;
using System.Diagnostics;
using SytaRo;
using EvreDor;
using System.Threading;
using ObleFen;


namespace MibeRa.Business.MicroCourse
{   
   /// <summary>
   /// 微课操作
   /// </summary>
    public class MicroCourseOperation
    {

        #region 参数
        /// <summary>
        /// 录屏操作类
        /// </summary>
        public RecorderOperation RecorderOperation { get; } = RecorderOperation.Instance;



        /// <summary>
        /// 单态实例化
        /// </summary>
        private static readonly Lazy<MicroCourseOperation> _instance
           = new Lazy<MicroCourseOperation>(() => new MicroCourseOperation()); 

        /// <summary>
        /// 当前实例
        /// </summary>
        public static MicroCourseOperation Instance
        {
            // Lazy<T> in its default thread-safe mode creates the single instance on first access,
            // even when several threads ask at once.
            get { return _instance.Value; }
        } 


        /// <summary>
        /// 开始微课视频编排
        /// </summary>
        public event Action StartMergingVideo;

        /// <summary>
        /// 微课视频编排处理完毕
        /// </summary>
        public event Action EndMerginVideo;

        /// <summary>
        /// 微课视频合成步骤完成
        /// </summary>
        public event Action<string> SyncMicroCourse;
        /// <summary>
        /// 需要微课文档 同步微课题的微课视频
        /// </summary>
        public event Action VideoSynthesisFinish;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is private, so Instance is the only way to get the object.
        /// </summary>
        private MicroCourseOperation()
        {
        }
        #endregion

        #region 外部调用接口


        /// <summary>
        /// 队列加载
        /// 1:加载队列
        /// 2:启动队列
        /// 3:加载本地数据库数据
        /// </summary>
        public void LoadQueue()
        {
            // Init must come before Start, because Init builds the worker task that Start asks the
            // factory to run. The empty MicroCourseQueueModel only fixes the generic T that
            // Operation uses to build the queue model.
            QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.Init, new MicroCourseQueueModel());
            QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.Start, new MicroCourseQueueModel());
            // Rows left from an earlier run are enqueued again once the worker is running.
            DataTable LstMicroCourseQueue = CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetMicroCourseOperationQueue();
            foreach (DataRow dr in LstMicroCourseQueue.Rows)
            {
                string LoginId = (string)dr["LoginID"];
                string LoginPhone = (string)dr["LoginPhone"];
                string McId = (string)dr["MicroCourseID"];
                // Each column is cast directly. A DBNull value, or a text that Enum.Parse does not
                // know, throws here, and the rows after it are not enqueued.
                MicroCourseOperationType MCOperationType = (MicroCourseOperationType)Enum.Parse(typeof(MicroCourseOperationType), (string)dr["MicroCourseOperation"]);
                bool IsBackTask = (Boolean)dr["IsBackTask"];
                // IsWriteDatabase is false because this row is already stored in the local table.
                MicroCourseQueueModel MCMode = new MicroCourseQueueModel()
                {
                    LoginID = LoginId,
                    LoginPhone = LoginPhone,
                    McID = McId,
                    McOperation = MCOperationType,
                    IsBackTask = IsBackTask,
                    IsWriteDatabase=false,
                    IsDeleteDatabase =true
                };
                QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.AddItem, MCMode);
            }
        }

        /// <summary>
        /// Actived returns without removing anything. VideoMerging runs VerifyDocuments
        /// synchronously. MicroCourseUpload raises SyncMicroCourse with the course id. Any other
        /// value goes straight to RemoveHead.
        /// </summary>
        public void ReceiveQueueCommand(MicroCourseQueueModel model)
        {
            if (model == null) return;
            switch (model.McOperation)
            {
                // Leaving here skips the RemoveHead call below, so the model is not removed by
                // this method.
                case MicroCourseOperationType.Actived:
                    return;
                case MicroCourseOperationType.VideoMerging:
                    VerifyDocuments(model.LoginID, model.LoginPhone, model.McID);
                    break;
                case MicroCourseOperationType.MicroCourseUpload:
                    SyncMicroCourse?.Invoke(model.McID);
                    break;
            }
            QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse,QueueOperationType.RemoveHead,model);
        }
        #region 视频数据整理

        /// <summary>
        /// 通用生成视频方法
        /// </summary> 
        /// <param name="isEnableSubtitle">是否保存字幕文件（是否录制字幕）</param>
        /// <param name="isSave">是否保存（如果取消则删除录制数据）</param>
        /// <param name="isUpload">是否上传:只在保存的时候才有效！</param>
        /// <param name="workSpace">保存的目标路径</param>
        public void VideoBuild(Boolean isEnableSubtitle, Boolean isSave, Boolean isUpload, string workSpace)
        {
            // If isSave is false, or the video fails validation (which is logged), control falls
            // through to the directory wipe. Only a valid saved video returns without wiping.
            if (isSave)
            {
                if (ImageShop.IsValidVideo(RecorderOperation.MicroCourseVideoPathFile))
                {
                    // SaveMicroCourseField inserts the local row and returns its fields. Its "id",
                    // a yyyyMMddHHmmss timestamp, keys both items queued below.
                    Dictionary<string, string> dictMCData = SaveMicroCourseField(workSpace, isEnableSubtitle);
                    // isRecordsLocalTask is true, so the merge item is also written to the local
                    // queue table.
                    VideoSynthesis(ProjectConfig.Instance.LoginID, ProjectConfig.Instance.LoginPhone, dictMCData["id"], true);

                    // The upload item is queued after the merge item for the same id.
                    if (!isUpload) return;
                    QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.AddItem, 
                        new MicroCourseQueueModel
                        {
                            LoginID = ProjectConfig.Instance.LoginID,
                            LoginPhone = ProjectConfig.Instance.LoginPhone,
                            McID = dictMCData["id"],
                            McOperation = MicroCourseOperationType.MicroCourseUpload,
                            IsWriteDatabase = true,
                            IsDeleteDatabase = true
                        });
                    return;
                }
                else  Logger.ErrorLog("VideoRecorderOperation.EndRecording():" + ProjectConfig.Instance.LoginID + "_视频无效：" + RecorderOperation.MicroCourseVideoPathFile);  
            }
            // The directory is removed only if it exists, so a second call with nothing recorded
            // does nothing.
            if (Directory.Exists(RecorderOperation.MicroCourseDirPath))
            {
                DirectoryInfo DirInfo = new DirectoryInfo(RecorderOperation.MicroCourseDirPath);
                FileHelper.WipeDirectory(DirInfo);
            }         
        }

        /// <summary>
        /// 将音频和视频合并操作加入队列
        /// </summary>
        /// <param name="login"></param>
        /// <param name="loginPhone"></param>
        /// <param name="mcID"></param>
        /// <param name="isRecordsLocalTask"></param>
        public void VideoSynthesis(string login, string loginPhone, string mcID, Boolean isRecordsLocalTask)
        {
            // SearchItem returns the factory's match result, and a true result stops a second
            // VideoMerging item for the same id. Operation returns false when it throws, and in
            // that case the item is added anyway.
            if (QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.SearchItem,
                                                       new MicroCourseQueueModel
                                                       {
                                                           LoginID = login,
                                                           LoginPhone = loginPhone,
                                                           McID = mcID,
                                                           McOperation = MicroCourseOperationType.VideoMerging
                                                       }
                                                       ))
                return;

            QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.AddItem, new MicroCourseQueueModel
            {
                LoginID = login,
                LoginPhone = loginPhone,
                McID = mcID,
                McOperation = MicroCourseOperationType.VideoMerging,
                IsWriteDatabase = isRecordsLocalTask,
                IsDeleteDatabase = isRecordsLocalTask
            });

        }
        #endregion

        /// <summary>
        /// 数据录制编辑
        /// </summary>
        /// <param name="microCourseID"></param>
        /// <param name="srcResources"></param>
        public void CloudEditInfo(string microCourseID, string srcResources)
        {
            // Only the exact string "01" selects the first page. Any other value selects the
            // upload page, and a null srcResources throws.
            string strPath = srcResources.Equals("01", StringComparison.InvariantCulture) ?
                          "MecroLessionBaseEdit" : "microLession-upload";

            // The URL is the teacherWeb server entry, the page path, and the query parameters
            // wkid, loginid, token, region and language, joined as plain text.
            string target = EvvoZa.SeverGlobal.Current["teacherWeb"] + strPath + "?wkid=" + microCourseID
                + "&loginid=" + ProjectConfig.Instance.LoginID + "&token=" + ProjectConfig.Instance.Token 
                + "&region=" + NormalConfig.Current.BusinessDistrict + "&language=" + NormalConfig.Current.UILanguage;
            ProcessStartInfo p = new ProcessStartInfo(target);
            // The ProcessStartInfo is given a URL instead of an executable, so the shell opens it
            // with the default handler and the method returns at once.
            Process.Start(p);
        }
        /// <summary>
        /// 字幕录制编辑
        /// </summary>
        /// <param name="microCourseID"></param>
        public void CloudEditSubtitle(string microCourseID)
        {
            // Same URL layout as CloudEditInfo, but with a fixed subtitle-editing page.
            string target = EvvoZa.SeverGlobal.Current["teacherWeb"] + "microLession-edit-zimu?wkid=" + microCourseID
                + "&loginid=" + ProjectConfig.Instance.LoginID + "&token=" + ProjectConfig.Instance.Token 
                + "&region=" + NormalConfig.Current.BusinessDistrict + "&language=" + NormalConfig.Current.UILanguage;
            ProcessStartInfo p = new ProcessStartInfo(target);
            Process.Start(p);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 文档检查
        /// </summary>
        /// <param name="loginID"></param>
        /// <param name="loginPhone"></param>
        /// <param name="mcID"></param>
        void VerifyDocuments(string loginID, string loginPhone,string mcID)
    {
            // Records are keyed loginID_loginPhone_mcID, so "a", "b" and "c" give "a_b_c". Only
            // the first match is used, and no match ends the check.
            List<Dictionary<string, string>> lstUploadData = UpdateDatabaseHelper.QuerySQLDataList
                ("id", loginID + "_" + loginPhone + "_" + mcID);

            if (lstUploadData.Count == 0) return;
            Dictionary<string, string> dicUploadData = lstUploadData[0];
            // Only records whose sphczt is "1", as SaveMicroCourseField writes it, go on.
            // SaveMicroCourseFieldEx clears the field, which ends later checks of the same record.
            if (!dicUploadData["sphczt"].Equals("1", StringComparison.InvariantCulture))
                return;
            string workSpace = dicUploadData["IniDir"];
            // This keeps the text before the first dot: "rec.v1.mp4" gives "rec".
            string videoFileName = dicUploadData["spwj"].Split('.')[0];

            // Path.Combine drops workSpace and loginPhone when ml is a rooted path.
            string microCoursePath = Path.Combine(workSpace, loginPhone, dicUploadData["ml"]);
            string videoPathName = Path.Combine(microCoursePath, dicUploadData["spwj"]);
            string aduioPathName = Path.Combine(microCoursePath, dicUploadData["ypwj"]);
            // This name matches the intermediate file that MergeVideoAudioRecorder derives from
            // the same video name.
            string tmpVideoPathName = Path.Combine(microCoursePath, videoFileName + "tmpAd.mp4");
            // With all three files gone the record is deleted, but execution goes on.
            // MergeVideoAudioRecorder then returns early, and neither check at the end applies.
            if (!File.Exists(videoPathName) && !File.Exists(tmpVideoPathName) && !File.Exists(aduioPathName))
                UpdateDatabaseHelper.DeleteSQLData(dicUploadData["id"]);
            // When both the merged video and tmpAd exist, the merge is taken as done.
            // SaveMicroCourseFieldEx returns false if the video is in use; no event is raised
            // then, and the record stays pending.
            if (File.Exists(videoPathName) && File.Exists(tmpVideoPathName))
            {
                Boolean flag = SaveMicroCourseFieldEx(microCoursePath, videoFileName, dicUploadData);
                if (flag)
                    VideoSynthesisFinish?.Invoke();
            }
            else
            {
                // 如果视频名称不存在，但是临时视频已存在   
                if (!File.Exists(videoPathName) && File.Exists(tmpVideoPathName))
                {
                    // 并且直接修改临时视频名称
                    FileInfo ff = new FileInfo(tmpVideoPathName);
                    // A locked tmpAd is not renamed. After the 10-second wait the merge below
                    // finds no video and returns.
                    if (!FileHelper.FileIsUsed(tmpVideoPathName))
                    {
                        ff.MoveTo(videoPathName);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10000);
                    }
                }
                // This returns at once unless both the video and the audio file exist.
                MergeVideoAudioRecorder(videoPathName, aduioPathName);

                // If the video is still missing while tmpAd remains, the merge wrote no output and
                // the record is dropped. With video and audio both there the check repeats from the
                // start; with either missing the merge could not run and the record stays pending.
                if (!File.Exists(videoPathName) && File.Exists(tmpVideoPathName))
                {
                    UpdateDatabaseHelper.DeleteSQLData(dicUploadData["id"]);
                }
                else if (File.Exists(videoPathName) && File.Exists(aduioPathName)) VerifyDocuments(loginID, loginPhone, mcID);
            }
        }
        /// <summary>
        /// 录屏完成保存
        /// </summary>
        /// <param name="workSpace">工作目录</param>
        /// <param name="isEnableSubtitles">导出字幕</param>
        private Dictionary<string, string> SaveMicroCourseField(string workSpace, bool isEnableSubtitles)
        {
            // Builds every column of the local record, inserts it, and returns the same dictionary
            // to VideoBuild.
            Dictionary<string, string> dicMicroCourseField = new Dictionary<string, string>();
            // A km from Jxjd takes priority. The sysUserConfig value below fills km only when this
            // one is missing.
            if (UserInfoHelper.Jxjd != null && UserInfoHelper.Jxjd.km.Length > 0) dicMicroCourseField["km"] = UserInfoHelper.Jxjd.km;
            //本条微课唯一ID
            dicMicroCourseField["id"] = DateTime.Now.ToString("yyyyMMddHHmmss");
            //本地路经+微课名称
            dicMicroCourseField["ml"] = RecorderOperation.MicroCourseDirPath;
            //微课名称
            dicMicroCourseField["wkmc"] = ProjectConfig.Instance.DalbeDexName;
            //音频文件名
            dicMicroCourseField["ypwj"] = RecorderOperation.MicroCourseFileName + ".wav";
            //视频文件名
            dicMicroCourseField["spwj"] = RecorderOperation.MicroCourseFileName + ".mp4";
            //视频封面名
            dicMicroCourseField["spfm"] = RecorderOperation.MicroCourseFileName + ".png";
            //资源类型
            dicMicroCourseField["zylx"] = "01";
            //公开范围（公开OR校内）
            dicMicroCourseField["gkfw"] = "01";
            //保存位置（与操作盘符保持一致）
            dicMicroCourseField["IniDir"] = workSpace;
            //判断单双语
            if (ProjectConfig.Instance.LanShowStyle == E_LANSHOWSTYLE.SINGLE_LAN)
            {
                dicMicroCourseField["fyyy"] = string.Empty;
                // Single-language mode leaves fyyy empty. skyy is "zh" for "Ch", otherwise the
                // language in lower case, so "En" gives "en".
                dicMicroCourseField["skyy"] = RecordConfig.Current.Language == "Ch" ? "zh" : RecordConfig.Current.Language.ToLower
                    (CultureInfo.CurrentCulture);
            }
            else
            {
                // Bilingual mode: "En" teaches in en with zh as the second language. Any other
                // value gives zh with en.
                if (RecordConfig.Current.Language == "En")
                {
                    dicMicroCourseField["skyy"] = "en";
                    dicMicroCourseField["fyyy"] = "zh";
                }

                else
                {
                    dicMicroCourseField["skyy"] = "zh";
                    dicMicroCourseField["fyyy"] = "en";
                }
            }
            //屏幕 01-01, 左右 02-03, 画中画 04-06
            dicMicroCourseField["lzms"] = string.Format("{0:00}", (int)ProjectConfig.Instance.LanShowStyle + 1);
            // ShowTime is read as H:M:S and turned into milliseconds. "00:05:30" gives 5*60+30 =
            // 330 seconds, which is 330000. Fewer than three parts, or a non-numeric part, throws.
            string[] arrTime = ProjectConfig.Instance.ShowTime.Split(':');
            // Despite its name, Hours holds the total in seconds.
            int Hours = (int.Parse(arrTime[0], CultureInfo.CurrentCulture)) * 60 * 60 + (int.Parse(arrTime[1], CultureInfo.CurrentCulture)) * 60 + int.Parse(arrTime[2], CultureInfo.CurrentCulture);
            int MillHours = Hours * 1000;
            dicMicroCourseField["zsc"] = $"{MillHours}";
            //是否有字幕
            if (isEnableSubtitles)
            {
                dicMicroCourseField["zmwj"] = RecorderOperation.MicroCourseFileName + ".txt";
                // This branch runs only when isEnableSubtitles is true, so sfyzm is always "1"
                // here.
                dicMicroCourseField["sfyzm"] = isEnableSubtitles ? "1" : "0";
                dicMicroCourseField["ddxx"] = UpdateDatabaseHelper.DictionaryListToString(RecorderOperation.DotsText);
                // The subtitle file is looked up under workSpace\loginPhone\ml, the same layout
                // VerifyDocuments uses.
                string duibiText = Path.Combine(workSpace, ProjectConfig.Instance.LoginPhone, 
                    dicMicroCourseField["ml"], dicMicroCourseField["zmwj"]);
                string microSize = DalbedexModel.GetFileSizeToString(duibiText);
                if (int.Parse(microSize, CultureInfo.CurrentCulture) < 1)
                    dicMicroCourseField["ypnrsfwk"] = "0";
            }
            else dicMicroCourseField["sfyzm"] = "0";

            dicMicroCourseField["cjsj"] = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);

            // zjml is a nested dictionary turned into a string. It is empty when Jxjd is null or
            // its fields are empty.
            Dictionary<string, string> dicMicroCourseZjml = new Dictionary<string, string>();
            if (UserInfoHelper.Jxjd != null && UserInfoHelper.Jxjd.zjmlid.Length > 0) dicMicroCourseZjml["id"] = UserInfoHelper.Jxjd.zjmlid;
            if (UserInfoHelper.Jxjd != null && UserInfoHelper.Jxjd.zjmlmc.Length > 0) dicMicroCourseZjml["title"] = UserInfoHelper.Jxjd.zjmlmc;
            dicMicroCourseField["zjml"] = UpdateDatabaseHelper.DictionaryChildToString(dicMicroCourseZjml);

            // xd and nj come from the first sysUserConfig entry only.
            if (UserInfoHelper.UserInfo != null && UserInfoHelper.UserInfo.sysUserConfig != null && UserInfoHelper.UserInfo.sysUserConfig.Count > 0)
            {
                dicMicroCourseField["xd"] = UserInfoHelper.UserInfo.sysUserConfig[0].xd;
                dicMicroCourseField["nj"] = UserInfoHelper.UserInfo.sysUserConfig[0].nj;
                if (!dicMicroCourseField.ContainsKey("km"))
                    dicMicroCourseField["km"] = UserInfoHelper.UserInfo.sysUserConfig[0].km;

            }

            dicMicroCourseField["zt"] = "02";
            dicMicroCourseField["ypnrsfwk"] = string.Empty;

            // sphczt "1" marks the record as waiting for the merge that VerifyDocuments checks
            // for.
            dicMicroCourseField["sphczt"] = "1";
            //更新微课数据到数据库
            UpdateDatabaseHelper.InsertSQLData(dicMicroCourseField);

            return dicMicroCourseField;
        }

        /// <summary>
        /// 保存关于合成视频后续的值
        /// </summary>
        /// <param name="microCoursePath"></param>
        /// <param name="videoFileName"></param>
        /// <param name="dicMicroCourseField"></param>
        /// <returns></returns>
        Boolean SaveMicroCourseFieldEx(string microCoursePath, string videoFileName, Dictionary<string, string> dicMicroCourseField)
        {
            // The file names come from the stored record, so they match what SaveMicroCourseField
            // wrote.
            string videoPathName = Path.Combine(microCoursePath, dicMicroCourseField["spwj"]);
            string aduioPathName = Path.Combine(microCoursePath, dicMicroCourseField["ypwj"]);
            // If the video is still in use, nothing is updated, and false leaves sphczt set so a
            // later check runs again.
            if (FileHelper.FileIsUsed(videoPathName))
                return false;
            // Clearing sphczt stops VerifyDocuments from handling this record again.
            Dictionary<string, string> dicUpdateData = new Dictionary<string, string>
            {
                ["sphczt"] = string.Empty

            };

            // The "_copy.mp4" backup is made only once; an existing copy is kept.
            string tmpVideoPathName = Path.Combine(microCoursePath, videoFileName + "_copy.mp4");
            string tmpImagePathName = Path.Combine(microCoursePath, dicMicroCourseField["spfm"]);
            if (!File.Exists(tmpVideoPathName))
                File.Copy(videoPathName, tmpVideoPathName, true);
            // The cover image is taken from the video's last frame and saved under the spfm name.
            ImageShop.GetVideoLastImg(videoPathName, tmpImagePathName);
            // wjdx is the sum of the cover, video, audio and optional subtitle sizes as
            // GetFileSizeToString reports them. For example, 20+5000+3000+0 gives 8020.
            int vc = int.Parse
                (DalbedexModel.GetFileSizeToString(tmpImagePathName), CultureInfo.CurrentCulture);
            int vLength = int.Parse
                (DalbedexModel.GetFileSizeToString(videoPathName), CultureInfo.CurrentCulture);
            int Alength = int.Parse
                (DalbedexModel.GetFileSizeToString(aduioPathName), CultureInfo.CurrentCulture);
            int Tlength = 0;
            // The subtitle size counts only when sfyzm is "1" and zmwj is non-empty.
            if (dicMicroCourseField["sfyzm"].Equals("1", StringComparison.InvariantCulture) && dicMicroCourseField["zmwj"] != null
                && dicMicroCourseField["zmwj"].Length > 0)
            {
                string textFirName = Path.Combine(microCoursePath, dicMicroCourseField["zmwj"]);
                Tlength = int.Parse
                    (DalbedexModel.GetFileSizeToString(textFirName), CultureInfo.CurrentCulture);
            }
            int length = vc + vLength + Alength + Tlength;
            dicUpdateData["wjdx"] = $"{length}";
            // The duration is measured by ffmpeg on the merged video. It replaces the
            // ShowTime-based zsc only when it is above 60.
            long showVida = ImageShop.GetShowTime
                (ProjectConfig.Instance.CurWorkspace + "\\ffmpeg.exe", videoPathName);
            if (showVida > 60) dicUpdateData["zsc"] = $"{showVida}";
            UpdateDatabaseHelper.UpdateSQLData(dicMicroCourseField["id"], dicUpdateData);
            dicUpdateData.Clear();
            return true;
        }
        #endregion

        #region 效果未知
        /// <summary>
        /// 录制视频编辑
        /// </summary>
        /// <param name="videoPathName"></param>
        /// <param name="audioPathName"></param>
        public void MergeVideoAudioRecorder(string videoPathName, string audioPathName)
        {
            // The start event is raised before the file check, so missing files produce
            // StartMergingVideo with no matching EndMerginVideo.
            StartMergingVideo?.Invoke();
            if (!File.Exists(videoPathName) || !File.Exists(audioPathName)) return;
            string targetDir = Path.GetDirectoryName(videoPathName);
            string videoFileName = Path.GetFileNameWithoutExtension(videoPathName);
            string videoName = Path.GetFileName(videoPathName);
            string aduioName = Path.GetFileName(audioPathName);
            string tmpVideoPathName = Path.Combine(targetDir, videoFileName + "tmpAd.mp4");
            // An existing tmpAd is reused. Otherwise the video is moved to tmpAd, or copied if it
            // is locked, and its original name becomes the ffmpeg output.
            if (!File.Exists(tmpVideoPathName))
            {
                FileInfo ff = new FileInfo(videoPathName);
                if (!FileHelper.FileIsUsed(videoPathName))
                {
                    ff.MoveTo(tmpVideoPathName);
                }
                else
                {
                    Logger.ErrorLog("MicroCourseOperation.MergeVideoAudioRecorder: " + videoPathName + " 文件被占用");
                    ff.CopyTo(tmpVideoPathName);
                }
            }
            ProcessStartInfo startInfo = new ProcessStartInfo(ProjectConfig.Instance.CurWorkspace + "\\ffmpeg.exe");
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The working directory is set to the short form of the target folder, so the relative
            // file names in Arguments resolve there.
            startInfo.WorkingDirectory = ImageShop.GetShortPath(targetDir);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardInput = true;
            // ffmpeg takes tmpAd as the video input and the audio file as the second input. It
            // copies the video stream, encodes the audio to AAC, and writes to the original video
            // name; -y allows overwriting.
            startInfo.Arguments = "-y -i \"" + videoFileName + "tmpAd.mp4\" -i \"" + aduioName + "\" -c:v copy -c:a aac -strict experimental \"" + videoName + "\"";

            Process Process = new Process
            {
                StartInfo = startInfo,
                EnableRaisingEvents = true
            };
            Process.Start();
            // This blocks the calling thread until ffmpeg exits. The exit code is not read, and
            // success is judged later only by which files exist.
            Process.WaitForExit();
            EndMerginVideo?.Invoke();
        }
        #endregion
    }
}
