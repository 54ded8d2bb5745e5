/*
 * Exercises the lesson lists' message boxes and the data the dialogs rest on, with the database
 * redirected to a fresh temporary folder and restored in Dispose. The box tests show each box
 * through Answer, which clicks a named label once the modal loop is running, or leaves the box to
 * close itself and times it. The config and language-box tests change process-wide state (the
 * login id, RecordConfig.Current and ProjectConfig's show style), and the language-box test
 * restores what it changed in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using EvreDor;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The lesson lists' message boxes (MsgBox, MsgBox2, MsgBox3, MsgBox4) and what the options dialog, the user
    /// menu and the lesson lists rest on: the teaching-language list and the toolbar's language box (CCommbinSel),
    /// the recording config's listeners across a reload, the seeded UI texts.
    /// </summary>
    /// <remarks>In the Backend collection: the recording config and the login id are process-wide, and the
    /// server tests read them too.</remarks>
    [Collection("Backend")]
    public class DialogsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dlgtest_" + Guid.NewGuid().ToString("N")) + "/";
        private readonly string oldPath = ProjectDatabaseConfig.Instance.DatabasePath;

        public DialogsTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = folder;
        }

        public void Dispose()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = oldPath;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void TeachingLanguagesNameMandarinEnglishAndEachDialectOnce()
        {
            // Called twice: the counts below show that the second call adds no duplicate dialects.
            LanguageData.GetData();
            LanguageData.GetData();
            Assert.Equal("中文(普通话)", LanguageData.LanNames["Ch"]);
            Assert.Equal("English", LanguageData.LanNames["En"]);
            Assert.Equal(13, LanguageData.Lans.Count);
            // Mandarin and English have names under Ch and En but are not among the dialect
            // entries.
            Assert.DoesNotContain(LanguageData.Lans, d => d.Code == "zh" || d.Code == "en");
            Assert.Equal("四川方言", LanguageData.LanNames["sc"]);
        }

        [Fact]
        public void RecordConfigReloadKeepsThePathAndLanguageListeners()
        {
            ProjectConfig.Instance.LoginID = "dlgtest";
            object path = null, language = null;
            // Listeners are attached before Load replaces the instance; the assertions show they
            // still fire on the reloaded one.
            RecordConfig.Current.E_WkPathChHandler += (s, e) => path = s;
            RecordConfig.Current.E_lanChHandler += (s, e) => language = s;
            RecordConfig.Current.Save();
            // The options page reloads the file when it opens and on Cancel; that replaces the instance.
            RecordConfig.Current.Load();
            RecordConfig.Current.WkPath = folder;
            RecordConfig.Current.Language = "En";
            Assert.Equal(folder, path);
            Assert.Equal("En", language);
            File.Delete(RecordConfig.Current.ConfigPath);
        }

        [Fact]
        public void DialogTextsAreSeededInChineseAndEnglish()
        {
            var db = DatabaseHelper.Instance;
            foreach (string key in new[] { "FrmUser_UserInfo", "FrmUser_ChangePassword", "FrmUser_Logout", "UcGeneralOptions_ExitShowBox",
                "UcGeneralOptions_CheckUpdate", "UcGeneralOptions_Save", "FrmDotAdd_Title", "FrmDotInfo_Info", "FrmDotEdit_Tag",
                "MsgBox_Cancel", "FrmNetwork_Disconnection" })
            {
                // Every listed key must have non-empty text in both languages; the key names the
                // one that fails.
                Assert.False(string.IsNullOrEmpty(db.GetUILanguage(key, "zh")), key);
                Assert.False(string.IsNullOrEmpty(db.GetUILanguage(key, "en")), key);
            }
            Assert.Equal("退出登录", db.GetUILanguage("FrmUser_Logout", "zh"));
        }

        /// <summary>
        /// Shows the box modally as its callers do, clicking the label named button (if any) once it is up.
        /// </summary>
        static DialogResult Answer(MsgBox box, string button)
        {
            if (button != null)
            {
                // Shown is raised as the modal loop starts; BeginInvoke queues the click on that
                // loop, so it runs once the box is up.
                box.Shown += (s, e) => box.BeginInvoke(new Action(() => Ui.Click(Ui.Get<Label>(box, button))));
            }
            // Disposed once ShowDialog returns, since a form shown modally is only hidden when it
            // closes.
            using (box)
            {
                return box.ShowDialog();
            }
        }

        [Fact]
        public void TheQuestionBoxAnswersOkOrCancelByItsButtons()
        {
            Assert.Equal(DialogResult.OK, Answer(new MsgBox("File_Delete_Content_Locality", "File_Delete"), "lblOK"));
            Assert.Equal(DialogResult.Cancel, Answer(new MsgBox("File_Delete_Content_Locality", "File_Delete"), "lblCancel"));
        }

        [Fact]
        public void TheNoticeBoxOffersOkOnlyAndThePassingNoticeClosesByItself()
        {
            using (MsgBox2 notice = new MsgBox2("MicroCourse_Delete_Content_Sync", "MicroCourse_Delete"))
            {
                // The OK label is a child of the notice, and the Cancel label is not.
                Assert.Contains(Ui.Get<Label>(notice, "lblOK"), notice.Controls.Cast<Control>());
                Assert.DoesNotContain(Ui.Get<Label>(notice, "lblCancel"), notice.Controls.Cast<Control>());
            }
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // No button is clicked, so ShowDialog returns only when the box closes itself; the
            // range allows from 2.9 s up to 10 s.
            Answer(new MsgBox3("MicroCourse_Sync_Content", "MicroCourse_Sync"), null);
            Assert.InRange(clock.ElapsedMilliseconds, 2900, 10000);
        }

        [Fact]
        public void TwoMergingNoticesShownHalfASecondApartBothCloseByThemselves()
        {
            MsgBox4 first = new MsgBox4(), second = null;
            try
            {
                // Shown modelessly, so the test pumps messages itself with DoEvents for the boxes
                // to act.
                first.Show();
                var clock = System.Diagnostics.Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < 500)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // Made 0.5 s after the first; the wait that follows allows up to 6 s in all,
                // enough for each box's 3 s.
                second = new MsgBox4();
                second.Show();
                // Each closes 3 s after it was made.
                while (!(first.IsDisposed && second.IsDisposed) && clock.ElapsedMilliseconds < 6000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(first.IsDisposed);
                Assert.True(second.IsDisposed);
            }
            finally
            {
                // Disposing again is harmless after the boxes close themselves, and it also covers
                // a wait that ran out.
                first.Dispose();
                second?.Dispose();
            }
        }

        [Fact]
        public void TheTeachingLanguageBoxShowsEnglishWhenTheStyleTurnsFromTwoLanguagesToOne()
        {
            // Both values are process-wide and are restored in finally.
            E_LANSHOWSTYLE oldStyle = ProjectConfig.Instance.LanShowStyle;
            string oldLanguage = RecordConfig.Current.language;
            try
            {
                using (var box = new CCommbinSel())
                {
                    ProjectConfig.Instance.LanShowStyle = E_LANSHOWSTYLE.DOUBLE_LAN;
                    box.CheckedbyStr("En");
                    // In two-language style the label shows the language paired with Chinese.
                    Assert.Equal("English-中文", box.LblLanguage.Text);
                    ProjectConfig.Instance.LanShowStyle = E_LANSHOWSTYLE.SINGLE_LAN;
                    // Checking En again after the style change refreshes the label to the single
                    // name.
                    box.CheckedbyStr("En");
                    Assert.Equal("En", box.SimpleText);
                    Assert.Equal("English", box.LblLanguage.Text);
                }
            }
            finally
            {
                ProjectConfig.Instance.LanShowStyle = oldStyle;
                RecordConfig.Current.language = oldLanguage; // the box's constructor sets "Ch"
            }
        }
    }
}
