/*
 * Uploads a lesson recorded on this machine and then registers it on the server. Upload sends one
 * file per call and calls itself for the next one. The stage is kept in the row's scwj field in
 * the local database, so the row is reloaded before each step and the stage survives a restart.
 * The shared UploadQueue lets one lesson transfer at a time, and HandlerResult starts the next
 * lesson whether the save worked or not. Each file's progress is mapped onto 0-100 for the whole
 * lesson, using shares computed on the first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlteVia;
using EvvoZa.alivideo;
using JalraTro;
using RalviRex;
using SytaRo;

namespace DalbedexCommon
{
    /// <summary>
    /// One lesson on the list, local (SQLData, from UpdateDatabaseHelper) or from the server (Data),
    /// and its upload: audio, subtitles, cover and video go to OSS one after another, resuming at the
    /// file in scwj, then the lesson is saved on the server and leaves the local list.
    /// </summary>
    public class DalbedexModel
    {
        /// <summary>
        /// Root of the lesson folders: a file lives at root/LoginPhone/ml/file, and IniDir from the
        /// row replaces the root when set.
        /// </summary>
        public string MicroCourseInitialPath = Application.StartupPath;
        /// <summary>
        /// Only local lessons can be uploaded; Upload returns at once otherwise.
        /// </summary>
        public bool isLocal;
        public bool isSelect = true;
        public string id;
        /// <summary>
        /// The lesson's database row keyed by Sql_zd names; Reload replaces it with a fresh copy.
        /// </summary>
        public Dictionary<string, string> SQLData;
        public HOSearchMyWkxxListV2_Rows_sub Data;
        /// <summary>
        /// True only while request.upload is running for this lesson.
        /// </summary>
        public bool isUp = false;
        public event Action<UploadModel> UploadPercentChangedHandler;
        public event Action UploadCompletedHandler;

        /// <summary>
        /// Sum of the file sizes; 0 means the shares below are not computed yet.
        /// </summary>
        private double wjzdx;
        private AliData aliModel;
        private AliFIleUpLoadHelper request;
        /// <summary>
        /// Percent of the whole upload each file covers; together they make 100.
        /// </summary>
        private double ypwjpro, zmwjpro, spfmpro, spwjpro;

        private string LocalFilePath(string file)
        {
            return Path.Combine(MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, SQLData[Sql_zd.ml], file);
        }

        private void Reload()
        {
            // When the row is not found, the old SQLData is kept.
            var list = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, SQLData[Sql_zd.id]);
            if (list.Count > 0) SQLData = list[0];
        }

        /// <summary>
        /// True when this lesson is uploading, queued, or has a file recorded as in progress.
        /// </summary>
        public bool IsUpload()
        {
            if (isUp) return true;
            // Reloaded so that scwj reflects what the database holds now.
            Reload();
            if (UploadQueue.Instance.GetModel(SQLData[Sql_zd.id]) != null) return true;
            // A non-empty scwj means an upload began and was neither finished nor stopped, since
            // StopUpload clears it.
            return SQLData[Sql_zd.scwj].Length > 0;
        }

        public void Upload()
        {
            if (!isLocal || isUp) return;
            UploadQueue.Instance.addUploadQueue(this);
            Reload();
            // ContainsKey is checked because a row may lack IniDir.
            if (SQLData.Keys.Contains(Sql_zd.IniDir) && SQLData[Sql_zd.IniDir].Length > 0)
            {
                MicroCourseInitialPath = SQLData[Sql_zd.IniDir];
            }
            // The share of each file in the whole upload, for the progress.
            if (wjzdx == 0)
            {
                // An empty size string counts as 0.
                string ypFileDx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.ypwj]));
                double ypxx = ypFileDx != "" ? double.Parse(ypFileDx) : 0;
                string spfmDx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.spfm]));
                double spfmwj = spfmDx != "" ? double.Parse(spfmDx) : 0;
                string spDx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.spwj]));
                double spwj = spDx != "" ? double.Parse(spDx) : 0;
                double zmwj = 0;
                if (SQLData[Sql_zd.zmwj].Length > 0)
                {
                    string zmFileDx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.zmwj]));
                    zmwj = zmFileDx != "" ? double.Parse(zmFileDx) : 0;
                }
                // Example: audio 2, cover 0.5, video 7.5 and no subtitles give a total of 10 and
                // shares of 20, 5 and 75.
                wjzdx = ypxx + zmwj + spfmwj + spwj;
                zmwjpro = 100 / wjzdx * zmwj;
                ypwjpro = 100 / wjzdx * ypxx;
                spfmpro = 100 / wjzdx * spfmwj;
                spwjpro = 100 / wjzdx * spwj;
                // Made only here, so the recursive calls for later files reuse one helper and the
                // progress handler is not subscribed twice.
                request = new AliFIleUpLoadHelper();
                request.progressChangedHandler += ProgressChangedHandler;
            }

            // One lesson uploads at a time; the queue starts this one when its turn comes.
            if (UploadQueue.Instance.isupload && UploadQueue.Instance.uploadid != SQLData[Sql_zd.id]) return;
            // The same id passes the check above, so the flag stays set through the recursive
            // calls for the following files.
            UploadQueue.Instance.isupload = true;
            UploadQueue.Instance.uploadid = SQLData[Sql_zd.id];

            // An empty stage means nothing has been sent yet; the next line maps it to the audio.
            string scwj = SQLData[Sql_zd.scwj];
            // No subtitles to send: straight on to the cover.
            if (scwj == Sql_zd.zmwj && ("0".Equals(SQLData[Sql_zd.sfyzm]) || SQLData[Sql_zd.zmwj].Length < 1 || SQLData[Sql_zd.ypnrsfwk] == "1"))
            {
                scwj = Sql_zd.spfm;
            }
            string ulable = scwj == Sql_zd.zmwj || scwj == Sql_zd.spfm || scwj == Sql_zd.spwj ? scwj : Sql_zd.ypwj;
            string filename = SQLData[ulable];
            string path = LocalFilePath(filename);
            if (ulable == Sql_zd.spwj)
            {
                // The merged video's copy is sent when it is there.
                string copyPath = LocalFilePath(Path.GetFileNameWithoutExtension(filename) + "_copy" + Path.GetExtension(filename));
                if (File.Exists(copyPath)) path = copyPath;
            }
            // The upload is named after the row's filename even when the _copy file is the one
            // read.
            aliModel = new AliData(path, filename);
            // Resume checkpoints are kept in the lesson's own folder.
            aliModel.CheckpointDir = LocalFilePath("");
            isUp = true;
            // Blocks until the file's transfer ends; progress arrives meanwhile through
            // ProgressChangedHandler.
            bool flag = request.upload(aliModel);
            isUp = false;
            // On failure scwj is left unchanged, so a later Upload retries the same file.
            if (!flag)
            {
                UploadPercentChangedHandler?.Invoke(new UploadModel { status = UploadModel.UploadModelStatus.fail });
                return;
            }
            if (ulable == Sql_zd.spwj)
            {
                // The video is the last file, and SaveWkxx reports its outcome through
                // HandlerResult.
                SaveWkxx();
                return;
            }
            // scwj is saved before going on, so an interrupted upload resumes at the next file.
            string next = ulable == Sql_zd.ypwj ? Sql_zd.zmwj : ulable == Sql_zd.zmwj ? Sql_zd.spfm : Sql_zd.spwj;
            UpdateDatabaseHelper.UpdateSQLData(SQLData[Sql_zd.id], new Dictionary<string, string> { [Sql_zd.scwj] = next });
            // The next call reloads the row and so picks up the stage just written.
            Upload();
        }

        /// <summary>
        /// per is the current file's 0-100 progress and s its speed.
        /// </summary>
        private void ProgressChangedHandler(long per, float s)
        {
            UploadPercentChangedHandler?.Invoke(new UploadModel
            {
                status = UploadModel.UploadModelStatus.uploading,
                speed = s,
                percentage = GetShowProgressWith(per)
            });
        }

        /// <summary>
        /// The current file's 0-100 progress as progress of the whole upload.
        /// </summary>
        private long GetShowProgressWith(long progress)
        {
            double per = progress / 100.0;
            // Read from the row reloaded in Upload, so it names the file in transfer.
            string scwj = SQLData[Sql_zd.scwj];
            if (scwj.Length < 1 || scwj == Sql_zd.ypwj) return (long)(per * ypwjpro);
            if (scwj == Sql_zd.zmwj) return (long)(per * zmwjpro + ypwjpro);
            // With the shares above, a cover at 50% gives 0.5*5 + 20 + 0 = 22.5, shown as 22.
            if (scwj == Sql_zd.spfm) return (long)(per * spfmpro + ypwjpro + zmwjpro);
            // Capped at 100 so rounding cannot overshoot.
            if (scwj == Sql_zd.spwj) return Math.Min(100, (long)(per * spwjpro + spfmpro + ypwjpro + zmwjpro));
            // An unknown stage passes the raw file progress through.
            return progress;
        }

        /// <summary>
        /// Cancels: leaves the queue, stops the transfer and clears scwj, so the next upload starts
        /// again at the audio.
        /// </summary>
        public void StopUpload()
        {
            UploadQueue.Instance.delModel(SQLData[Sql_zd.id]);
            // aliModel is null when no file transfer has started.
            if (aliModel != null) request.stopUpload(aliModel);
            isUp = false;
            UpdateDatabaseHelper.UpdateSQLData(SQLData[Sql_zd.id], new Dictionary<string, string> { [Sql_zd.scwj] = "" });
            Reload();
        }

        private void SaveWkxx()
        {
            Dictionary<string, string> zjmldict = UpdateDatabaseHelper.StringToChildDictionary(SQLData[Sql_zd.zjml]);
            VISaveWkxx_InParam pram = new VISaveWkxx_InParam();
            // An empty wkid means a new lesson, so the descriptive fields are filled in; an
            // existing lesson sends only the file details.
            if (1 > (pram.wkid = SQLData[Sql_zd.wkid]).Length)
            {// 新增微课
                pram.gkfw = SQLData[Sql_zd.gkfw];
                pram.cjsj = SQLData[Sql_zd.cjsj];
                pram.jczjmlid = zjmldict.Keys.Contains("id") ? zjmldict["id"] : "";
                pram.km = SQLData[Sql_zd.km];
                pram.nj = SQLData[Sql_zd.nj];
                pram.wkmc = SQLData[Sql_zd.wkmc];
                pram.xd = SQLData[Sql_zd.xd];
                pram.zt = SQLData[Sql_zd.zt];
                pram.fyyy = SQLData[Sql_zd.fyyy];
                pram.skyy = SQLData[Sql_zd.skyy];
                pram.lzms = SQLData[Sql_zd.lzms];
                pram.zsdids = UpdateDatabaseHelper.StringToListForDictionary(SQLData[Sql_zd.zsd])
                    .Where(i => i.Keys.Contains("id")).Select(i => i["id"]).ToList();
                // px is the position among the kept entries only:
                // [{title:a},{id:5},{id:7,title:b}] gives a with px "0" and bqid "", and b with px
                // "1" and bqid "7".
                pram.bqList = UpdateDatabaseHelper.StringToListForDictionary(SQLData[Sql_zd.bq])
                    .Where(i => i.Keys.Contains("title"))
                    .Select((i, px) => new VIBqList_sub { bqid = i.Keys.Contains("id") ? i["id"] : "", bqmc = i["title"], px = px.ToString() })
                    .ToList();
            }
            pram.loginid = ProjectConfig.Instance.LoginID;
            pram.sfdzm = SQLData[Sql_zd.sfyzm];
            // Id and name are both the name under which the file was uploaded.
            pram.ypwjxx = new VIYpwjxx { wjmc = SQLData[Sql_zd.ypwj], wjid = SQLData[Sql_zd.ypwj], wjlx = "02", wjgs = "wav", wjdx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.ypwj])) };
            // Stays empty unless the lesson has subtitles; then it is "0" for a subtitle file
            // larger than 1 and "1" otherwise.
            pram.ypnrsfwk = "";
            if ("1".Equals(pram.sfdzm))
            { //存在字幕
                string zmwjdx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.zmwj]));
                if (zmwjdx != "" && int.Parse(zmwjdx) > 1)
                {
                    pram.zmwjxx = new VIZmwjxx { wjmc = SQLData[Sql_zd.zmwj], wjid = SQLData[Sql_zd.zmwj], wjgs = "txt", wjlx = "04", wjdx = zmwjdx };
                    pram.ypnrsfwk = "0";
                }
                else
                {
                    pram.ypnrsfwk = "1";
                }
            }
            pram.spwjxx = new VISpwjxx { zsc = SQLData[Sql_zd.zsc], wjmc = SQLData[Sql_zd.spwj], wjid = SQLData[Sql_zd.spwj], wjfm = SQLData[Sql_zd.spfm], wjgs = "mp4", wjlx = "03", wjdx = GetFileSizeToString(LocalFilePath(SQLData[Sql_zd.spwj])) };
            pram.wkfm = SQLData[Sql_zd.spfm];

            // 上传后 保存到对应数据库
            DalbedexVideoEditingAPI.saveWkxx(pram, HandlerResult);
        }

        private void HandlerResult(VISaveWkxx_OutParam result, Foundation.Error error)
        {
            // Compared ignoring case, since a JSON true read into a string becomes "True".
            if (result != null && "true".Equals(result.isSuccess, StringComparison.OrdinalIgnoreCase))
            {
                // The lesson now lives on the server: its local record and folder go.
                UploadQueue.Instance.delModel(SQLData[Sql_zd.id]);
                UpdateDatabaseHelper.DeleteSQLData(SQLData[Sql_zd.id]);
                UploadCompletedHandler?.Invoke();
            }
            else
            {
                UploadPercentChangedHandler?.Invoke(new UploadModel { status = UploadModel.UploadModelStatus.fail });
            }
            // Called on both outcomes so that one failed lesson does not stall the queue.
            UploadQueue.Instance.startNextUpload();
        }

        public static string GetFileSizeToString(string path) => lukeModel.GetFileSizeToString(path);
    }
}
