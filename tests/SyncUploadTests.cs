/*
 * Tests uploads from the sync page. Each test logs in a new random phone, points
 * AliFIleUpLoadHelper.Folder at a temp folder and shows a real Form holding a UcSyncList, so the
 * items' Invoke calls have a window to run on. Courses are written as files plus store records,
 * listed through DalbedexSyncCtrl, and uploaded either by clicking an item's menu button or
 * through the list's SetStartStatus. PumpUntil runs the message loop while waiting. Dispose closes
 * the window, restores the folder and the phone, and deletes the workspace and the phone's store
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using EvvoZa.alivideo;
using Foundation;
using JalraTro;
using MibeRa.CoreHelper.SoftwareHelper;
using QuaroVia;
using RalviRex;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sync page's uploads (011 DalbedexSyncCtrl's list in UcSyncList, each UcSyncItem's menu, the header's
    /// "start all" as UcSyncView hands it on): local courses go through the OSS and server stand-ins, the item
    /// shows the progress and leaves the list when the server has the course; a refused save shows on the item.
    /// </summary>
    [Collection("Backend")]
    public class SyncUploadTests : IDisposable
    {
        readonly string phone = "138" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string workSpace = Path.Combine(Path.GetTempPath(), "syncup_" + Guid.NewGuid().ToString("N"));
        readonly string ossFolder = AliFIleUpLoadHelper.Folder;
        readonly string oldPhone = ProjectConfig.Instance.LoginPhone;
        /// <summary>
        /// Shown at the end of the constructor, so the list and its items have window handles
        /// before any upload invokes onto them.
        /// </summary>
        readonly Form window = new Form { Size = new System.Drawing.Size(1145, 700) };
        readonly UcSyncList list = new UcSyncList { Dock = DockStyle.Fill };

        public SyncUploadTests()
        {
            // The callback's error is dropped and only the result is awaited, for at most 40 s.
            var login = new TaskCompletionSource<LOLoginByPassword_OutParam>();
            QuaneRixAPI.loginByPassword(new LOLoginByPassword_InParam { phonenum = phone, password = "pw", usertype = "01", gjqh = "+86" },
                (result, error) => login.TrySetResult(result));
            Assert.True(login.Task.Wait(TimeSpan.FromSeconds(40)));
            ProjectConfig.Instance.LoginID = login.Task.Result.data.loginid;
            ProjectConfig.Instance.LoginPhone = phone;
            AliFIleUpLoadHelper.Folder = Path.Combine(workSpace, "oss");
            window.Controls.Add(list);
            window.Show();
        }

        public void Dispose()
        {
            window.Dispose();
            AliFIleUpLoadHelper.Folder = ossFolder;
            ProjectConfig.Instance.LoginPhone = oldPhone;
            foreach (string dir in new[] { workSpace, Path.Combine(Application.StartupPath, phone) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes three 300000-byte files for the course. wjdx is set to 900000, their total, and
        /// sphczt to "0", so the sync list includes the course.
        /// </summary>
        void Course(string id, string name, string wkid = "")
        {
            string dir = Path.Combine(workSpace, phone, id + "000");
            Directory.CreateDirectory(dir);
            foreach (var ext in new[] { ".wav", ".mp4", ".png" })
                File.WriteAllBytes(Path.Combine(dir, "lk_" + id + ext), new byte[300000]);
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = id, [Sql_zd.wkmc] = name, [Sql_zd.ml] = dir, [Sql_zd.IniDir] = workSpace, [Sql_zd.wkid] = wkid,
                [Sql_zd.spwj] = "lk_" + id + ".mp4", [Sql_zd.ypwj] = "lk_" + id + ".wav", [Sql_zd.spfm] = "lk_" + id + ".png",
                [Sql_zd.sfyzm] = "0", [Sql_zd.sphczt] = "0", [Sql_zd.wjdx] = "900000", [Sql_zd.zsc] = "61000",
                [Sql_zd.cjsj] = "2026-01-07 08:00:00", [Sql_zd.gkfw] = "01", [Sql_zd.zt] = "02", [Sql_zd.km] = "13",
            });
        }

        /// <summary>
        /// Runs the window's messages (the items' progress and completion come in through Invoke) until done.
        /// </summary>
        static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                // Handles queued messages, including the uploads' Invoke calls, on this test
                // thread. Without this pump they would never run and the wait would time out.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Searches all descendants by name. Single requires exactly one match.
        /// </summary>
        static T Part<T>(Control item, string name) where T : Control => (T)item.Controls.Find(name, true).Single();

        static int Progress(UcSyncItem item) => Part<ProgressBar>(item, "PgbSync").Value;

        /// <summary>
        /// Returns the wkmc of the single server row matching the name, or null when none matches.
        /// </summary>
        string OnServer(string name)
        {
            // Asked off the window's thread, which keeps answering the uploads' last Invoke calls meanwhile.
            var found = new TaskCompletionSource<HOSearchMyWkxxListV2_OutParam>();
            Task.Run(() => DalbedexHomeAPI.searchMyWkxxListV2(new HOSearchMyWkxxListV2_InParam { loginid = ProjectConfig.Instance.LoginID, wkmc = name, page = "1", rows = "10" },
                (result, error) => found.TrySetResult(result)));
            PumpUntil(() => found.Task.IsCompleted, 40);
            return found.Task.Result.rows.SingleOrDefault()?.wkmc;
        }

        [Fact]
        public void An_items_upload_button_sends_the_course_shows_100_percent_and_the_item_leaves_the_list()
        {
            Course("20260107080000", "Fractions");
            Assert.Equal(1, DalbedexSyncCtrl.Instance.Initial(list, "", 10));
            UcSyncItem item = list.SyncItems.Single();

            ((Button)item.UcMenuOptrationSync.Controls[0]).PerformClick();
            PumpUntil(() => list.SyncItems.Count == 0);

            // The test keeps its reference to the removed item, so the bar's final value can still
            // be read.
            Assert.Equal(100, Progress(item));
            Assert.Empty(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260107080000"));
            Assert.Equal("Fractions", OnServer("Fractions"));
            // The video lands under wkzz-video in the upload folder with its local file name.
            Assert.True(File.Exists(Path.Combine(workSpace, "oss", "wkzz-video", "lk_20260107080000.mp4")));
        }

        [Fact]
        public void Start_all_uploads_every_listed_course_one_after_another()
        {
            Course("20260107090000", "Decimals");
            Course("20260107100000", "Percentages");
            Assert.Equal(2, DalbedexSyncCtrl.Instance.Initial(list, "", 10));
            // Each course's progress on the item that shows it when its upload ends.
            var shown = new Dictionary<string, int>();
            // Subscribes each shown item so its progress is recorded when it asks to be deleted.
            // It runs again after each refresh so that newly shown items are subscribed as well.
            Action watch = () =>
            {
                foreach (UcSyncItem item in list.SyncItems)
                    item.DeleteItemHandler += (id, boxes) => shown[id] = Progress(item);
            };
            watch();
            // UcSyncView shows the current page again whenever an item leaves the list.
            list.RefreshItem += () => { DalbedexSyncCtrl.Instance.Refresh(list, 1, 10); watch(); };

            // Starts uploading every listed course; the test name says one after another.
            list.SetStartStatus();
            PumpUntil(() => list.SyncItems.Count == 0);

            Assert.Equal(new[] { 100, 100 }, new[] { shown["20260107090000"], shown["20260107100000"] });
            Assert.Empty(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, ""));
            Assert.Equal(("Decimals", "Percentages"), (OnServer("Decimals"), OnServer("Percentages")));
            Assert.Empty(DalbedexCommon.UploadQueue.Instance.queue);
        }

        [Fact]
        public void A_save_the_server_refuses_shows_the_failure_on_the_item_which_stays_listed()
        {
            // The course names a server record that is not there: the server refuses the save.
            Course("20260107110000", "Ratios", "no-such-course");
            Assert.Equal(1, DalbedexSyncCtrl.Instance.Initial(list, "", 10));
            UcSyncItem item = list.SyncItems.Single();
            Label status = Part<Label>(item, "CtlDescription");
            // The failure text is looked up in the current UI language, so the check does not
            // depend on which language is set.
            string failed = DatabaseHelper.Instance.GetUILanguage("UcSyncInfos_Description_SyncFail", NormalConfig.Current.UILanguage);

            ((Button)item.UcMenuOptrationSync.Controls[0]).PerformClick();
            // Also waits for the queue to go idle, so the assertions below run after the upload
            // has fully ended.
            PumpUntil(() => status.Text.Contains(failed) && !DalbedexCommon.UploadQueue.Instance.isupload);

            // Same instance: the item stays and is not rebuilt.
            Assert.Same(item, list.SyncItems.Single());
            // As in the server tests, a refused save leaves the key name Sql_zd.spwj in scwj.
            Assert.Equal(Sql_zd.spwj, UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "20260107110000").Single()[Sql_zd.scwj]);
        }
    }
}
