// Stand-in for the Aliyun OSS client (the storage service can't be had here). The "buckets" are
// folders under Folder (appSettings "OssFolder" in the program's config file, else "oss" beside the
// program): upload copies the local file to <Folder>/<bucket>/<object name> in chunks, reporting
// progress (0-100) and speed (bytes/s); stopUpload cancels a running copy; DownloadImg copies an
// object to the local download name and opens it as an image.
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace EvvoZa.alivideo
{
    public delegate void ProgressChangedHandler(long percent, float speed);

    public class AliFIleUpLoadHelper
    {
        public static string Folder = ConfigurationManager.AppSettings["OssFolder"]
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "oss");

        public ProgressChangedHandler progressChangedHandler;
        volatile bool stopped;

        public static string ObjectPath(AliData data)
        {
            return Path.Combine(Folder, data.BucketName, data.ObjectName);
        }

        public bool upload(AliData data)
        {
            stopped = false;
            try
            {
                string target = ObjectPath(data);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                Stopwatch watch = Stopwatch.StartNew();
                using (FileStream from = File.OpenRead(data.LocalFilename))
                using (FileStream to = File.Create(target))
                {
                    byte[] buffer = new byte[64 * 1024];
                    long done = 0;
                    int read;
                    while ((read = from.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (stopped)
                        {
                            to.Close();
                            File.Delete(target);
                            return false;
                        }
                        to.Write(buffer, 0, read);
                        done += read;
                        float speed = (float)(done / Math.Max(watch.Elapsed.TotalSeconds, 0.001));
                        progressChangedHandler?.Invoke(from.Length == 0 ? 100 : done * 100 / from.Length, speed);
                    }
                    if (from.Length == 0)
                        progressChangedHandler?.Invoke(100, 0);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void stopUpload(AliData data)
        {
            stopped = true;
        }

        public Image DownloadImg(AliData data)
        {
            try
            {
                File.Copy(ObjectPath(data), data.DownloadFilename, true);
                using (Image image = Image.FromFile(data.DownloadFilename))
                    return new Bitmap(image);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
