using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlteVia;
using AxWMPLib;
using DalbedexCommon;
using EvdaVo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.PlayPage;
using EvvoZa;
using JalraTro;
using QuaroVia;
using RalviRex;
using SytaRo;
using WMPLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The player window (011 FDalbedexPlay) on a local course from the store, opened as the course list opens
    /// it: play, pause and seek through the WMP stand-in, with the subtitle line of the seeked second shown.
    /// </summary>
    [Collection("Store")]
    public class PlayerTests : IDisposable
    {
        readonly string phone = "136" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string oldPhone = ProjectConfig.Instance.LoginPhone;
        readonly string root = Path.Combine(Path.GetTempPath(), "play_" + Guid.NewGuid().ToString("N"));

        public PlayerTests()
        {
            ProjectConfig.Instance.LoginPhone = phone;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<FDalbedexPlay>().ToList()) form.Dispose();
            ProjectConfig.Instance.LoginPhone = oldPhone;
            string store = Path.Combine(Application.StartupPath, phone);
            if (Directory.Exists(store)) Directory.Delete(store, true);
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        static void Pump(int milliseconds, Func<bool> done = null)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void Click(Control control, int x) =>
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 4, 0) });

        // A mouse click on a button (its OnClick; PerformClick also asks CanSelect, the whole parent chain's state).
        static void Press(Button button) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });

        static T Part<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

        [Fact]
        public void A_local_course_plays_pauses_and_seeks_showing_the_subtitle_line_of_the_seeked_second()
        {
            // A local course of two minutes as the recorder leaves it: the video and the subtitle file
            // (EvreDor's SubtitleHelper: "hh:mm:ss:fff|hh:mm:ss:fff|text" lines) in its folder, its row in the store.
            string folder = Path.Combine(root, phone, "course1");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "course1.mp4"), new byte[16]);
            File.WriteAllText(Path.Combine(folder, "course1.txt"),
                "00:00:00:500|00:00:04:000|Fractions\n00:01:00:000|00:01:30:000|Adding them", new UTF8Encoding(false));
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = "20260110080001", [Sql_zd.wkmc] = "Fractions", [Sql_zd.cjsj] = "2026-01-10 08:00:01",
                [Sql_zd.IniDir] = root, [Sql_zd.ml] = "course1", [Sql_zd.spwj] = "course1.mp4", [Sql_zd.zmwj] = "course1.txt",
                [Sql_zd.sfyzm] = "1", [Sql_zd.sphczt] = "0", [Sql_zd.zsc] = "120000", [Sql_zd.lzms] = "01",
            });
            MicroCourseCtrl.Instance.LoadLocal("");
            DalbedexModel course = MicroCourseCtrl.Instance.DataLocal.Single(m => m.id == "20260110080001");

            // The course list opens it as MicroCourseCtrl.BroadShow (and MicroCourseListCtrl.PlayVideo) do. The window
            // is maximized: Windows lays it out at the working area's size before its Load, Mono's X11 driver leaves
            // that to a window manager, after the Load; so the test gives it those bounds itself.
            course.SQLData["sfbhrw"] = "0";
            using (var player = new FDalbedexPlay())
            {
                player.Initial(course);
                player.Bounds = Screen.GetWorkingArea(player);
                player.Show();

                var view = Part<CDalbedexPlayView1>(player, "cDalbedexPlayView1");
                var media = Part<AxWindowsMediaPlayer>(view, "MediaPlayer1");
                var subtitles = Part<CDalbedexSubtitleView>(player, "CDalbedexSubtitleView");
                Assert.Equal(Path.Combine(folder, "course1.mp4"), media.URL);
                Assert.Equal(WMPPlayState.wmppsPlaying, media.playState);
                Assert.Equal(2, subtitles.zmitem.Length);

                // The player's clock ticks each second: the bar follows the position, the line of that second shows.
                Pump(10000, () => view.playsubtitletemp == "Fractions");
                Assert.Equal("Fractions", view.playsubtitletemp);

                // Pause, then play on.
                Press(Part<Button>(view, "tSBtn_play"));
                Assert.True(media.playState == WMPPlayState.wmppsPaused, "still playing; the view's flag: " + view.is_playinig);
                double paused = media.Ctlcontrols.currentPosition;
                Pump(300);
                Assert.Equal(paused, media.Ctlcontrols.currentPosition);
                Press(Part<Button>(view, "tSBtn_play"));
                Assert.Equal(WMPPlayState.wmppsPlaying, media.playState);

                // Seek: a click on the bar's track goes to the second under it (rounded up), a click on its played
                // part goes back; the subtitle line of that second shows at the next tick.
                Control track = Part<Control>(view, "panel22"), played = Part<Control>(view, "panel23");
                Click(track, (track.Width - 10) / 2);
                Assert.InRange(media.Ctlcontrols.currentPosition, 60, 61.5);
                Pump(10000, () => view.playsubtitletemp == "Adding them");
                Assert.Equal("Adding them", view.playsubtitletemp);
                Assert.Equal(Color.White, Part<Control>(subtitles, "zm2").ForeColor);
                Assert.NotEqual(Color.White, Part<Control>(subtitles, "zm1").ForeColor);

                Click(played, 0);
                Assert.InRange(media.Ctlcontrols.currentPosition, 0, 0.5);
                Pump(10000, () => view.playsubtitletemp == "Fractions");
                Assert.Equal("Fractions", view.playsubtitletemp);
                Assert.Equal(Color.White, Part<Control>(subtitles, "zm1").ForeColor);

                // The header's close closes the window and its subtitle overlay.
                Part<Button>(player, "lCls").PerformClick();
                Assert.True(player.IsDisposed);
                Assert.True(view.playSubtitle.IsDisposed);
            }
        }

        [Fact]
        public void The_subtitle_tab_of_a_cloud_course_without_a_subtitle_file_shows_the_no_subtitle_notice()
        {
            using (var player = new FDalbedexPlay())
            {
                // A cloud course holds only the server's row (Data), as MicroCourseCtrl builds it from the list reply.
                typeof(FDalbedexPlay).GetField("model", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(player, new DalbedexModel
                {
                    isLocal = false,
                    Data = new HOSearchMyWkxxListV2_Rows_sub { id = "1", wkmc = "Fractions", sfdzm = "1", rwyy = "", zmwjid = "" }
                });
                player.Start(0, false);
                Assert.IsType<UcVideoFrameSubtitleWarning>(
                    typeof(FDalbedexPlay).GetField("cLukePalyItemBaseView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player));
            }
        }
    }
}
