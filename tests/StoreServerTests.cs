/*
 * Drives user-info download, the error-log upload and local course uploads against the server held
 * by BackendServerFixture. The constructor logs a new random phone in by password and stores the
 * returned login id and the phone in ProjectConfig. Folders and files the tests create are added
 * to made, which Dispose deletes. AliFIleUpLoadHelper.Folder, where uploaded files land, is saved
 * here and restored in Dispose because upload tests point it at a temp folder. Call and WaitFor
 * turn the callback APIs and background work into blocking waits of at most 40 s. The "Backend"
 * collection runs these tests one at a time with the other class that changes the same static
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalbedexCommon;
using EvvoZa;
using EvvoZa.alivideo;
using Foundation;
using JalraTro;
using MibeRa.CoreHelper;
using MibeRa.CoreHelper.ApplictionHelper;
using QuaroVia;
using RalviRex;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data parts' jobs against the backend server stand-in: user info, the error-log upload and a
    /// local course's upload.
    /// </summary>
    [Collection("Backend")]
    public class StoreServerTests : IDisposable
    {
        /// <summary>
        /// Supplied through the constructor. Its Server.Url is the address SeverGlobal is pointed
        /// back to after the error-log test switches servers.
        /// </summary>
        readonly BackendServerFixture fixture;
        /// <summary>
        /// "136" plus eight hex characters gives each test instance its own phone, and so its own
        /// user and store folder.
        /// </summary>
        readonly string phone = "136" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Paths removed in Dispose: directories recursively, files directly, missing ones skipped.
        /// </summary>
        readonly List<string> made = new List<string>();
        /// <summary>
        /// Read before any test changes it, so Dispose can restore it.
        /// </summary>
        readonly string ossFolder = AliFIleUpLoadHelper.Folder;

        public StoreServerTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
            // Only the result is used. If the login returned no data, the next line fails and the
            // test stops there.
            var reply = Call<LOLoginByPassword_OutParam>(h => QuaneRixAPI.loginByPassword(
                new LOLoginByPassword_InParam { phonenum = phone, password = "pw", usertype = "01", gjqh = "+86" }, h)).result;
            ProjectConfig.Instance.LoginID = reply.data.loginid;
            ProjectConfig.Instance.LoginPhone = phone;
            // The phone's store folder under the startup path, where inserted local courses are
            // written.
            made.Add(Path.Combine(Application.StartupPath, phone));
        }

        public void Dispose()
        {
            AliFIleUpLoadHelper.Folder = ossFolder;
            foreach (var path in made)
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
                else if (File.Exists(path)) File.Delete(path);
            }
        }

        /// <summary>
        /// Runs a callback-style API and blocks until the callback fires, for at most 40 s.
        /// TrySetResult keeps the first result and ignores any later call, so a handler that fires
        /// twice cannot throw here.
        /// </summary>
        static (T result, Error error) Call<T>(Action<handler<T>> call)
        {
            var done = new TaskCompletionSource<(T, Error)>();
            call((result, error) => done.TrySetResult((result, error)));
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(40)), "the callback never came");
            return done.Task.Result;
        }

        /// <summary>
        /// Polls the condition every 50 ms. The condition is checked once more after the loop, so a
        /// condition that turns true on the last tick still passes.
        /// </summary>
        static void WaitFor(Func<bool> done, int seconds = 40)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds) Thread.Sleep(50);
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// The teaching progress is asked for after the user info came; the client refuses a post while
        /// another is being written, so the chain ends before the next request.
        /// </summary>
        static void DownloadBaseInfos()
        {
            // UserInfo is cleared so its arrival can be seen. Jxjd starts as a non-null empty
            // object, so the null check below can only pass after DownloadBaseInfos has replaced
            // it.
            UserInfoHelper.UserInfo = null;
            UserInfoHelper.Jxjd = new AlteVia.VIGetJxjdByOrg_Data();
            UserInfoHelper.DownloadBaseInfos();
            WaitFor(() => UserInfoHelper.UserInfo != null && UserInfoHelper.Jxjd == null);
            Thread.Sleep(1500);
        }

        [Fact]
        public void UserInfoSetsThePhoneAndOnFirstLoginTheSubject()
        {
            // The server gives this phone the xd, nj and km values "03", "07" and "13", which are
            // checked again after the download.
            fixture.Server.Backend.SetUserConfig(phone, "03", "07", "13");
            // The code tables come after login, as the login window fetches them.
            var table = Call<string>(h => HttpRequest.ExecuteBackstage(new Dictionary<string, string> { { "region", "CN" }, { "language", "zh" } },
                "/wkzz-yygl/rest/controller/code/getAllSyscodeForVue1", new hand(h)));
            ConfigHelper.Instance.SetCodeTable(table.result);
            made.Add(RecordConfig.Current.ConfigPath);
            File.Delete(RecordConfig.Current.ConfigPath);
            RecordConfig.Current.LKKm = "";
            ProjectConfig.Instance.LoginPhone = "";

            DownloadBaseInfos();
            Assert.Equal((phone, "语文"), (ProjectConfig.Instance.LoginPhone, RecordConfig.Current.LKKm));
            Assert.Equal(("03", "07", "13"), (UserInfoHelper.UserInfo.sysUserConfig[0].xd, UserInfoHelper.UserInfo.sysUserConfig[0].nj, UserInfoHelper.UserInfo.sysUserConfig[0].km));
            Assert.True(RecordConfig.Current.IsExit());

            // Once the user's recording settings exist, a later login keeps their subject.
            RecordConfig.Current.LKKm = "mine";
            RecordConfig.Current.Save();
            UserInfoHelper.UserInfo = null;
            DownloadBaseInfos();
            Assert.NotNull(UserInfoHelper.UserInfo);
            Assert.Equal("mine", RecordConfig.Current.LKKm);
        }

        [Fact]
        public void TheErrorLogUploadReportsWhetherTheServerTookIt()
        {
            // The version sent is the program's (EvdaVo.exe beside it); any assembly stands in for it here.
            string exe = Path.Combine(Application.StartupPath, "EvdaVo.exe");
            // The assembly is copied only when no exe is there, and only a copy made here is
            // deleted in Dispose.
            if (!File.Exists(exe))
            {
                File.Copy(typeof(UserInfoHelper).Assembly.Location, exe);
                made.Add(exe);
            }
            Assert.True(UserInfoHelper.UpLoadErrData("2026-01-01 08:00:00 ERROR something broke"));

            // A second Server on a free port, not the fixture's. The upload sent to it must report
            // false.
            var down = new BackendServer.Server(BackendServer.Server.FreePort());
            SeverGlobal.Current.UseServer(down.Url);
            try
            {
                Assert.False(UserInfoHelper.UpLoadErrData("2026-01-01 08:00:01 ERROR again"));
            }
            finally
            {
                // In finally, so the later tests in the collection reach the fixture's server even
                // when the assertion fails.
                SeverGlobal.Current.UseServer(fixture.Server.Url);
            }
        }

        /// <summary>
        /// Makes the course folder &lt;workSpace&gt;/&lt;phone&gt;/&lt;id&gt;000 with three
        /// 200000-byte files named lk_&lt;id&gt; plus .wav, .mp4 and .png. It stores a record
        /// pointing at them, with the given wkid, and wraps the stored record in a local
        /// DalbedexModel.
        /// </summary>
        DalbedexModel LocalCourse(string workSpace, string id, string wkid)
        {
            string dir = Path.Combine(workSpace, phone, id + "000");
            Directory.CreateDirectory(dir);
            foreach (var ext in new[] { ".wav", ".mp4", ".png" })
                File.WriteAllBytes(Path.Combine(dir, "lk_" + id + ext), new byte[200000]);
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = id, [Sql_zd.wkmc] = "Course " + id, [Sql_zd.ml] = dir, [Sql_zd.IniDir] = workSpace, [Sql_zd.wkid] = wkid,
                [Sql_zd.spwj] = "lk_" + id + ".mp4", [Sql_zd.ypwj] = "lk_" + id + ".wav", [Sql_zd.spfm] = "lk_" + id + ".png",
                [Sql_zd.sfyzm] = "0", [Sql_zd.cjsj] = "2026-01-06 08:00:00",
            });
            return new DalbedexModel { SQLData = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, id).Single(), isLocal = true, id = id };
        }

        [Fact]
        public void ACourseAskedWhileAnotherUploadsWaitsItsTurnAndAFailedSaveLetsItGo()
        {
            string workSpace = Path.Combine(Path.GetTempPath(), "upload_" + Guid.NewGuid().ToString("N"));
            made.Add(workSpace);
            AliFIleUpLoadHelper.Folder = Path.Combine(workSpace, "oss");
            // The first course names a server record that is not there: the server refuses its save.
            var first = LocalCourse(workSpace, "20260106080000", "no-such-course");
            var second = LocalCourse(workSpace, "20260106090000", "");
            var events = new List<string>();
            bool secondWaited = false;
            // The first time the first course reports uploading, the second course's upload is
            // started from inside the handler, so it is requested while the first is still busy.
            // secondWaited keeps this to one call.
            first.UploadPercentChangedHandler += m =>
            {
                lock (events) events.Add("first " + m.status);
                if (m.status == UploadModel.UploadModelStatus.uploading && !secondWaited)
                {
                    second.Upload();
                    secondWaited = true;
                }
            };
            second.UploadPercentChangedHandler += m => { lock (events) events.Add("second " + m.status); };
            bool done = false;
            second.UploadCompletedHandler += () => done = true;

            first.Upload();
            WaitFor(() => done);
            lock (events)
            {
                int failed = events.IndexOf("first fail");
                // "first fail" must come before "second uploading": the second course waits until
                // the first one's save has failed. If the second never uploads, IndexOf gives -1
                // and the check fails.
                Assert.True(failed >= 0 && failed < events.IndexOf("second uploading"), string.Join(",", events));
            }
            // The second course was saved on the server, so it leaves the local store.
            Assert.Empty(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260106090000"));
            // The refused course stays local, its files sent, to be saved again later.
            Assert.Equal(Sql_zd.spwj, UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260106080000").Single()[Sql_zd.scwj]);
            // Once both uploads have ended, the queue is empty and no longer marked busy.
            Assert.Empty(DalbedexCommon.UploadQueue.Instance.queue);
            Assert.False(DalbedexCommon.UploadQueue.Instance.isupload);
        }

        [Fact]
        public void ALocalCourseUploadsItsFilesAndIsSavedOnTheServer()
        {
            string oss = Path.Combine(Path.GetTempPath(), "oss_" + Guid.NewGuid().ToString("N"));
            string workSpace = Path.Combine(Path.GetTempPath(), "upload_" + Guid.NewGuid().ToString("N"));
            made.Add(oss);
            made.Add(workSpace);
            AliFIleUpLoadHelper.Folder = oss;
            string dir = Path.Combine(workSpace, phone, "20260105080000000");
            Directory.CreateDirectory(dir);
            // Named "lk_C0_" + login id + folder name, the form the upload expects for a merged
            // course's files.
            string name = "lk_C0_" + ProjectConfig.Instance.LoginID + "_20260105080000000";
            File.WriteAllBytes(Path.Combine(dir, name + ".wav"), new byte[3000]);
            File.WriteAllBytes(Path.Combine(dir, name + ".mp4"), new byte[5000]);
            // The merged video's copy goes in its place.
            File.WriteAllBytes(Path.Combine(dir, name + "_copy.mp4"), Enumerable.Repeat((byte)7, 6000).ToArray());
            File.WriteAllBytes(Path.Combine(dir, name + ".png"), new byte[1000]);
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = "20260105080000", [Sql_zd.wkmc] = "Upload me", [Sql_zd.ml] = dir, [Sql_zd.IniDir] = workSpace,
                [Sql_zd.spwj] = name + ".mp4", [Sql_zd.ypwj] = name + ".wav", [Sql_zd.spfm] = name + ".png", [Sql_zd.zsc] = "61000",
                [Sql_zd.sfyzm] = "0", [Sql_zd.cjsj] = "2026-01-05 08:00:00", [Sql_zd.gkfw] = "01", [Sql_zd.zt] = "02", [Sql_zd.km] = "13",
            });

            var model = new DalbedexModel { SQLData = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260105080000").Single(), isLocal = true, id = "20260105080000" };
            var progress = new List<long>();
            bool completed = false;
            // Only percentages reported while the status is uploading are kept.
            model.UploadPercentChangedHandler += m => { if (m.status == UploadModel.UploadModelStatus.uploading) progress.Add(m.percentage); };
            model.UploadCompletedHandler += () => completed = true;
            model.Upload();
            WaitFor(() => completed);

            Assert.Equal(new byte[3000], File.ReadAllBytes(Path.Combine(oss, "wkzz-video", name + ".wav")));
            Assert.Equal(Enumerable.Repeat((byte)7, 6000), File.ReadAllBytes(Path.Combine(oss, "wkzz-video", name + ".mp4")));
            Assert.Equal(new byte[1000], File.ReadAllBytes(Path.Combine(oss, "wkzz-other", name + ".png")));
            Assert.Equal(100, progress.Last());
            // OrderBy is a stable sort, so the list equals its sorted self only if no percentage
            // ever went down.
            Assert.Equal(progress.OrderBy(p => p), progress);

            var found = Call<HOSearchMyWkxxListV2_OutParam>(h => DalbedexHomeAPI.searchMyWkxxListV2(
                new HOSearchMyWkxxListV2_InParam { loginid = ProjectConfig.Instance.LoginID, wkmc = "Upload me", page = "1", rows = "10" }, h)).result;
            var row = found.rows.Single();
            // The server row carries the zsc, the cover file name and the video file id taken from
            // the local record.
            Assert.Equal(("61000", name + ".png", name + ".mp4"), (row.zsc, row.wkfm, row.spwjxx.wjid));

            // The course now lives on the server: it leaves the local list and the upload queue.
            Assert.Empty(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260105080000"));
            Assert.Null(DalbedexCommon.UploadQueue.Instance.GetModel("20260105080000"));
            // The course folder is removed after completion, so the test waits for it.
            WaitFor(() => !Directory.Exists(dir));
        }
    }
}
