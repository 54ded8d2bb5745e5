using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvdaVo;
using EvdaVo.Contrlers;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.MainFCtrls;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.MsgForms.Msgctrls;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Reaching into the WinForms pieces as a user's clicks do (a click is the control's OnClick).
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
                PropertyInfo property = t.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (property != null) return (T)property.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Runs answer on the UI thread once the modal loop of what show opens is running.
        /// </summary>
        public static void Answering(Action show, Func<bool> answer)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => { if (answer()) timer.Stop(); };
                timer.Start();
                show();
            }
        }

        /// <summary>
        /// EvdaVo's main window as Program.Main builds it once a teacher (phone 13900000123) has signed in at
        /// the server stand-in. Its constructor asks for the user's info, hands itself to CenterCtrl and then
        /// stops at CenterCtrl.Initial, whose page list holds the micro-course page's WPF host (no WPF under
        /// Mono, README "WPF"); the title bar and the dialogs over the window need no more than that.
        /// </summary>
        public static FrmMain MainWindow(BackendServerFixture fixture)
        {
            using (System.Net.WebClient web = new System.Net.WebClient())
            {
                string answer = web.UploadString(fixture.Server.Url + "/dalbedex/login/loginByPassword", "{\"phonenum\":\"13900000123\",\"password\":\"x\"}");
                ProjectConfig.Instance.LoginID = Newtonsoft.Json.Linq.JObject.Parse(answer)["data"]["loginid"].ToString();
                ProjectConfig.Instance.Token = web.ResponseHeaders["token"];
                ProjectConfig.Instance.LoginPhone = "13900000123";
            }
            try
            {
                new FrmMain();
            }
            catch (TypeLoadException)
            {
            }
            FrmMain main = CenterCtrl.Instance.FrmMain;
            IntPtr handle = main.Handle;
            return main;
        }
    }

    /// <summary>
    /// 011's title bar (UcTitle) over the main window: the tabs' marks, restore/maximize, minimize, closing to
    /// the tray and the exit prompt. The window itself cannot be shown under Mono (its Load needs the page
    /// list), so the title bar sits in a form of its own as in FrmMain (form, picture box, title bar), over
    /// the main window CenterCtrl holds.
    /// </summary>
    [Collection("Backend")]
    public class MainWindowTests : IDisposable
    {
        readonly FrmMain main;
        readonly Form host = new Form { Size = new Size(1000, 100) };
        readonly UcTitle title = new UcTitle();
        readonly bool toNotify = NormalConfig.Current.IsMinimizeToNotify;
        readonly bool exitBox = NormalConfig.Current.IsExitShowBox;

        public MainWindowTests(BackendServerFixture fixture)
        {
            main = Ui.MainWindow(fixture);
            PictureBox pic = new PictureBox { Dock = DockStyle.Top, Height = 64 };
            title.Dock = DockStyle.Fill;
            pic.Controls.Add(title);
            host.Controls.Add(pic);
            host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            NormalConfig.Current.IsMinimizeToNotify = toNotify;
            NormalConfig.Current.IsExitShowBox = exitBox;
            title.NotifyIcon.Visible = false;
            File.Delete(Path.Combine(Application.StartupPath, "Icon.txt"));
            host.Dispose();
        }

        [Fact]
        public void The_tabs_keep_their_mark_while_recording_and_the_record_tab_is_marked_on_request()
        {
            Label record = Ui.Get<Label>(title, "lblRecord"), course = Ui.Get<Label>(title, "lblClass");
            ViewBusinessModel before = CenterCtrl.Instance.CurBusiness;
            EvdaVo.Protocol.RecordCom.IsRecording = true;
            try
            {
                Ui.Click(course);
            }
            finally
            {
                EvdaVo.Protocol.RecordCom.IsRecording = false;
            }
            Assert.NotEqual(GLobalRecord.SelectColor, course.ForeColor);
            Assert.Equal(before, CenterCtrl.Instance.CurBusiness);

            record.ForeColor = GLobalRecord.NormalColor;
            title.LoadStyle(ViewBusinessModel.RecordMainView);
            Assert.Equal(GLobalRecord.SelectColor, record.ForeColor);
            Assert.Equal(GLobalRecord.NormalColor, course.ForeColor);
            Assert.Equal(GLobalRecord.SelectColor, Ui.Get<PictureBox>(title, "pictureBox1").BackColor);
        }

        [Fact]
        public void Hovering_the_avatar_opens_the_user_menu_under_it_and_it_closes_once_the_pointer_is_elsewhere()
        {
            Cursor.Position = new Point(host.Right + 300, host.Bottom + 300);
            Button avatar = Ui.Get<Button>(title, "LblUser");
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(avatar, new object[] { EventArgs.Empty });
            FrmUser menu = Ui.Get<FrmUser>(title, "UserForm");
            Assert.True(menu.Visible);
            Point under = title.PointToScreen(new Point(avatar.Left + avatar.Width / 2 - menu.Width / 2, avatar.Bottom));
            Assert.Equal(under, menu.Location);

            DateTime end = DateTime.Now.AddSeconds(3);
            while (menu.Visible && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.False(menu.Visible);
        }

        [Fact]
        public void The_restore_button_switches_the_main_window_between_normal_and_maximized()
        {
            main.FormState = FormStyle.Maximized;
            Button restore = Ui.Get<Button>(title, "LblRestore");
            Ui.Click(restore);
            Assert.Equal(FormStyle.Normal, main.FormState);
            Assert.Equal(new Size(1200, 750), main.Size);
            Ui.Click(restore);
            Assert.Equal(FormStyle.Maximized, main.FormState);
            Assert.Equal(Screen.GetWorkingArea(main).Size, main.Size);
        }

        [Fact]
        public void The_minimize_button_minimizes_the_window_and_keeps_the_main_windows_state()
        {
            Ui.Click(Ui.Get<Button>(title, "LblMin"));
            // (Xvfb has no window manager to iconify the window itself.)
            Assert.Equal(FormStyle.Minimized, main.FormState);
            Assert.Equal(host.ClientRectangle, GLobalMsg.ClientRect);
            main.FormState = FormStyle.Maximized;
        }

        [Fact]
        public void Closing_with_minimize_to_tray_hides_to_the_tray()
        {
            NormalConfig.Current.IsMinimizeToNotify = true;
            string marker = Path.Combine(Application.StartupPath, "Icon.txt");
            Ui.Click(Ui.Get<Button>(title, "LblClose"));
            Assert.True(title.NotifyIcon.Visible);
            Assert.True(ProjectVariables.IsNotify);
            Assert.True(File.Exists(marker));
            // A left click on the icon shows the main window again, whose Load needs the page list (WPF).
        }

        [Fact]
        public void Closing_with_the_exit_prompt_asks_first_and_carry_on_keeps_the_program()
        {
            NormalConfig.Current.IsMinimizeToNotify = false;
            NormalConfig.Current.IsExitShowBox = true;
            Ui.Click(Ui.Get<Button>(title, "LblClose"));
            MsgFormBase cover = MsgCtrl.Current.msgf;
            Assert.True(cover.Visible);
            UcExitAppliction prompt = Assert.IsType<UcExitAppliction>(Assert.Single(cover.msgCenter.Controls));

            Ui.Click(Ui.Get<Label>(prompt, "lblCancel"));
            Assert.Null(MsgCtrl.Current.msgf);
            Assert.True(cover.IsDisposed);
            Assert.True(prompt.IsDisposed);
            Assert.False(title.NotifyIcon.Visible);
        }
    }
}

