using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlteVia;
using DalbedexCommon;
using EvdaVo.Cotrols.PlayPage;
using QuaroVia;
using RalviRex;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The player's side views on a cloud course (011 FDalbedexPlay's CDalbedexRelevantView and
    /// CDalbedexCommentView1), filled from the server stand-in.
    /// </summary>
    [Collection("Backend")]
    public class PlayerServerTests
    {
        readonly BackendServerFixture fixture;
        readonly string phone = "139" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public PlayerServerTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
            var login = new TaskCompletionSource<LOLoginByPassword_OutParam>();
            QuaneRixAPI.loginByPassword(new LOLoginByPassword_InParam { phonenum = phone, password = "pw", usertype = "01", gjqh = "+86" },
                (result, error) => login.TrySetResult(result));
            Assert.True(login.Task.Wait(TimeSpan.FromSeconds(40)));
            ProjectConfig.Instance.LoginID = login.Task.Result.data.loginid;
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
        /// A cloud course as the course list makes it from a server row.
        /// </summary>
        static DalbedexModel Course(string id, string name)
        {
            return new DalbedexModel { isLocal = false, Data = new HOSearchMyWkxxListV2_Rows_sub { id = id, wkmc = name } };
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

        static T Part<T>(Control view, string name) where T : Control => (T)view.Controls.Find(name, true).Single();

        // The views fill themselves on the reply's thread, as FDalbedexPlay.Start(RELEVANTLUKE / COMMENT) makes
        // them for a cloud course. They stand alone here: with no window, a control's Visible is its own, and no
        // window handle is made (PlayerTests shows the player window itself).

        [Fact]
        public void The_related_view_lists_the_users_other_courses_of_the_same_subject()
        {
            string main = Save("Fractions", "13");
            Save("Decimals", "13");
            Save("Poems", "02");
            Save("Percentages", "13");
            using (var view = new CDalbedexRelevantView())
            {
                Label[] labels = Enumerable.Range(1, 3).Select(n => Part<Label>(view, "label" + n)).ToArray();
                Control third = Part<Control>(view, "cLukeRelatePic3");
                view.Initial(Course(main, "Fractions"));
                PumpUntil(() => !third.Visible);
                Thread.Sleep(500); // the reply's thread hides the slots after it

                Assert.Equal(new[] { "Percentages", "Decimals" }, new[] { labels[0].Text, labels[1].Text });
                Assert.True(labels[1].Visible);
                Assert.False(labels[2].Visible);
            }
        }

        [Fact]
        public void The_comment_view_shows_a_page_of_ten_comments_with_one_page_button_for_ten()
        {
            string main = Save("Geometry", "13");
            for (int n = 1; n <= 10; n++)
                fixture.Server.Backend.AddComment(main, "Viewer " + n, "Comment " + n, "2026-01-09 08:00:0" + (n % 10));
            using (var view = new CDalbedexCommentView1())
            {
                Control[] items = Enumerable.Range(1, 10).Select(n => Part<Control>(view, "cDalbedexCommentItem" + n)).ToArray();
                Button page1 = Part<Button>(view, "page1"), page2 = Part<Button>(view, "page2"), pageup = Part<Button>(view, "pageup");
                pageup.Enabled = true;
                view.Initial(Course(main, "Geometry"));
                // The pager's arrows are turned off last, once the pages are counted.
                PumpUntil(() => !pageup.Enabled);
                Thread.Sleep(500); // the reply's thread lays the buttons out after it

                Assert.All(items, item => Assert.True(item.Visible));
                Assert.Equal("Comment 10", items[9].Controls.Cast<Control>().Single(c => c.Text.StartsWith("Comment ")).Text);
                Assert.True(page1.Visible);
                Assert.False(page2.Visible);
            }
        }
    }
}
