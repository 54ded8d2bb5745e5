using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvdaVo;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.LoginCtrls;
using EvdaVo.Cotrols.MainFCtrls;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using EvdaVo.MsgForms.subctrols;
using EvdaVo.Protocol;
using MibeRa.CoreHelper;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The options dialog as the title bar's settings button opens it over the main window (UcConfig in
    /// MsgCtrl's cover): its general page saves NormalConfig for the phone, its recording page RecordConfig.
    /// The general page shows the version of EvdaVo.exe in the program's folder (Application.StartupPath, here
    /// the test host's folder): the program is put there for the run.
    /// </summary>
    [Collection("Backend")]
    public class OptionsDialogTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "optest_" + Guid.NewGuid().ToString("N")) + "/";
        readonly string oldDatabase = ProjectDatabaseConfig.Instance.DatabasePath;
        readonly string program = Path.Combine(Application.StartupPath, "EvdaVo.exe");
        readonly bool placed;
        readonly FrmMain main;

        public OptionsDialogTests(BackendServerFixture fixture)
        {
            ProjectDatabaseConfig.Instance.DatabasePath = folder;
            main = Ui.MainWindow(fixture);
            if (!File.Exists(program))
            {
                File.Copy(typeof(FrmMain).Assembly.Location, program);
                placed = true;
            }
        }

        public void Dispose()
        {
            MsgCtrl.Current.msgf?.Close();
            MsgCtrl.Current.msgf = null;
            if (placed) File.Delete(program);
            File.Delete(RecordConfig.Current.ConfigPath);
            ProjectDatabaseConfig.Instance.DatabasePath = oldDatabase;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// Clicks the title bar's settings button; the options panel it opens.
        /// </summary>
        UcConfig OpenOptions()
        {
            Ui.Click(Ui.Get<Button>(main.FrmMainTitle, "LblOptions"));
            MsgFormBase cover = MsgCtrl.Current.msgf;
            Assert.True(cover.Visible);
            return Assert.IsType<UcConfig>(Assert.Single(cover.msgCenter.Controls));
        }

        static Label Tab(UcConfig options, string name)
        {
            return Ui.Get<Label>(Ui.Get<UcOptionsHead>(options, "UcConfigHead"), name);
        }

        [Fact]
        public void The_general_page_shows_the_programs_version_and_saves_the_boxes_for_the_phone()
        {
            NormalConfig.Current.IsExitShowBox = false;
            NormalConfig.Current.IsAutoUpdate = false;
            UcConfig options = OpenOptions();
            UcGeneralOptions general = Assert.Single(options.Controls.OfType<UcGeneralOptions>());
            string version = FileVersionInfo.GetVersionInfo(program).ProductVersion;
            Assert.EndsWith("V " + version, Ui.Get<Label>(general, "lblVersion").Text);

            Ui.Click(Ui.Get<CCheckBox>(general, "chkExitShowBox"));
            Ui.Click(Ui.Get<CCheckBox>(general, "chkAutoUpdate"));
            Ui.Click(Ui.Get<Button>(general, "btnSave"));
            Assert.Null(MsgCtrl.Current.msgf);

            NormalConfig.Current.IsExitShowBox = false;
            NormalConfig.Current.IsAutoUpdate = false;
            Assert.True(ConfigHelper.Instance.LoadNormalConfig("13900000123"));
            Assert.True(NormalConfig.Current.IsExitShowBox);
            Assert.True(NormalConfig.Current.IsAutoUpdate);
        }

        [Fact]
        public void The_tabs_show_one_page_at_a_time_and_the_panel_takes_its_height()
        {
            UcConfig options = OpenOptions();
            Ui.Click(Tab(options, "lblRecordOptions"));
            UcRecordOptions recording = Assert.Single(options.Controls.OfType<UcRecordOptions>());
            Assert.Empty(options.Controls.OfType<UcGeneralOptions>());
            Assert.Equal(recording.Height + 55, options.Height);

            Ui.Click(Tab(options, "lblGeneralOptions"));
            UcGeneralOptions general = Assert.Single(options.Controls.OfType<UcGeneralOptions>());
            Assert.Empty(options.Controls.OfType<UcRecordOptions>());
            Assert.Equal(general.Height + 55, options.Height);
        }

        [Fact]
        public void The_recording_page_saves_the_course_name_the_folder_and_an_added_mark_phrase()
        {
            UcConfig options = OpenOptions();
            Ui.Click(Tab(options, "lblRecordOptions"));
            UcRecordOptions recording = Assert.Single(options.Controls.OfType<UcRecordOptions>());

            // Add: the phrase box (FrmDotAdd) asks for the phrase.
            Ui.Answering(() => Ui.Click(Ui.Get<Button>(recording, "btnAdd")), () =>
            {
                FrmDotAdd box = Application.OpenForms.OfType<FrmDotAdd>().FirstOrDefault();
                if (box == null) return false;
                box.txtInput.Text = "重点";
                box.DialogResult = DialogResult.OK;
                return true;
            });
            Ui.Get<TextBox>(recording, "txtMicorLessonName").Text = "数学课";
            // Browse: the folder the folder dialog hands back.
            string work = Path.Combine(folder, "lessons");
            Ui.Get<Label>(recording, "tWorkPath").Text = work;
            Ui.Click(Ui.Get<Button>(recording, "btnSave"));

            Assert.Null(MsgCtrl.Current.msgf);
            Assert.True(Directory.Exists(work));
            RecordConfig.Current.Load();
            Assert.Equal(work, RecordConfig.Current.WkPath);
            Assert.Contains("重点", RecordConfig.Current.MarkList);
            Assert.Equal(new[] { "数学课" }, RecordConfig.Current.NormalNameStrs);
            Assert.Equal(new[] { 30 }, RecordConfig.Current.WknameRule);
        }

        [Fact]
        public void The_recording_page_refuses_an_empty_or_overlong_course_name()
        {
            File.Delete(RecordConfig.Current.ConfigPath);
            UcConfig options = OpenOptions();
            Ui.Click(Tab(options, "lblRecordOptions"));
            UcRecordOptions recording = Assert.Single(options.Controls.OfType<UcRecordOptions>());
            TextBox name = Ui.Get<TextBox>(recording, "txtMicorLessonName");
            Button save = Ui.Get<Button>(recording, "btnSave");

            name.Text = "";
            bool told = false;
            Ui.Answering(() => Ui.Click(save), () =>
            {
                Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (message == null) return false;
                told = true;
                message.Close();
                return true;
            });
            Assert.True(told);

            // The preview ("示例：" and the name) may hold 33 characters; past that the red hint shows.
            name.Text = new string('课', 30);
            Assert.False(Ui.Get<Label>(recording, "lblTag").Visible);
            name.Text = new string('课', 30) + "一";
            Ui.Click(save);
            Assert.True(Ui.Get<Label>(recording, "lblTag").Visible);

            Assert.NotNull(MsgCtrl.Current.msgf);
            Assert.False(File.Exists(RecordConfig.Current.ConfigPath));
        }

        /// <summary>
        /// A key pressed in the course-name box, as the box raises it to the rule's KeyDown handler (before the
        /// box's own action on the key).
        /// </summary>
        static void Press(TextBox box, Keys key, int at)
        {
            box.Select(at, 0);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void In_the_course_name_delete_before_a_placeholder_takes_it_whole_and_right_arrow_moves_past_plain_text()
        {
            // "ab[时间]cd", as the recording page builds the box from the stored rule.
            using (TextBox name = new TextBox())
            {
                var rules = new List<int> { (int)ENUMWKMC.TEXT, (int)ENUMWKMC.TIME0, (int)ENUMWKMC.TEXT };
                new LOOKNameRule(name, rules, new List<string> { "ab", "cd" });
                Assert.Equal("ab[时间]cd", name.Text);

                // Right arrow in "ab" leaves the placeholder further on alone, for the box to move one character.
                Press(name, Keys.Right, 0);
                Assert.Equal((0, 0), (name.SelectionStart, name.SelectionLength));

                // Delete just before the placeholder selects it whole for the key and drops its rule.
                Press(name, Keys.Delete, 2);
                Assert.Equal("[时间]", name.SelectedText);
                Assert.Empty(rules);
            }
        }
    }
}
