/*
 * Drives the shared recorder end to end. Capture feeds alternating-colour 320x240 bitmaps about
 * every 80 ms while the recorder is started, paused, continued and ended, and ffprobe then
 * measures the files against RecordedTime. Other tests cover a refused microphone name, an SRT
 * read-and-save round trip, and sentences from AliYunASR, fed by the recorder's audio event,
 * becoming subtitle lines, one of which a translation replaces. Each test works under its own
 * temporary folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using EvreDor;
using EvreDor.Aliyun.Client;
using EvreDor.Core.Model;
using EvreDor.RecorderOperation;
using EvvoZa.alivideo;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The recording engine (002) as the main program drives it: frames every 80 ms from a
    /// capture loop, the microphone (winmm stand-in) and the recognition stand-in.
    /// </summary>
    public class RecordingTests : IDisposable
    {
        private readonly string workSpace = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N"));
        private RecorderOperation Recorder => RecorderOperation.Instance;

        public void Dispose()
        {
            if (Directory.Exists(workSpace))
                Directory.Delete(workSpace, true);
        }

        /// <summary>
        /// Runs ffprobe, found by name, so that it prints only the container's duration in seconds
        /// as a bare number. Parsing with the invariant culture keeps the decimal point readable
        /// under any locale.
        /// </summary>
        private static double Duration(string file)
        {
            var info = new ProcessStartInfo("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{file}\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                // The output is read to its end before WaitForExit, so the child cannot block on a
                // full redirected pipe.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Hands frames to the recorder for the given time, as VideoRecorder's capture loop does.
        /// </summary>
        private void Capture(int milliseconds)
        {
            // Frames go in until the wall clock passes the given time, so their count depends on
            // each call's cost plus the 80 ms sleep: 1500 ms allows at most 19 frames.
            var watch = Stopwatch.StartNew();
            int n = 0;
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                using (var bmp = new Bitmap(320, 240))
                {
                    using (var g = Graphics.FromImage(bmp))
                        g.Clear(n++ % 2 == 0 ? Color.Navy : Color.Orange);
                    Recorder.CreateVideoFrames(bmp);
                }
                Thread.Sleep(80);
            }
        }

        [Fact]
        public void RecordsVideoAndMicrophoneAndLeavesThePauseOut()
        {
            ProjectConfig.Instance.LoginPhone = "13800000000";
            // StartRecording returns whether recording began; frames are only fed once it reports
            // true.
            Assert.True(Recorder.StartRecording(workSpace, 24.0, new Size(320, 240), "USB PnP Audio Device", 3500000));
            // 1.5 s captured, 1.5 s paused with no frames, then 1.5 s captured: RecordedTime is
            // expected near 3 s, since the pause is left out.
            Capture(1500);
            Recorder.PauseRecording();
            Thread.Sleep(1500);
            Recorder.ContinueRecording();
            Capture(1500);
            Recorder.EndRecording();
            double recorded = Recorder.RecordedTime.TotalSeconds;

            // Backslashes become forward slashes so the paths compare with Path.Combine's output
            // on a Unix host.
            string video = Recorder.MicroCourseVideoPathFile.Replace('\\', '/');
            string audio = Recorder.MicroCourseAudioPathFile.Replace('\\', '/');
            // The files are expected under a folder named after the login phone set above.
            Assert.StartsWith(Path.Combine(workSpace, "13800000000"), video);
            Assert.True(File.Exists(video));
            Assert.True(File.Exists(audio));
            Assert.InRange(recorded, 2.6, 3.4);
            // Audio must match within 50 ms: a recorded time of 3.0 s accepts 2.95–3.05 s, while
            // the video range for it is 2.65–3.1 s.
            Assert.InRange(Duration(audio), recorded - 0.05, recorded + 0.05);
            // The last frame comes up to one capture interval (80 ms) and one audio buffer (100 ms) before the end.
            Assert.InRange(Duration(video), recorded - 0.35, recorded + 0.1);

            // The length the course list then reads from the video (whole seconds, in ms), through the
            // ffmpeg.exe name beside the binaries (the test host's StartupPath is the SDK's folder).
            long shown = VideoOpter.GetShowTime(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg.exe"), video);
            // The cast truncates: a 2.96 s probe gives (long)2.96 = 2, so 2000 ms is expected.
            Assert.Equal((long)Duration(video) * 1000, shown);
        }

        [Fact]
        public void NoMicrophoneRecordsNothing()
        {
            // With this device name StartRecording returns false, and neither output file may
            // exist afterwards.
            Assert.False(Recorder.StartRecording(workSpace, 24.0, new Size(320, 240), "NLMIC", 3500000));
            Assert.False(File.Exists(Recorder.MicroCourseVideoPathFile));
            Assert.False(File.Exists(Recorder.MicroCourseAudioPathFile));
        }

        [Fact]
        public void AnSrtFileReadAndSavedAgainKeepsItsTimes()
        {
            Directory.CreateDirectory(workSpace);
            string srt = Path.Combine(workSpace, "course.srt");
            // One SRT cue. After a read and a save, the file must hold the same four lines, the
            // last one empty, with the comma-millisecond times unchanged.
            File.WriteAllText(srt, "1\n00:00:01,000 --> 00:00:02,500\nHello\n\n");
            var helper = new SubtitleSrtHelper(srt);
            helper.ReadFileSt();
            helper.SaveFileSt();
            Assert.Equal(new[] { "1", "00:00:01,000 --> 00:00:02,500", "Hello", "" }, File.ReadAllLines(srt));
        }

        [Fact]
        public void RecognisedSentencesLandInTheSubtitleFileAndATranslationUpdatesOne()
        {
            var asr = new AliYunASR();
            var lines = new List<SubtitleModel>();
            // Only results with midOrEnd equal to 1 become subtitle lines, and each is also kept
            // so its Index can be checked later.
            asr.SendResult += (text, begin, end, midOrEnd) =>
            {
                if (midOrEnd == 1)
                {
                    var model = new SubtitleModel { SubtitleText = new List<string> { text }, IsSentence = true, StartTime = begin, EndTime = end };
                    Recorder.CreateSubtitleLine(model);
                    lines.Add(model);
                }
                return 0;
            };
            asr.ASRInitial(ELANG.ZH, "putonghua", true, 16000, 1);
            int status = 0;
            // status is 0 for the first audio frame and 1 for each later one, so exactly one frame
            // is queued as the first.
            Action<object> toAsr = frame => { asr.VoiceEnqueue((AudioFramePack)frame, status, ELANG.ZH); status = 1; };
            Recorder.E_ReciveHandler += toAsr;
            Assert.True(Recorder.StartRecording(workSpace, 24.0, new Size(320, 240), "USB PnP Audio Device", 3500000));
            // The microphone stand-in sounds 1.5 s of tone and 0.5 s of quiet, twice in 3.7 s.
            Capture(3700);
            // The audio handler is removed before ASRTerminate, so no frame is queued after the
            // recogniser ends.
            Recorder.E_ReciveHandler -= toAsr;
            asr.ASRTerminate();
            // A finished sentence's translation replaces its line, as the recording toolbar does.
            EventHandler trans = (sender, e) =>
            {
                var res = (AliTransRes)sender;
                // Only a result marked as a sentence end replaces the line at its Index.
                if (res.IsSentenceEnd)
                    Recorder.UpdateSubtitle(res.Index, res.TransRes);
            };
            AliYunSpeechRecgHelper.ETRANS += trans;
            AliYunSpeechRecgHelper.GetTran(lines[0].SubtitleText[0], lines[0].IsSentence, lines[0].Index, "Ch");
            AliYunSpeechRecgHelper.ETRANS -= trans;
            // The file is saved after the translation has been applied, so it holds the replaced
            // text.
            Recorder.SaveSubtitleFile();
            Recorder.EndRecording();

            // One sentence per tone burst, indexed 0 and 1. Split giving two parts means the file
            // has no trailing newline. Times are hh:mm:ss:fff, and only the first line carries the
            // translation.
            Assert.Equal(2, lines.Count);
            Assert.Equal(new[] { 0, 1 }, new[] { lines[0].Index, lines[1].Index });
            string[] file = File.ReadAllText(Recorder.MicroCourseSubtitlePathFile).Split('\n');
            Assert.Equal(2, file.Length);
            Assert.Matches(@"^00:00:00:\d{3}\|00:00:01:\d{3}\|\(en\) 440 Hz 1\.\d s$", file[0]);
            Assert.Matches(@"^00:00:0[12]:\d{3}\|00:00:0[34]:\d{3}\|440 Hz 1\.\d s$", file[1]);
        }
    }
}
