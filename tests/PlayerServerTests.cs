using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlteVia;
using DalbedexCommon;
using EvdaVo;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.PlayPage;
using QuaroVia;
using RalviRex;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The player window (011 FDalbedexPlay) on a cloud course: its side views for the related courses
    /// (CDalbedexRelevantView) and the comments (CDalbedexCommentView1), filled from the server stand-in.
    /// </summary>
    [Collection("Backend")]
    public class PlayerServerTests : IDisposable
    {
        readonly BackendServerFixture fixture;
        readonly string phone = "139" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly FDalbedexPlay play;

        public PlayerServerTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
            var login = new TaskCompletionSource<LOLoginByPassword_OutParam>();
            QuaneRixAPI.loginByPassword(new LOLoginByPassword_InParam { phonenum = phone, password = "pw", usertype = "01", gjqh = "+86" },
                (result, error) => login.TrySetResult(result));
            Assert.True(login.Task.Wait(TimeSpan.FromSeconds(40)));
            ProjectConfig.Instance.LoginID = login.Task.Result.data.loginid;
            play = new FDalbedexPlay();
        }

        public void Dispose()
        {
            play.Dispose();
        }

        static string Save(string name, string km)
        {
            var saved = new TaskCompletionSource<VISaveWkxx_OutParam>();
            DalbedexVideoEditingAPI.saveWkxx(new VISaveWkxx_InParam { loginid = ProjectConfig.Instance.LoginID, wkmc = name, km = km, sfdzm = "0", gkfw = "01" },
                (result, error) => saved.TrySetResult(result));
            Assert.True(saved.Task.Wait(TimeSpan.FromSeconds(40)));
            return saved.Task.Result.data;
        }

        /// <summary>
        /// The course as the course list makes it from a server row, with the file names the player reads.
        /// </summary>
        static DalbedexModel Course(string id, string name)
        {
            return new DalbedexModel
            {
                isLocal = false,
                Data = new HOSearchMyWkxxListV2_Rows_sub { id = id, wkmc = name, sfdzm = "0", zsc = "61000", gkfwList = new List<HOGkfwList_sub>() },
                SQLData = new Dictionary<string, string> { ["spwj"] = "lk_" + id + ".mp4", ["zmwj"] = "", ["ypnrsfwk"] = "1", ["sfbhrw"] = "0" },
            };
        }

        static void PumpUntil(Func<bool> done, int seconds = 40)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        T Find<T>(string name) where T : Control => (T)play.Controls.Find(name, true).Single();

        [Fact]
        public void The_related_tab_lists_the_users_other_courses_of_the_same_subject()
        {
            string main = Save("Fractions", "13");
            Save("Decimals", "13");
            Save("Poems", "02");
            Save("Percentages", "13");
            play.Initial(Course(main, "Fractions"));

            DalbedexPlayCtrl.Current.SendMsgIn(EPlayShowData.RELEVANTLUKE, false);
            PumpUntil(() => Find<Label>("label1").Text == "Percentages");

            Assert.Equal("Decimals", Find<Label>("label2").Text);
            Assert.False(Find<Label>("label3").Visible);
            Assert.False(Find<Control>("cLukeRelatePic3").Visible);
        }

        [Fact]
        public void The_comment_view_shows_a_page_of_ten_comments_with_one_page_button_for_ten()
        {
            string main = Save("Geometry", "13");
            for (int n = 1; n <= 10; n++)
                fixture.Server.Backend.AddComment(main, "Viewer " + n, "Comment " + n, "2026-01-09 08:00:0" + (n % 10));
            // The player's side panel holds the view (FDalbedexPlay.Start(COMMENT) for a cloud course); the
            // player itself cannot be shown here (its subtitle overlay needs the layered-window calls).
            using (var window = new Form { Size = new System.Drawing.Size(400, 900) })
            using (var view = new CDalbedexCommentView1 { Dock = DockStyle.Fill })
            {
                window.Controls.Add(view);
                window.Show();
                view.Initial(Course(main, "Geometry"));
                Control Part(string name) => view.Controls.Find(name, true).Single();
                PumpUntil(() => Part("cDalbedexCommentItem10").Controls.Cast<Control>().Any(c => c.Text == "Comment 10"));

                Assert.All(Enumerable.Range(1, 10), n => Assert.True(Part("cDalbedexCommentItem" + n).Visible));
                Assert.True(Part("page1").Visible);
                Assert.False(Part("page2").Visible);
            }
        }
    }
}
