/*
 * Fills a fresh phone's record store with courses and drives DalbedexSyncCtrl.Instance over a
 * UcSyncList, plus a UcSyncPageConctrl pager in the second test. Initial(list, "", size) returns
 * how many courses qualify and shows the first page, newest first. Refresh(list, page, size) shows
 * another page. The class shares the "Store" collection with the record store tests because both
 * change the static LoginPhone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using JalraTro;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sync page's list (011 DalbedexSyncCtrl into UcSyncList) over the local record store: which courses it
    /// lists and how it pages them.
    /// </summary>
    [Collection("Store")]
    public class SyncPageTests : IDisposable
    {
        /// <summary>
        /// "137" plus eight hex characters gives each test its own store folder.
        /// </summary>
        readonly string phone = "137" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string oldPhone = ProjectConfig.Instance.LoginPhone;

        public SyncPageTests()
        {
            ProjectConfig.Instance.LoginPhone = phone;
        }

        public void Dispose()
        {
            ProjectConfig.Instance.LoginPhone = oldPhone;
            string dir = Path.Combine(Application.StartupPath, phone);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Course n gets id "202601010800" plus n in two digits, and cjsj seconds equal to n, so a
        /// higher n is a newer course. merging goes into sphczt, and only "0" courses are listed.
        /// </summary>
        static void Course(int n, string merging)
        {
            UpdateDatabaseHelper.InsertSQLData(new Dictionary<string, string>
            {
                [Sql_zd.id] = "202601010800" + n.ToString("00"), [Sql_zd.wkmc] = "Course " + n, [Sql_zd.cjsj] = "2026-01-01 08:00:" + n.ToString("00"),
                [Sql_zd.ml] = "", [Sql_zd.sphczt] = merging, [Sql_zd.wjdx] = "1024", [Sql_zd.zsc] = "330000",
            });
        }

        [Fact]
        public void Lists_the_merged_local_courses_three_a_page_and_steps_back_when_the_last_page_empties()
        {
            for (int n = 1; n <= 7; n++) Course(n, "0");
            Course(8, "1"); // still being merged: not listed
            using (UcSyncList list = new UcSyncList())
            {
                // Seven, not eight, because course 8 has sphczt "1". Newest first, page 1 is
                // courses 7, 6 and 5.
                Assert.Equal(7, DalbedexSyncCtrl.Instance.Initial(list, "", 3));
                Assert.Equal(new[] { "Course 7", "Course 6", "Course 5" }, list.SyncItems.Select(i => i.CurLukeModel.SQLData[Sql_zd.wkmc]));

                // Seven courses in pages of three split as 3, 3 and 1, so page 3 holds only course
                // 1.
                DalbedexSyncCtrl.Instance.Refresh(list, 3, 3);
                Assert.Equal(new[] { "Course 1" }, list.SyncItems.Select(i => i.CurLukeModel.SQLData[Sql_zd.wkmc]));

                // The last page's only course deleted: page 3 of 6 shows page 2.
                UpdateDatabaseHelper.DeleteSQLData("20260101080001");
                // Six courses now make two pages. Asking for page 3 falls back to page 2: courses
                // 4, 3 and 2.
                Assert.Equal(6, DalbedexSyncCtrl.Instance.Initial(list, "", 3));
                DalbedexSyncCtrl.Instance.Refresh(list, 3, 3);
                Assert.Equal(new[] { "Course 4", "Course 3", "Course 2" }, list.SyncItems.Select(i => i.CurLukeModel.SQLData[Sql_zd.wkmc]));
            }
        }

        [Fact]
        public void Past_eight_pages_the_pager_marks_the_asked_page_on_its_first_button()
        {
            for (int n = 1; n <= 30; n++) Course(n, "0");
            using (UcSyncList list = new UcSyncList())
            using (UcSyncPageConctrl pager = new UcSyncPageConctrl())
            {
                Assert.Equal(30, DalbedexSyncCtrl.Instance.Initial(list, "", 3));

                // As UcSyncView.RefreshItem keeps the page: page 10 of 10.
                pager.Initial(30, 3, 10);
                Assert.Equal("10", pager.Controls.OfType<CPageNum>().Single(b => b.IsSel).Text);
                Assert.Equal(new[] { "Course 3", "Course 2", "Course 1" }, list.SyncItems.Select(i => i.CurLukeModel.SQLData[Sql_zd.wkmc]));

                // Page 0 asked with courses there: page 1, and no button reads "0".
                pager.Initial(30, 3, 0);
                Assert.Equal("1", pager.Controls.OfType<CPageNum>().Single(b => b.IsSel).Text);
                Assert.DoesNotContain(pager.Controls.OfType<CPageNum>(), b => b.Text == "0");
            }
        }
    }
}
