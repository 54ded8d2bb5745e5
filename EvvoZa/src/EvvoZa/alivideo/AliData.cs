/*
 * Describes one file transfer to object storage: the bucket and endpoint to use, the remote object
 * name and the local path. GetUpload and GetDownload create instances, and GetBucketName picks the
 * bucket from the file extension: documents go to one bucket, audio and video to another, and
 * everything else to a third. endPoint is static, so each bucket choice also changes what EndPoint
 * returns for every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalbedexUtility;

namespace EvvoZa.alivideo
{
    public class AliData
    {
        //请求参数
        public static string appKey = "<your-app-key>";
        public static string appKey_EN = "<your-app-key-en>";
        /// <summary>
        /// url
        /// </summary>
        public static string endPoint = "https://wkzztest-video.oss-cn-beijing.aliyuncs.com/";
        /// <summary>
        /// api key
        /// </summary>
        public static string accessKeyId = "<your-access-key-id>";
        public static string accessKeySecret = "<your-access-key-secret>";
        public static string EndPoineUrl
        {
            get
            {
                return "https://oss-cn-beijing.aliyuncs.com/";
            }
        }
        /// <summary>
        /// Reads the shared static endPoint, so the value reflects the latest GetBucketName call on
        /// any instance, not necessarily on this one.
        /// </summary>
        public string EndPoint
        {
            get
            {
                return endPoint;
            }
        }

        public string AccessKeyId
        {
            get
            {
                return accessKeyId;
            }
        }

        public string AccessKeySecret
        {
            get
            {
                return accessKeySecret;
            }
        }

        /// <summary>
        /// Kept parallel to Urls: index 0 is the document bucket, 1 the audio and video bucket and
        /// 2 the rest, and GetBucketName reads both lists at the same index.
        /// </summary>
        private List<string> BucketNames { get; set; } = new List<string> { "wkzz-doc", "wkzz-video", "wkzz-other" };
        private List<string> Urls { get; set; } = new List<string> { "https://oss-cn-beijing.aliyuncs.com/", "https://oss-cn-beijing.aliyuncs.com/", "https://oss-cn-beijing.aliyuncs.com/" };
        public string BucketName { get; private set; } = "<wkzztest-video>";
        public string ObjectName { get; set; } = "<yourObjectName>";
        public string LocalFilename { get; set; } = "<yourLocalFilename>";
        public string DownloadFilename { get; set; } = "<yourDownloadFilename>";
        public string CheckpointDir { get; set; } = "<yourCheckpointDir>";
        public AliData() { }
        /// <summary>
        /// For uploads, FileCreate.GetAliFileName builds the object name from the extension without
        /// its dot and the current time; for example, "Lesson.MP4" passes "mp4".
        /// </summary>
        public AliData(string filename)
        {
            LocalFilename = filename;
            string houzhui = GetBucketName(filename);

            ObjectName = FileCreate.GetAliFileName(houzhui, DateTime.Now);
        }
        /// <summary>
        /// Here the caller supplies the object name, and GetBucketName runs only to set BucketName
        /// and endPoint.
        /// </summary>
        public AliData(string filename, string wjmc)
        {
            LocalFilename = filename;
            System.Diagnostics.Debug.WriteLine("bbbbbbbbbbbbbbbbbb" + filename);
            GetBucketName(filename);
            ObjectName = wjmc;
        }
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="filename">文件路径，绝对路径，里面没有中文和空格</param>
        /// <returns></returns>
        public static AliData GetUpload(string filename)
        {
            return new AliData(filename);
        }
        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="objectName">服务器相对路径</param>
        /// <param name="downloadname">本地下载保存路径，绝对路径:路径下有同名的文件直接覆盖</param>
        /// <returns></returns>
        public static AliData GetDownload(string objectName, string downloadname)
        {
            AliData aliData = new AliData
            {
                ObjectName = objectName,
                DownloadFilename = downloadname,
            };
            // The bucket follows the extension of the local save path, not of objectName, so a
            // save path whose extension differs from the object's can pick a different bucket.
            aliData.GetBucketName(downloadname);
            return aliData;
        }

        private string GetBucketName(string filename)
        {
            // GetExtension returns "" when there is no extension and ".ext" otherwise, and
            // lowercasing makes "PDF" match "pdf". For a null filename GetExtension returns null,
            // so ToLower throws.
            string houzhui = System.IO.Path.GetExtension(filename).ToLower();
            // The length check avoids calling Substring on an empty extension when removing the
            // dot.
            if (houzhui.Length > 0)
                houzhui = houzhui.Substring(1, houzhui.Count() - 1);
            if (houzhui.Equals("ppt") || houzhui.Equals("pptx") || houzhui.Equals("doc") || houzhui.Equals("docx") || houzhui.Equals("xls") || houzhui.Equals("xlsx") || houzhui.Equals("pdf"))
            {
                BucketName = BucketNames[0];
                endPoint = Urls[0];
            }
            else if (houzhui.Equals("mp4") || houzhui.Equals("avi") || houzhui.Equals("flv") || houzhui.Equals("f4v") || houzhui.Equals("rmvb") || houzhui.Equals("wmv") || houzhui.Equals("3gp") || houzhui.Equals("m4v") || houzhui.Equals("mov") || houzhui.Equals("asf") || houzhui.Equals("wav") || houzhui.Equals("mp3") || houzhui.Equals("wma") || houzhui.Equals("aac") || houzhui.Equals("amr") || houzhui.Equals("m4a") || houzhui.Equals("caf"))
            {
                // Audio extensions such as mp3 and wav share the video bucket.
                BucketName = BucketNames[1];
                endPoint = Urls[1];
            }
            else
            {
                // Any other extension, or none, ends up here.
                endPoint = Urls[2];
                BucketName = BucketNames[2];
            }
            // Returned without the dot, for example "mp4".
            return houzhui;
        }
    }
}
