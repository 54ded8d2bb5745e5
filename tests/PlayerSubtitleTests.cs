/*
 * Checks how the subtitle panel of a local course turns a subtitle file into an array of lines and
 * a map from whole seconds to line index. The test writes the file under a temporary root, points
 * a course model and the shared login phone at it, then reads the panel's fields. Dispose puts the
 * phone back and removes the root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DalbedexCommon;
using EvdaVo.Cotrols.PlayPage;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The player's subtitle panel (011 CDalbedexSubtitleView): which line shows at which second of the video,
    /// read from a local course's subtitle file as EvreDor's SubtitleHelper writes it.
    /// </summary>
    [Collection("Store")]
    public class PlayerSubtitleTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "zm_" + Guid.NewGuid().ToString("N"));
        readonly string oldPhone = ProjectConfig.Instance.LoginPhone;

        public void Dispose()
        {
            ProjectConfig.Instance.LoginPhone = oldPhone;
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        [Fact]
        public void Each_whole_second_from_a_lines_start_to_its_end_shows_that_line()
        {
            ProjectConfig.Instance.LoginPhone = "13500000001";
            string folder = Path.Combine(root, "13500000001", "course1");
            Directory.CreateDirectory(folder);
            // Two well-formed lines and one with no time fields; the count of two items shows the
            // last one is skipped.
            File.WriteAllText(Path.Combine(folder, "course1.txt"),
                "00:00:01:000|00:00:03:500|Fractions<p>part one\r\n00:00:04:200|00:01:05:000|Adding them\r\nnot a line\r\n", Encoding.UTF8);
            DalbedexModel course = new DalbedexModel
            {
                isLocal = true, MicroCourseInitialPath = root,
                SQLData = new Dictionary<string, string> { ["zmwj"] = "course1.txt", ["ml"] = "course1" },
            };
            using (CDalbedexSubtitleView view = new CDalbedexSubtitleView())
            {
                view.Initial(course);
                Assert.Equal(2, view.zmitem.Length);
                Assert.False(view.dictzm.ContainsKey(0));
                // The first line runs 1.000–3.500 s, so seconds 1–3 give index "0"; the second
                // runs 4.200–65.000 s, so seconds 4–65 give "1". A start counts from its whole
                // second and the end second is included.
                Assert.Equal(new[] { "0", "0", "0", "1", "1" }, new[] { view.dictzm[1], view.dictzm[2], view.dictzm[3], view.dictzm[4], view.dictzm[65] });
                Assert.False(view.dictzm.ContainsKey(66));
            }
        }
    }
}
