/*
 * Exercises the micro-course job queue end to end against a fresh database folder and workspace.
 * One test restarts the queue over a merge job stored by an earlier run, then saves a new
 * recording and follows its job through ffmpeg. Others check that a merge with no audio file
 * leaves the course pending, that a throwing queue callback does not stop the next job, and that a
 * cancelled or broken recording is deleted. Each test instance repoints the database and login and
 * puts them back in Dispose. ffmpeg and ffprobe are also run by name to build input media and
 * inspect the results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvreDor.RecorderOperation;
using FenriVan.MicroCourse;
using FenriVan.QueueStruct;
using JalraTro;
using MibeRa.Business.MicroCourse;
using MibeRa.Controllers;
using MibeRa.CoreHelper.SoftwareHelper;
using MibeRa.Factory.QueueFactory;
using SytaRo;
using Xunit;
using ZenreZo.Operation;

namespace Tests
{
    /// <summary>
    /// VideoOpter runs ffmpeg.exe from the program's folder; the test host's is the SDK's: the build's copy
    /// stands there while a test needs it.
    /// </summary>
    sealed class HostFfmpeg : IDisposable
    {
        readonly string path = Path.Combine(Application.StartupPath, "ffmpeg.exe");
        readonly bool own;

        public HostFfmpeg()
        {
            // The copy is made only when no ffmpeg.exe is there yet, and own records that, so
            // Dispose deletes only a copy it made and leaves one already present.
            if (!File.Exists(path))
            {
                // The source is the test assembly's own folder, where the build's copy sits.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg.exe"), path);
                own = true;
            }
        }

        public void Dispose()
        {
            if (own) File.Delete(path);
        }
    }

    /// <summary>
    /// The micro-course job queue: MicroCourseOperation, QueueManagementCtrl and its factory, the local
    /// database's queue table, the record store and ffmpeg.
    /// </summary>
    [Collection("Store")]
    public class StoreQueueTests : IDisposable
    {
        /// <summary>
        /// Random names give each test instance its own workspace and database folder.
        /// </summary>
        readonly string workSpace = Path.Combine(Path.GetTempPath(), "queue_" + Guid.NewGuid().ToString("N"));
        readonly string dbFolder = Path.Combine(Path.GetTempPath(), "queuedb_" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// "137" plus eight hex characters makes an 11-character phone value, unique per instance,
        /// so the per-phone folders under the workspace and the startup path do not collide.
        /// </summary>
        readonly string phone = "137" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the path before it
        /// is replaced and Dispose can restore it.
        /// </summary>
        readonly string oldDbPath = ProjectDatabaseConfig.Instance.DatabasePath;
        readonly HostFfmpeg ffmpeg = new HostFfmpeg();

        public StoreQueueTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = dbFolder;
            ProjectConfig.Instance.LoginID = "L7";
            ProjectConfig.Instance.LoginPhone = phone;
        }

        public void Dispose()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = oldDbPath;
            ffmpeg.Dispose();
            // The third folder is the per-phone folder under the program's folder that saving a
            // course writes into.
            foreach (var dir in new[] { workSpace, dbFolder, Path.Combine(Application.StartupPath, phone) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        static string Run(string program, string arguments)
        {
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(info))
            {
                // Standard output is the result; standard error is read to its end and discarded.
                string text = p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return text.Trim();
            }
        }

        /// <summary>
        /// csv=p=0 prints bare values, one per line; for example stream=codec_type gives "video"
        /// and "audio" on separate lines.
        /// </summary>
        static string Probe(string file, string entries) => Run("ffprobe", $"-v error -show_entries {entries} -of csv=p=0 \"{file}\"");

        /// <summary>
        /// Single fails the test unless exactly one record has that id.
        /// </summary>
        static Dictionary<string, string> Record(string id) => UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, id).Single();

        static void WaitFor(Func<bool> done, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds) Thread.Sleep(100);
            // Checked once more after the deadline, so a condition met just as time runs out still
            // passes.
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// The queue its worker reads, started as the program starts it when no test has yet (LoadQueue
        /// starts one more worker each call).
        /// </summary>
        static QueueModel<MicroCourseQueueModel> RunningQueue()
        {
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            // Reads the controller's private queue dictionary and the factory's private task model
            // by reflection; null when no micro-course factory is registered yet.
            QueueTaskModel<MicroCourseQueueModel> Started() =>
                ((Dictionary<QueueType, QueueBasicFactory>)typeof(QueueManagementCtrl).GetProperty("LstQueue", Private).GetValue(QueueManagementCtrl.Instance))
                .TryGetValue(QueueType.MicroCourse, out var factory)
                    ? (QueueTaskModel<MicroCourseQueueModel>)typeof(MicroCourseQueueFactory).GetProperty("TaskModel", Private).GetValue(factory) : null;
            // LoadQueue is called only when no worker exists, since each call would start another
            // one.
            if (Started() == null) MicroCourseOperation.Instance.LoadQueue();
            return Started().QModel;
        }

        /// <summary>
        /// The merged course: one mp4 with the video and the audio, its copy, its cover, its total size
        /// and length, and no longer pending.
        /// </summary>
        static void AssertMerged(Dictionary<string, string> record)
        {
            string dir = record[Sql_zd.ml].Replace('\\', '/');
            string video = Path.Combine(dir, record[Sql_zd.spwj]);
            // An empty pending-merge state marks the course as merged.
            Assert.Equal("", record[Sql_zd.sphczt]);
            // Sorting makes the check order-free while still requiring exactly one audio and one
            // video stream.
            Assert.Equal(new[] { "audio", "video" }, Probe(video, "stream=codec_type").Split('\n').Select(s => s.Trim()).OrderBy(s => s));
            Assert.True(File.Exists(Path.Combine(dir, Path.GetFileNameWithoutExtension(video) + "_copy.mp4")));
            string cover = Path.Combine(dir, record[Sql_zd.spfm]);
            // Decoding from copied bytes leaves the cover file closed while the image is in use.
            using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(cover))))
                Assert.Equal(320, image.Width);
            // The stored size is the sum of the video, cover and audio files, so the WAV must
            // still exist after merging.
            long size = new FileInfo(video).Length + new FileInfo(cover).Length + new FileInfo(Path.Combine(dir, record[Sql_zd.ypwj])).Length;
            Assert.Equal(size.ToString(), record[Sql_zd.wjdx]);
            // The duration is truncated to whole seconds before scaling; a 2.04 s video gives 2
            // and the expected "2000".
            long seconds = (long)double.Parse(Probe(video, "format=duration"), CultureInfo.InvariantCulture);
            Assert.Equal((seconds * 1000).ToString(), record[Sql_zd.zsc]);
        }

        [Fact]
        public void ARestartRunsTheStoredJobsAndAFinishedRecordingIsSavedQueuedAndMerged()
        {
            var operation = MicroCourseOperation.Instance;

            // A merge job the last run left in the local database, for a course with a silent video and
            // its WAV beside it.
            string oldDir = Path.Combine(workSpace, phone, "20260101080000000");
            Directory.CreateDirectory(oldDir);
            string name = "lk_C0_L7_20260101080000000";
            // Two seconds of a 320x240 test pattern at 24 fps, and below it two seconds of a 440
            // Hz tone, as the stored job's inputs.
            Run("ffmpeg", $"-v error -f lavfi -i testsrc=size=320x240:rate=24 -t 2 -pix_fmt yuv420p \"{oldDir}/{name}.mp4\"");
            Run("ffmpeg", $"-v error -f lavfi -i sine=frequency=440:sample_rate=16000 -t 2 \"{oldDir}/{name}.wav\"");
            // A pending state of "1" marks the course as still waiting for its merge.
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = "20260101080000", [Sql_zd.wkmc] = "Left over", [Sql_zd.ml] = oldDir, [Sql_zd.IniDir] = workSpace,
                [Sql_zd.spwj] = name + ".mp4", [Sql_zd.ypwj] = name + ".wav", [Sql_zd.spfm] = name + ".png",
                [Sql_zd.sfyzm] = "0", [Sql_zd.sphczt] = "1", [Sql_zd.cjsj] = "2026-01-01 08:00:00",
            });
            // An empty string is the success result of storing the job.
            Assert.Equal("", DatabaseHelper.Instance.InsertMicroCourseOperationQueue(new MicroCourseQueueModel
            {
                LoginID = "L7", LoginPhone = phone, McID = "20260101080000", McOperation = MicroCourseOperationType.VideoMerging, IsBackTask = false,
            }));

            int finished = 0;
            // The count is shared between the event handler and WaitFor's polling, so it is
            // incremented atomically.
            operation.VideoSynthesisFinish += () => Interlocked.Increment(ref finished);
            operation.LoadQueue();
            WaitFor(() => finished == 1);
            AssertMerged(Record("20260101080000"));
            // A job's stored row goes only after it has run, so the queue table empties once the
            // merge is done.
            WaitFor(() => DatabaseHelper.Instance.GetMicroCourseOperationQueue().Rows.Count == 0);

            // A recording ends and is saved: its record is written and its merge job queued and stored
            // before the job runs.
            var recorder = RecorderOperation.Instance;
            ProjectConfig.Instance.DalbeDexName = "Lesson one";
            Record(30);
            Dictionary<string, string> pending = null;
            int storedJobs = -1;
            // Seen snapshots the new record and the stored job count when merging starts, before
            // the job runs and its row is removed; storedJobs stays -1 if the event never fires.
            operation.StartMergingVideo += Seen;
            void Seen()
            {
                pending = UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, "").First();
                storedJobs = DatabaseHelper.Instance.GetMicroCourseOperationQueue().Rows.Count;
            }
            try
            {
                operation.VideoBuild(false, true, false, workSpace);
                // A count of two means the saved recording's merge finished after the restored
                // one.
                WaitFor(() => finished == 2);
            }
            finally
            {
                // Removed in finally because the operation is a shared instance that later tests
                // also use.
                operation.StartMergingVideo -= Seen;
            }
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, phone, "dalbedexWkxx.txt")));
            Assert.Equal("Lesson one", pending[Sql_zd.wkmc]);
            Assert.Equal("1", pending[Sql_zd.sphczt]);
            Assert.Equal((recorder.MicroCourseDirPath, recorder.MicroCourseFileName + ".mp4", recorder.MicroCourseFileName + ".wav", workSpace, "0", "01"),
                (pending[Sql_zd.ml], pending[Sql_zd.spwj], pending[Sql_zd.ypwj], pending[Sql_zd.IniDir], pending[Sql_zd.sfyzm], pending[Sql_zd.zylx]));
            // Exactly one stored job at merge start: the new recording's, with the restored job
            // already gone.
            Assert.Equal(1, storedJobs);
            AssertMerged(Record(pending[Sql_zd.id]));
            WaitFor(() => DatabaseHelper.Instance.GetMicroCourseOperationQueue().Rows.Count == 0);
        }

        [Fact]
        public void AMergeJobWhoseAudioIsMissingEndsAndTheCourseStaysPending()
        {
            // Makes sure a worker is reading the queue before the job is added.
            RunningQueue();
            string dir = Path.Combine(workSpace, phone, "20260102080000000");
            Directory.CreateDirectory(dir);
            string name = "lk_C0_L7_20260102080000000";
            // The video is plain text and no WAV exists, so the merge cannot produce a course.
            File.WriteAllText(Path.Combine(dir, name + ".mp4"), "video");
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = "20260102080000", [Sql_zd.wkmc] = "No audio", [Sql_zd.ml] = dir, [Sql_zd.IniDir] = workSpace,
                [Sql_zd.spwj] = name + ".mp4", [Sql_zd.ypwj] = name + ".wav", [Sql_zd.sphczt] = "1", [Sql_zd.cjsj] = "2026-01-02 08:00:00",
            });
            // Queued and stored as a saved recording's merge is; the stored job goes once it has run.
            MicroCourseOperation.Instance.VideoSynthesis("L7", phone, "20260102080000", true);
            WaitFor(() => DatabaseHelper.Instance.GetMicroCourseOperationQueue().Rows.Count == 0, 10);
            // The course stays pending and its video is not deleted even though its job was
            // removed.
            Assert.Equal("1", Record("20260102080000")[Sql_zd.sphczt]);
            Assert.True(File.Exists(Path.Combine(dir, name + ".mp4")));
        }

        [Fact]
        public void AJobWhoseCallbackThrowsIsDroppedAndTheNextOneStillRuns()
        {
            var queue = RunningQueue();
            var ran = new List<string>();
            // Beside MicroCourseOperation's callback, which passes jobs with no operation by.
            Action<MicroCourseQueueModel> callback = job =>
            {
                // The first job throws; the worker must survive it to deliver "next".
                if (job.McID == "throws") throw new InvalidOperationException(job.McID);
                // Locked because the callback and WaitFor's check can run on different threads.
                lock (ran) ran.Add(job.McID);
            };
            queue.SendCommand += callback;
            try
            {
                foreach (string id in new[] { "throws", "next" })
                    QueueManagementCtrl.Instance.Operation(QueueType.MicroCourse, QueueOperationType.AddItem, new MicroCourseQueueModel { LoginID = "L7", LoginPhone = phone, McID = id });
                WaitFor(() => { lock (ran) return ran.Contains("next"); }, 10);
            }
            finally
            {
                // Removed in finally so later tests' jobs are not recorded or thrown on.
                queue.SendCommand -= callback;
            }
        }

        void Record(int frames)
        {
            var recorder = RecorderOperation.Instance;
            // The recording must start, or the frames below would have nowhere to go.
            Assert.True(recorder.StartRecording(workSpace, 24.0, new Size(320, 240), "USB PnP Audio Device", 3500000));
            for (int n = 0; n < frames; n++)
            {
                // Blank frames, about 80 ms apart.
                using (var bmp = new Bitmap(320, 240))
                    recorder.CreateVideoFrames(bmp);
                Thread.Sleep(80);
            }
            recorder.EndRecording();
        }

        [Fact]
        public void ACancelledRecordingOrOneWithoutAValidVideoIsWipedAndNotSaved()
        {
            var recorder = RecorderOperation.Instance;
            Record(5);
            // The folder is captured before VideoBuild, which is expected to delete it.
            string cancelled = recorder.MicroCourseDirPath.Replace('\\', '/');
            Assert.True(Directory.Exists(cancelled));
            MicroCourseOperation.Instance.VideoBuild(false, false, false, workSpace);
            Assert.False(Directory.Exists(cancelled));

            Record(5);
            string broken = recorder.MicroCourseDirPath.Replace('\\', '/');
            // Replacing the video with text leaves the recording without a valid video.
            File.WriteAllText(recorder.MicroCourseVideoPathFile, "not a video");
            MicroCourseOperation.Instance.VideoBuild(false, true, true, workSpace);
            Assert.False(Directory.Exists(broken));
            // A query for an empty id returns no record, so neither recording was saved.
            Assert.Empty(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, ""));
        }
    }
}
