/*
 * Holds one item of an upload list and, for local items, sends up to four stored files in turn
 * through AliFIleUpLoadHelper: ypwj, zmwj, spfm and spwj. After the last file it saves the
 * record's data through DalbedexVideoEditingAPI.saveWkxx. The record's scwj value, rewritten
 * through SqlModel.update after each file, names the next file to send, so a stopped chain can
 * resume there. UploadQueue.uploadModel's isupload and uploadid are shared across models so that
 * one record transfers at a time. HandlerResult deletes the record and its folders after a
 * successful save and starts the next queued upload, and progress is scaled by file size into a
 * single 0–100 value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SytaRo;
using RalviRex;
using EvvoZa.alivideo;
using AlteVia;

namespace JalraTro
{
    public class lukeModel
    {
        /// <summary>
        /// Base folder for local files, which are found at IniDir\loginid\ml\file. It starts as the
        /// startup path and is replaced by the record's IniDir value when that key exists.
        /// </summary>
        public string IniDir = Application.StartupPath;
        public bool isLocal;
        public bool isselect = true;
        public string id;
        public string uprwid;
        /// <summary>
        /// Filled on the first upload call from the part of uprwid before '_'; getLocalFilePath and
        /// the upload paths use it as the user folder.
        /// </summary>
        private string loginid = "";
        public Dictionary<string, string> sqlData;
        public HOSearchMyWkxxList_Rows_sub data;
        public bool isUploading;
        public long uploadedsize;
        /// <summary>
        /// True only while request.upload runs. During that time isUpload reports true and a new
        /// upload call returns at once.
        /// </summary>
        public bool isUp = false;
        //总大小
        private double wjzdx;
        /// <summary>
        /// Set once a file transfer begins; stopUpload calls request.stopUpload only after that.
        /// </summary>
        public AliData aliModel;
        AliFIleUpLoadHelper request;
        public UploadPercentChangedHandler uploadPercentChangedHandler;
        public UploadCompletedHandler uploadCompletedHandler;


        /// <summary>
        /// 根据类型获取本地路径
        /// </summary>
        /// <param name="zd"></param>
        /// <returns></returns>
        private string getLocalFilePath(string zd)
        {
            string pathFile = "";

            if (zd.Equals(sql_zd.spwj))
            { // 视频路径
                pathFile = sqlData["spwj"];
            }
            else if (zd.Equals(sql_zd.ypwj))
            {// 音频
                pathFile = sqlData["ypwj"];
            }
            else if (zd.Equals(sql_zd.zmwj))
            {// 字幕
                pathFile = sqlData["zmwj"];
            }
            else if (zd.Equals(sql_zd.spfm))
            {   // 封面
                pathFile = sqlData["spfm"];
            }
            if (pathFile.Length > 0)
            {
                return Path.Combine(IniDir, loginid, sqlData["ml"], pathFile);
            }
            return "";
        }

        public bool isUpload()
        {
            if (isUp) return true;
            // Reloads sqlData from the file before checking, so a scwj value saved elsewhere is
            // seen; indexing [0] throws if the record is gone. The method returns true while this
            // model is mid-transfer, when the queue holds a model with this id, or when scwj names
            // a file still to send.
            this.sqlData = SqlModel.query("id", sqlData["id"])[0];
            // 检测队列
            if (UploadQueue.uploadModel.getQueueModel(sqlData["id"]) != null)
            {
                return true;
            }
            // 检测正在上传的 文件
            if (sqlData["scwj"].Length > 0)
            {
                return true;

            }
            return false;
        }

        // 上传队列 终决定上传 视频、 音频，字幕， 封面
        public void upload()
        {
            // Every call, including the recursive call made after each finished file, first hands
            // this model to the queue.
            UploadQueue.uploadModel.addUploadQueue(this);
            if (loginid.Length < 1)
            {
                // Split always returns at least one part, so loginid becomes the text before the
                // first '_' in uprwid, or the whole uprwid when it has none.
                string[] ids = uprwid.Split(new char[] { '_' });
                if (ids.Length < 1)
                {
                    loginid = SytaRo.Config.Current.LoginID;
                }
                else
                {
                    loginid = ids[0];
                }
            }

            // 根据状态，决定开始上传

            if (isLocal)
            {
                if (isUp) { return; }
                
                // uprwid may carry a "user_" prefix, which query uses to choose the folder.
                sqlData = SqlModel.query("id", uprwid)[0];
                if (sqlData != null && sqlData.Keys.Contains(sql_zd.IniDir))
                {
                    this.IniDir = sqlData[sql_zd.IniDir];
                }
                // 计算上传进度
                if (this.wjzdx == 0)
                {
                    string ypFileDx = lukeModel.GetFileSizeToString(this.getLocalFilePath(sql_zd.ypwj));
                    int ypxx = 0;
                    if (ypFileDx != "")
                    {

                        // A missing audio, cover, video or subtitle file counts as 0.
                        ypxx = int.Parse(ypFileDx);
                    }
                    string spfmDx = lukeModel.GetFileSizeToString(this.getLocalFilePath(sql_zd.spfm));
                    double spfmwj = spfmDx != "" ? double.Parse(spfmDx) : 0;
                    string spDx = lukeModel.GetFileSizeToString(this.getLocalFilePath(sql_zd.spwj));
                    double spwj = spDx != "" ? double.Parse(spDx) : 0;
                    // The zmwj size counts only when a zmwj name is stored; otherwise zmwjpro
                    // stays 0 and the other three shares fill 100.
                    if (sqlData[sql_zd.zmwj].Length > 0)
                    {

                        string zmDx = lukeModel.GetFileSizeToString(this.getLocalFilePath(sql_zd.zmwj));
                        double zmwj = zmDx != "" ? double.Parse(zmDx) : 0;
                        wjzdx = (ypxx + zmwj + spfmwj + spwj);
                        zmwjpro = (double)100 / (wjzdx) * zmwj;
                    }
                    else
                    {
                        wjzdx = (ypxx + spfmwj + spwj);
                    }
                    ypwjpro = (double)100 / (wjzdx) * ypxx;
                    spfmpro = (double)100 / (wjzdx) * spfmwj;
                    spwjpro = (double)100 / (wjzdx) * spwj;
                    this.request = new AliFIleUpLoadHelper();
                }


                // While the shared flag names another id, this call returns after queueing. The
                // same id passes, which lets the recursive call continue.
                if (UploadQueue.uploadModel.isupload && UploadQueue.uploadModel.uploadid != sqlData["id"])
                {
                    return;
                }

                // Claims the shared flag for this record; this method doesn't clear it.
                UploadQueue.uploadModel.isupload = true;
                UploadQueue.uploadModel.uploadid = sqlData["id"];

                // scwj names the file to send next, as saved after the previous file finished; ""
                // means start with ypwj.
                string scwj = sqlData[sql_zd.scwj];
                string path = "";
                string ml = sqlData[sql_zd.ml];
                string ulable = "";
                string filename = "";
                // 检测文件上传
                if (scwj.Equals(sql_zd.zmwj))
                {
                    // 不进行生成
                    if ("0".Equals(sqlData[sql_zd.sfyzm]) || sqlData[sql_zd.zmwj].Length < 1 || sqlData[sql_zd.ypnrsfwk] == "1")
                    {
                        // zmwj is skipped when sfyzm is "0", when no zmwj name is stored, or when
                        // ypnrsfwk is "1".
                        scwj = sql_zd.spfm;
                    }
                }
                if (scwj.Length < 1)
                {
                    ulable = sql_zd.ypwj;
                    path = Path.Combine(IniDir, loginid, ml, sqlData[sql_zd.ypwj]);
                    filename = sqlData[sql_zd.ypwj];
                }
                else if (scwj.Equals(sql_zd.zmwj))
                {
                    ulable = sql_zd.zmwj;
                    path = Path.Combine(IniDir, loginid, ml, sqlData[sql_zd.zmwj]);
                    filename = sqlData[sql_zd.zmwj];
                }
                else if (scwj.Equals(sql_zd.spfm))
                {
                    ulable = sql_zd.spfm;
                    path = Path.Combine(IniDir, loginid, ml, sqlData[sql_zd.spfm]);
                    filename = sqlData[sql_zd.spfm];
                }
                else if (scwj.Equals(sql_zd.spwj))
                {
                    ulable = sql_zd.spwj;
                    // For spwj, a file named "<name>_copy.<ext>" in the same folder is sent
                    // instead when it exists, e.g. v_copy.mp4 for v.mp4. filename still keeps the
                    // stored name.
                    string[] ppname = sqlData[sql_zd.spwj].Split(new char[] { '.' });
                    string copyFileName = ppname[0] + "_copy." + ppname[1];
                    string copyPath = Path.Combine(IniDir, loginid, ml, copyFileName);
                    if (File.Exists(copyPath))
                    {
                        path = copyPath;
                    }
                    else
                    {
                        path = Path.Combine(IniDir, loginid, ml, sqlData[sql_zd.spwj]);
                    }
                    filename = sqlData[sql_zd.spwj];
                }
                // If the chosen stage has no stored file name, or scwj holds a value matched by no
                // branch, the ypwj file is sent instead.
                if (filename.Length < 1)
                {
                    ulable = sql_zd.ypwj;
                    path = Path.Combine(IniDir, loginid, ml, sqlData[sql_zd.ypwj]);
                    filename = sqlData[sql_zd.ypwj];
                }
                aliModel = new AliData(path, filename);
                // CheckpointDir is set to the record's own folder, IniDir\loginid\ml.
                aliModel.CheckpointDir = Path.Combine(IniDir, loginid, ml);
                this.isUp = true;
                request.progressChangedHandler += this.ProgressChangedHandler;
                // request.upload returns when the transfer ends, which is why isUp is set around
                // it; a true result means the file was sent.
                bool flag = request.upload(this.aliModel);
                this.isUp = false;
                // Files go in the order ypwj, zmwj, spfm, spwj, and after spwj saveWkxx runs
                // instead of another step. The next stage is stored in scwj before recursing, so
                // the recursive call, or a later run after a stop, continues from there. Example:
                // after ypwj, scwj becomes zmwj; if sfyzm is "0", the next call moves straight on
                // to spfm.
                if (flag)
                {
                    // 继续上传
                    if (ulable == sql_zd.ypwj)
                    {
                        ulable = sql_zd.zmwj;
                    }
                    else if (ulable == sql_zd.zmwj)
                    {
                        ulable = sql_zd.spfm;
                    }
                    else if (ulable == sql_zd.spfm)
                    {
                        ulable = sql_zd.spwj;
                    }
                    else if (ulable == sql_zd.spwj)
                    {
                        // 保存微课信息  成功 删除UploadQueue 成功数据   并发送信息告知上传完成
                        this.saveWkxx();
                        return;
                    }
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict[sql_zd.scwj] = ulable;
                    // The record id has no '_' prefix, so SqlModel.update looks in the current
                    // login id's folder.
                    SqlModel.update(sqlData["id"], dict);
                    upload();
                    //上传后续 剩余 文件
                }
                else
                {
                    // A failed transfer reports fail to the listener and ends this chain. scwj
                    // still names the same stage, so a later upload call retries that file.
                    if (uploadPercentChangedHandler != null)
                    {
                        UploadModel obj = new UploadModel();
                        obj.status = UploadModel.UploadModelStatus.fail;
                        uploadPercentChangedHandler(obj);
                    }
                }
            }

        }

        /// <summary>
        /// Reports uploading status, speed and overall percentage; per is converted by
        /// getShowProgressWith.
        /// </summary>
        private void ProgressChangedHandler(long per,float s)
        {
            Console.WriteLine(per);
            if (uploadPercentChangedHandler != null)
            {
                UploadModel obj = new UploadModel();
                obj.status = UploadModel.UploadModelStatus.uploading;
                obj.speed = s;
                obj.percentage = getShowProgressWith(per);
                uploadPercentChangedHandler(obj);
            }
        }
        /// <summary>
        /// Each file's share of 100, set in upload from the file sizes; zmwjpro stays 0 when no
        /// zmwj name is stored.
        /// </summary>
        double ypwjpro;
        double zmwjpro;
        double spfmpro;
        double spwjpro;
        /// <summary>
        /// Turns the current file's 0–100 progress into overall progress by adding the shares of
        /// the files already sent. Example with shares 6, 1, 3 and 90: halfway through spfm gives
        /// 0.5 × 3 + 6 + 1 = 8. The spwj stage is capped at 100, and an unmatched scwj returns
        /// progress unchanged.
        /// </summary>
        public long getShowProgressWith(long progress)
        {
            double per = (double)progress / (double)100;
            string scwj = sqlData[sql_zd.scwj];
            if (scwj.Length < 1 || scwj == sql_zd.ypwj)
            {
                return (long)(per * ypwjpro);
            }
            else if (scwj == sql_zd.zmwj)
            {
                return (long)(per * zmwjpro + ypwjpro);
            }
            else if (scwj == sql_zd.spfm)
            {
                return (long)(per * spfmpro + ypwjpro + zmwjpro);
            }
            else if (scwj == sql_zd.spwj)
            {
                long showpro = (long)(per * spwjpro + spfmpro + ypwjpro + zmwjpro);
                if (showpro >= 100)
                {
                    return 100;
                }
                return showpro;
            }
            else
            {
                return progress;
            }

        }

        public void stopUpload()
        {
            // 移除正在上传 和 上传列队
            if (uprwid != null && uprwid.Length > 0)
            {
                // Removes this model from the queue and stops the transfer if one began. It then
                // clears scwj, so the next upload starts again from ypwj, and reloads sqlData when
                // uprwid is set. wjzdx keeps its value, so the shares aren't recomputed.
                UploadQueue.uploadModel.delModel(uprwid);
            }

            if (aliModel != null)
            {
                request.stopUpload(this.aliModel);
            }
            this.isUp = false;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic[sql_zd.scwj] = "";
            SqlModel.update(sqlData["id"], dic);
            if (uprwid != null && uprwid.Length > 0)
            {
                var list = SqlModel.query(sql_zd.id, uprwid);
                if (list.Count > 0)
                {
                    sqlData = (list)[0];
                }
            }
        }

        //保存微课信息
        public void saveWkxx()
        {
            // Builds the request from the stored record. The server reply arrives in HandlerResult
            // through the handler passed to DalbedexVideoEditingAPI.saveWkxx.
            Console.WriteLine(sqlData.ToString());
            string zjml = sqlData["zjml"];
            string fileDir = Path.Combine(IniDir, loginid, sqlData["ml"]);
            Dictionary<string, string> zjmldict = (SqlModel.stringToChildDictionary(zjml));
            VISaveWkxx_InParam pram = new VISaveWkxx_InParam();

            // The assignment copies wkid in every case; only when wkid is empty are the
            // descriptive fields, zsdids and bqList filled.
            if (1 > (pram.wkid = sqlData["wkid"]).Length)
            {// 新增微课
                pram.gkfw = sqlData["gkfw"];
                pram.cjsj = (sqlData["cjsj"]);
                // zjml is stored in the '&'/'¿' format, and its id value is sent when present,
                // else "".
                pram.jczjmlid = zjmldict.Keys.Contains("id") ? zjmldict["id"] : "";
                pram.km = sqlData["km"];
                pram.nj = sqlData["nj"];
                pram.wkmc = sqlData["wkmc"];
                pram.xd = sqlData["xd"];
                pram.zt = sqlData["zt"];

                pram.zsdids = new List<string>();
                // zsd and bq are stored as '✫' lists in the '✡'/'☯' format, and entries without an
                // id are left out of zsdids.
                List<Dictionary<string, string>> zsdListTemp = SqlModel.stringToListForDictionary(sqlData["zsd"]);
                foreach (var i in zsdListTemp)
                {
                    if (i.Keys.Contains("id"))
                    {
                        pram.zsdids.Add(i["id"]);
                    }
                }


                pram.bqList = new List<VIBqList_sub>();
                List<Dictionary<string, string>> bqListTemp = SqlModel.stringToListForDictionary(sqlData["bq"]);
                // px counts only entries that have a title. With three entries where the middle
                // one lacks a title, the px values are "0" and "1".
                int px = 0;
                foreach (var i in bqListTemp)
                {
                    if (i.Keys.Contains("title"))
                    {
                        var bq = new VIBqList_sub();
                        bq.bqid = i.Keys.Contains("id") ? i["id"] : "";
                        bq.bqmc = i["title"];
                        bq.px = px.ToString();
                        px++;
                        pram.bqList.Add(bq);
                    }
                }
            }
            pram.loginid = loginid;
            pram.sfdzm = sqlData["sfyzm"];
            pram.ypwjxx = new VIYpwjxx();
            pram.ypwjxx.wjmc = sqlData["ypwj"];
            pram.ypwjxx.wjid = sqlData["ypwj"];
            pram.ypwjxx.wjlx = "02";
            pram.ypwjxx.wjgs = "wav";
            // File sizes come from GetFileSizeToString and are "" when the file is missing.
            pram.ypwjxx.wjdx = lukeModel.GetFileSizeToString(fileDir + @"\" + sqlData["ypwj"]);
            if ("1".Equals(pram.sfdzm))
            { //存在字幕
                pram.zmwjxx = new VIZmwjxx();
                pram.zmwjxx.wjmc = sqlData["zmwj"];
                pram.zmwjxx.wjid = sqlData["zmwj"];
                pram.zmwjxx.wjgs = "txt";
                pram.zmwjxx.wjlx = "04";
                pram.zmwjxx.wjdx = lukeModel.GetFileSizeToString(fileDir + @"\" + sqlData["zmwj"]);
            }
            // zmwj is kept only when its file is larger than 1 byte, which sets ypnrsfwk to "0". A
            // size of 0 or 1 sets ypnrsfwk to "1" and drops zmwjxx, and with no zmwjxx at all
            // ypnrsfwk is "".
            if (pram.zmwjxx != null && pram.zmwjxx.wjid.Length > 0)
            {
                int k = int.Parse(pram.zmwjxx.wjdx);
                Debug.WriteLine("zmwjdx =================> " + k.ToString());
                if (k > 1)
                {
                    pram.ypnrsfwk = "0";
                }
                else
                {
                    pram.ypnrsfwk = "1";
                    pram.zmwjxx = null;
                }
            }
            else
            {
                pram.ypnrsfwk = "";
            }
            pram.spwjxx = new VISpwjxx();
            pram.spwjxx.zsc = sqlData["zsc"];
            pram.spwjxx.wjmc = sqlData["spwj"];
            pram.spwjxx.wjid = sqlData["spwj"];
            pram.spwjxx.wjfm = sqlData["spfm"];
            pram.spwjxx.wjgs = "mp4";
            pram.spwjxx.wjlx = "03";
            pram.spwjxx.wjdx = lukeModel.GetFileSizeToString(fileDir + @"\" + sqlData["spwj"]);

            Console.WriteLine("saveWkxx() 2");

            Foundation.handler<VISaveWkxx_OutParam> tempD = this.HandlerResult<VISaveWkxx_OutParam>;

            // 上传后 保存到对应数据库
            DalbedexVideoEditingAPI.saveWkxx(pram, tempD);
        }

        /// <summary>
        /// Returns the byte length as text, e.g. "2048" for a 2048-byte file; dividing by 1 and
        /// Math.Ceiling leave the whole-number length unchanged. An invalid path, including "",
        /// makes the FileInfo constructor throw, which gives "", and a missing file also gives "".
        /// </summary>
        public static string GetFileSizeToString(string path)
        {
            FileInfo fi = null;
            try
            {
                fi = new FileInfo(path);
            }
            catch (Exception)
            {
                return "";
            }
            if (fi != null && fi.Exists)
            {
                double dx = Math.Ceiling((double)(fi.Length / (double)1));
                Console.WriteLine("文件大小=" + dx + " B");
                return dx.ToString();
            }
            else
            {
                return "";
            }


        }
        /// <summary>
        /// Keeps only the last line, since each line read replaces the previous one; an empty or
        /// unreadable file gives "".
        /// </summary>
        public string fileToString(string filePath)
        {
            string conetnt = "";
            try
            {
                string line;

                using (System.IO.StreamReader file =
                    new System.IO.StreamReader(filePath))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        conetnt = line;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }
            return conetnt;
        }

        //处理数据
        private void HandlerResult<T>(T result, Foundation.Error error) where T : VISaveWkxx_OutParam
        {
            // Success needs isSuccess to equal "true" in any letter case. The record is then
            // removed from the queue and deleted through SqlModel.delete, which also removes its
            // folder under IniDir. Next the listener is notified, startup\login\ml is deleted if
            // it still exists, and the next queued upload starts. sqlData stays in memory, so ml
            // is still available after the delete.
            if (result != null && result.isSuccess.ToLower().Equals("true"))
            {
                // 暂时 删除本地对应 微课记录
                string zid = sqlData["id"];
                UploadQueue.uploadModel.delModel(uprwid);
                SqlModel.delete(zid);
                if (uploadCompletedHandler != null)
                {
                    uploadCompletedHandler();
                }
                string localDir = Path.Combine(Application.StartupPath, SytaRo.Config.Current.LoginID, sqlData["ml"]);
                if (Directory.Exists(localDir))
                {
                    Directory.Delete(localDir, true);
                }
                UploadQueue.uploadModel.startNextUpload();
            }
            else
            {
                // A failed save reports fail and keeps the record and its files, but still moves
                // the queue on.
                if (uploadPercentChangedHandler != null)
                {
                    UploadModel obj = new UploadModel();
                    obj.status = UploadModel.UploadModelStatus.fail;
                    uploadPercentChangedHandler(obj);
                }
                UploadQueue.uploadModel.startNextUpload();
            }
        }

        /// <summary>
        /// Builds a local list item from a stored record. Every key read here (id, wkmc, spfm, zsc,
        /// xd, nj, km, cjsj, gkfw, zt, zjml, zsd, bq) must exist or the indexer throws, and records
        /// made by insert have them all. uprwid and loginid stay unset.
        /// </summary>
        public static lukeModel GetByQurryStr(Dictionary<string, string> localitem)
        {
            lukeModel model = new lukeModel();
            HOSearchMyWkxxList_Rows_sub row = new HOSearchMyWkxxList_Rows_sub();
            row.id = localitem["id"];
            row.wkmc = localitem["wkmc"];
            row.wkfm = localitem["spfm"];
            row.zsc = localitem["zsc"];
            row.xd = localitem["xd"];
            row.nj = localitem["nj"];
            row.km = localitem["km"];
            row.createtime = (localitem["cjsj"]);
            row.gkfw = localitem["gkfw"];
            row.zt = localitem["zt"];
            if (localitem.Keys.Contains(sql_zd.IniDir))
            {
                model.IniDir = localitem[sql_zd.IniDir];
            }
            Dictionary<string, string> zjmldict = (SqlModel.stringToChildDictionary("zjml✡" + localitem["zjml"]));
            if (zjmldict.ContainsKey("title"))
            {
                row.jczjmlmc = zjmldict["title"];
            }
            else
            {
                row.jczjmlmc = "";
            }
            // Only zsd and bq entries with a title become list items, and each carries just that
            // title.
            List<HOZsdList_sub> zsdListTemp = new List<HOZsdList_sub>();
            List<Dictionary<string, string>> zsdListTemp2 = SqlModel.stringToListForDictionary(localitem["zsd"]);
            for (int a = 0; a < zsdListTemp2.Count; a++)
            {
                Dictionary<string, string> item = zsdListTemp2[a];
                if (item.ContainsKey("title"))
                {
                    HOZsdList_sub obj = new HOZsdList_sub();
                    obj.zsdmc = item["title"];
                    zsdListTemp.Add(obj);
                }
                
            }
            row.zsdList = zsdListTemp;

            List<HOBqList_sub> bqListTemp = new List<HOBqList_sub>();
            List<Dictionary<string, string>> bqListTemp2 = SqlModel.stringToListForDictionary(localitem["bq"]);
            for (int i = 0; i < bqListTemp2.Count; i++)
            {
                Dictionary<string, string> item = bqListTemp2[i];
                if (item.ContainsKey("title"))
                {
                    HOBqList_sub obj = new HOBqList_sub();
                    obj.bqmc = item["title"];
                    bqListTemp.Add(obj);
                }
            }
            row.bqList = bqListTemp;
            // The model is marked local with the record as sqlData, which lets upload send its
            // files.
            model.sqlData = localitem;
            model.data = row;
            model.isLocal = true;
            model.id = localitem["id"];
            return model;
        }
        /// <summary>
        /// The listener receives an UploadModel whose status is fail or uploading; uploading also
        /// carries speed and overall percentage.
        /// </summary>
        public delegate void UploadPercentChangedHandler(UploadModel obj);
        public delegate void UploadCompletedHandler();

    }
}
