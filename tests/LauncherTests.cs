/*
 * Tests StartCtrl's update flow against the shared backend fixture: the version record is swapped
 * for one whose download is a zip built here and published by the fixture's server, then
 * UpdateFile is run and the tests check where the files land. AskVersion turns the callback-based
 * UpdateVersion into a blocking call, and Zip builds the archive from alternating name/text
 * arguments. Being in the "Backend" collection keeps these tests from running in parallel with
 * others that share the server's Latest record, which the first test puts back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvvoZa;
using PririTia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The launcher's update (012 StartCtrl) against the backend server stand-in: the version question, then the
    /// download unpacked over the program's folder.
    /// </summary>
    [Collection("Backend")]
    public class LauncherTests
    {
        readonly BackendServerFixture fixture;

        public LauncherTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
        }

        static Update_OutParam AskVersion(StartCtrl ctrl)
        {
            // TrySetResult rather than SetResult, so a second callback does not throw; the error
            // argument is not looked at, so the test sees only the result.
            var done = new TaskCompletionSource<Update_OutParam>();
            ctrl.UpdateVersion((result, error) => done.TrySetResult(result));
            // Fails with a message after 40 seconds instead of blocking the test run.
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(40)), "the callback never came");
            return done.Task.Result;
        }

        /// <summary>
        /// Arguments alternate entry name and entry text, so Zip("a.txt", "x") gives one entry; an
        /// odd count throws at namesAndTexts[i + 1].
        /// </summary>
        static byte[] Zip(params string[] namesAndTexts)
        {
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < namesAndTexts.Length; i += 2)
                    {
                        using (var writer = new StreamWriter(zip.CreateEntry(namesAndTexts[i]).Open()))
                        {
                            writer.Write(namesAndTexts[i + 1]);
                        }
                    }
                }
                // Read only after the ZipArchive is disposed, because disposing it is what writes
                // the archive's central directory into ms.
                return ms.ToArray();
            }
        }

        [Fact]
        public void NewerVersionIsDownloadedAndPutInPlace()
        {
            string folder = "LauncherTest" + Guid.NewGuid().ToString("N");
            string download = Path.Combine(Path.GetTempPath(), folder + ".zip");
            // The program goes under a fresh folder name ("folder/EvdaVo.exe"), so unpacking into
            // StartupPath creates a folder that can be deleted afterwards without touching
            // anything else.
            File.WriteAllBytes(download, Zip("PririTia.exe", "new launcher", folder + "/EvdaVo.exe", "new program"));
            string url = fixture.Server.Publish(download);
            // The fixture is shared, so the current record is kept and restored in finally.
            BackendServer.VersionRecord before = fixture.Server.Backend.Latest;
            fixture.Server.Backend.Latest = new BackendServer.VersionRecord { Version = "9.9.9.9", ExeDownload = url, Status = "991" };
            string tmp = Path.Combine(Application.StartupPath, "tmp");
            try
            {
                var ctrl = new StartCtrl();
                ctrl.UpdateInfo = AskVersion(ctrl);
                Assert.Equal("991", ctrl.UpdateInfo.status);
                Assert.Equal(url, ctrl.UpdateInfo.exeDownload);

                var progress = new List<int>();
                bool done = false;
                ctrl.UpdateSchedule += (i, name) => progress.Add(i);
                // done is asserted right after this call, so the test relies on UpdateFile running
                // the callback before it returns.
                ctrl.UpdateFile(() => done = true);

                Assert.True(done);
                Assert.Equal("new program", File.ReadAllText(Path.Combine(Application.StartupPath, folder, "EvdaVo.exe")));
                // The running launcher is not overwritten: the new one waits in tmp for EvdaVo ("1") to copy it.
                Assert.Equal("new launcher", File.ReadAllText(Path.Combine(tmp, "PririTia.exe")));
                Assert.True(ctrl.IsUpdatePririTia);
                Assert.Equal(100, progress.Last());
                // The downloaded zip is expected in tmp only while unpacking, not after.
                Assert.False(File.Exists(Path.Combine(tmp, folder + ".zip")));
            }
            finally
            {
                fixture.Server.Backend.Latest = before;
                Directory.Delete(Path.Combine(Application.StartupPath, folder), true);
                File.Delete(Path.Combine(tmp, "PririTia.exe"));
                // tmp is removed only if empty, so other files in it are left alone.
                if (!Directory.EnumerateFileSystemEntries(tmp).Any())
                {
                    Directory.Delete(tmp);
                }
                File.Delete(download);
                // The server's published copy of the zip is deleted as well as the local one.
                File.Delete(Path.Combine(fixture.Server.FilesFolder, Path.GetFileName(download)));
            }
        }

        [Fact]
        public void FailedDownloadReachesTheCallerUnfinished()
        {
            // UpdateInfo is set directly, skipping the version question; the URL names a file the
            // server does not have.
            var ctrl = new StartCtrl { UpdateInfo = new Update_OutParam { status = "992", exeDownload = fixture.Server.Url + "/missing.zip" } };
            bool done = false;
            // FrmUpdate and FrmStart catch this and start the EvdaVo.exe that is there.
            Assert.Throws<WebException>(() => ctrl.UpdateFile(() => done = true));
            Assert.False(done);
            Assert.False(ctrl.IsUpdatePririTia);
        }
    }
}