namespace Tests
{
    /// <summary>
    /// 011's record start page (UcRecordMainView) as the main window starts it: its Start asks the server for the
    /// recording licence, which the stand-in always refuses, so choosing a recording shows the activation prompt.
    /// (The disk-space and microphone notices come after the licence check, so they are not reached.)
    /// </summary>
    [Collection("Backend")]
    public class RecordStartPageTests : IDisposable
    {
        readonly Form host = new Form { Size = new Size(1000, 700) };

        public RecordStartPageTests(BackendServerFixture fixture)
        {
            Ui.MainWindow(fixture);
        }

        public void Dispose()
        {
            host.Dispose();
        }

        [Fact]
        public void Choosing_a_recording_with_the_licence_refused_shows_the_activation_prompt_and_skip_keeps_it_refused()
        {
            var page = new EvdaVo.Cotrols.DealPage.UcRecordMainView { Dock = DockStyle.Fill };
            host.Controls.Add(page);
            host.Show();
            GLobalRecord.IsCanRecord = false;
            page.Start(null);
            Control ppt = Ui.Get<Control>(page, "CriPPT");
            // A click while the licence answer is still out asks again.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Foundation.RequestObj.IsCallBackRight != 1 && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                if (Foundation.RequestObj.IsCallBackRight == -1) Ui.Click(ppt);
            }
            Assert.False(GLobalRecord.IsCanRecord);
            Assert.False(GLobalRecord.IsOutTime);

            Ui.Click(ppt);
            MsgFormBase cover = Ui.Get<MsgFormBase>(PermissionsCtrl.Current, "FrmMsgFormBase");
            Assert.True(cover.Visible);
            UcActivate prompt = Assert.IsType<UcActivate>(Assert.Single(cover.msgCenter.Controls));
            Assert.Equal(MibeRa.CoreHelper.SoftwareHelper.DatabaseHelper.Instance.GetUILanguage("Program_Activate", NormalConfig.Current.UILanguage),
                Ui.Get<Label>(prompt, "lblInfo").Text);

            Ui.Click(Ui.Get<Label>(prompt, "lblSkip"));
            Assert.True(cover.IsDisposed);
            Assert.False(GLobalRecord.IsCanRecord);
            page.Stop();
        }
    }
}
