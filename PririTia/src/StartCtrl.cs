namespace PririTia
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Windows.Forms;
    using EvvoZa;
    using Foundation;

    /// <summary>
    /// The launcher's work: asks the server for the latest version, downloads and unpacks an update
    /// over the install folder, and starts EvdaVo.exe.
    /// </summary>
    public class StartCtrl
    {
        /// <summary>
        /// Set by the "runag" start argument: the user chose to update inside EvdaVo, so no prompt.
        /// </summary>
        public static bool IsMunualUp { get; set; }

        public Update_OutParam UpdateInfo { get; set; }

        /// <summary>
        /// The update held a new PririTia.exe; it waits in tmp\ until EvdaVo (started with "1") copies it.
        /// </summary>
        public bool IsUpdatePririTia { get; set; }

        /// <summary>
        /// Progress 0-100 and the name of the file being downloaded or put in place.
        /// </summary>
        public event Action<int, string> UpdateSchedule;

        /// <summary>
        /// Sends EvdaVo.exe's version; the handler gets the server's answer, or null with the error.
        /// </summary>
        public void UpdateVersion(handler<Update_OutParam> handler)
        {
            string exe = Path.Combine(Application.StartupPath, "EvdaVo.exe");
            DalbedexCommonModel.COGetMsgCode_InParam bi = new DalbedexCommonModel.COGetMsgCode_InParam();
            bi.version = File.Exists(exe) ? FileVersionInfo.GetVersionInfo(exe).ProductVersion : string.Empty;
            HttpRequest.execute<DalbedexCommonModel.COGetMsgCode_InParam>(bi, "/dalbedex/common/getCZuiXinBanBen", new hand((result, error) =>
            {
                if (error != null)
                {
                    handler(null, error);
                }
                else
                {
                    handler(DalbedexUtility.JsonString.Deserialize<Update_OutParam>(result), null);
                }
            }), "POST");
        }

        /// <summary>
        /// Downloads UpdateInfo.exeDownload (a zip of program files) to tmp\ and unpacks it over the
        /// install folder; PririTia.exe, which is running, goes to tmp\ instead. Runs on the caller's thread.
        /// </summary>
        public void UpdateFile(Action done)
        {
            string tmpPath = Path.Combine(Application.StartupPath, "tmp");
            Directory.CreateDirectory(tmpPath);
            string zipName = Path.GetFileName(new Uri(this.UpdateInfo.exeDownload).LocalPath);
            string zipFile = Path.Combine(tmpPath, zipName);
            WebRequest req = WebRequest.Create(this.UpdateInfo.exeDownload);
            req.Proxy = null;
            using (WebResponse res = req.GetResponse())
            using (Stream stream = res.GetResponseStream())
            using (FileStream fs = new FileStream(zipFile, FileMode.Create))
            {
                byte[] buffer = new byte[8192];
                long read = 0;
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fs.Write(buffer, 0, n);
                    read += n;
                    if (res.ContentLength > 0)
                    {
                        this.UpdateSchedule?.Invoke((int)(read * 50 / res.ContentLength), zipName);
                    }
                }
            }

            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                int i = 0;
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    i++;
                    if (entry.Name == string.Empty)
                    {
                        continue;
                    }
                    string target = Path.Combine(Application.StartupPath, entry.FullName);
                    if (string.Equals(entry.FullName, "PririTia.exe", StringComparison.OrdinalIgnoreCase))
                    {
                        target = Path.Combine(tmpPath, entry.FullName);
                        this.IsUpdatePririTia = true;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                    this.UpdateSchedule?.Invoke(50 + i * 50 / zip.Entries.Count, entry.FullName);
                }
            }
            File.Delete(zipFile);
            done?.Invoke();
        }

        /// <summary>
        /// Starts EvdaVo.exe; with "1" when a new PririTia.exe waits in tmp\, so EvdaVo puts it in place.
        /// </summary>
        public void StartExe(bool isUpdatePririTia)
        {
            ProcessStartInfo start = new ProcessStartInfo();
            start.FileName = Path.Combine(Application.StartupPath, "EvdaVo.exe");
            start.WorkingDirectory = Application.StartupPath;
            if (isUpdatePririTia)
            {
                start.Arguments = "1";
            }
            try
            {
                Process.Start(start);
            }
            catch (Exception ex)
            {
                Console.WriteLine("EvdaVo.exe: " + ex.Message);
            }
        }

        /// <summary>
        /// Shrinks the fonts of a form's controls by PrimaryScreen.TxtScaleX on scaled displays (the
        /// innermost controls only, so no font is shrunk twice through its parent).
        /// </summary>
        public static void SetControlFont(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c.Controls.Count > 0)
                {
                    SetControlFont(c);
                }
                else if (PrimaryScreen.TxtScaleX > 1f)
                {
                    c.Font = new System.Drawing.Font(c.Font.FontFamily, c.Font.Size / PrimaryScreen.TxtScaleX, c.Font.Style);
                }
            }
        }
    }
}
