using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvdaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Cotrols.DealPage;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.Protocol;
using EvvoZa.alivideo;
using JalraTro;
using MibeRa.CoreHelper.ApplictionHelper;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The recording toolbar (UcRecordHead) in its view (UcRecordSubView) over a whiteboard canvas, joined as
    /// UcRecordSubView.Start and UcRecordHead.StartServer join them (Start's drawing tools and StartServer's camera
    /// panel name WPF types, so neither runs under Mono). The toolbar and the caption strip reach the main window
    /// (activate, Invoke, dialogs' owner); FrmMain cannot be built under Mono (its start-up loads the WPF pages), so a
    /// bare form of its type stands for it.
    /// </summary>
    sealed class RecordingToolbar : IDisposable
    {
        public readonly Form Host = new Form() { ClientSize = new Size(640, 480), ShowInTaskbar = false };
        public readonly CPicEdite Canvas = new CPicEdite() { Dock = DockStyle.Fill };
        public readonly UcDrawingPalettePreview Strip;
        public readonly UcRecordSubView View = new UcRecordSubView();
        public readonly UcRecordHead Head;
        public readonly string WorkSpace = Path.Combine(Path.GetTempPath(), "headrec_" + Guid.NewGuid().ToString("N"));
        public readonly string Phone = "139" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly FrmMain main = (FrmMain)FormatterServices.GetUninitializedObject(typeof(FrmMain));
        readonly string oldDir = GlobalMicroCourseVideo.MyDalbedexDir;

        public RecordingToolbar(bool withStrip = false)
        {
            ProjectConfig.Instance.LoginID = "L11";
            ProjectConfig.Instance.LoginPhone = Phone;
            GlobalMicroCourseVideo.MyDalbedexDir = WorkSpace;
            RecordCtrl.recordModal.sourceModal.DirWorkspace = WorkSpace;
            Directory.CreateDirectory(WorkSpace);
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
            IntPtr mainHandle = main.Handle;
            CenterCtrl.Instance.FrmMain = main;

            Host.Controls.Add(Canvas);
            var panels = new Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl>() { { TypeILKRecorderCtrl.CPICEDITE, Canvas } };
            if (withStrip)
            {
                Strip = new UcDrawingPalettePreview() { Dock = DockStyle.Right };
                Host.Controls.Add(Strip);
                panels.Add(TypeILKRecorderCtrl.CPICPREVIEW, Strip);
            }
            RecordCtrl.Current.Intial(panels);
            Host.Show();
            Application.DoEvents();
            GLobalRecord.Control = Canvas;
            typeof(UcRecordSubView).GetField("PicEdite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(View, Canvas);
            Call(View, "PicEdite_SizeChanged", null, null);
            RecordCtrl.Current.E_GetCtrlImgHandler += ViewImage;
            Strip?.initial(ref RecordCtrl.recordModal.sourceModal);

            Head = (UcRecordHead)typeof(UcRecordSubView).GetField("RecordHead", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(View);
            IntPtr headHandle = Head.Handle;
            Head.SetRecordType(SubViewModel_Record.DrawingPaletteRecording);
            Head.SetStyle(SubViewModel_Record.DrawingPaletteRecording);
            Head.Initialize();
            Head.StartLukeHandler += Handler(View, "RecordHead_StartLukeHandler");
            Head.EndLukeHandler += Handler(View, "RecordHead_EndLukeHandler");
            Head.E_ShowWordLukeHandler += FrmSubtitle.Instance.E_ShowWordDalbedexHandler;
            typeof(UcRecordHead).GetProperty("VideoRecorderHelper", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Head, VideoRecorder.Instance);
            VideoRecorder.Instance.RecorderOperation.E_ReciveHandler += Receive;
        }

        Action<object> Receive => (Action<object>)Delegate.CreateDelegate(typeof(Action<object>), Head, "Recorder_E_ReciveHandler");

        Del_GetImg ViewImage => (Del_GetImg)Delegate.CreateDelegate(typeof(Del_GetImg), View, "Current_E_GetCtrlImgHandler");

        static EventHandler Handler(object target, string name) => (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), target, name);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        public static void PumpUntil(Func<bool> done, double seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Recording: the recorder opened (StartRecord shows the stop button) and not paused.</summary>
        public bool Recording => Field<PictureBox>(Head, "BtnStopRecording").Visible && Field<bool>(Head, "isStart");

        public void Dispose()
        {
            // The end dialog's "discard" (McCallBack on Abort) when a recording is still open.
            if (RecordCom.IsRecording) Call(Head, "EndRecord", false);
            MsgCtrl.Current.Close();
            Call(Head, "CloseFrmPause");
            VideoRecorder.Instance.RecorderOperation.E_ReciveHandler -= Receive;
            RecordCtrl.Current.E_GetCtrlImgHandler -= ViewImage;
            Head.StartLukeHandler -= Handler(View, "RecordHead_StartLukeHandler");
            Head.EndLukeHandler -= Handler(View, "RecordHead_EndLukeHandler");
            Head.E_ShowWordLukeHandler -= FrmSubtitle.Instance.E_ShowWordDalbedexHandler;
            Strip?.Stop();
            GLobalRecord.Control = null;
            InsertImg.DrawType = DrawPointerType.Other;
            FrmSubtitle.Instance.Visible = false;
            typeof(CenterCtrl).GetField("frmMain", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(CenterCtrl.Instance, null);
            ProjectConfig.Instance.mainf = null;
            main.Dispose();
            Host.Dispose();
            View.Dispose();
            GlobalMicroCourseVideo.MyDalbedexDir = oldDir;
            foreach (var dir in new[] { WorkSpace, Path.Combine(Application.StartupPath, Phone) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Live captions as the recording toolbar joins them: the microphone's audio from 011's VideoRecorder goes to
    /// ASRHelper (the Aliyun recognition stand-in), whose results reach the caption strip FrmSubtitle and the course's
    /// subtitle file. The Aliyun right (GLobalRecord.IsPermissionVoiceRecognition) comes from the licence server,
    /// whose stand-in always refuses: the test starts behind it. ASRHelper asks the backend (stand-in) for the
    /// subject's recognition key.
    /// </summary>
    [Collection("Backend")]
    public class CaptionsTests : IDisposable
    {
        readonly RecordingToolbar toolbar;
        readonly string dbFolder = Path.Combine(Path.GetTempPath(), "asrrecdb_" + Guid.NewGuid().ToString("N")) + "/";
        readonly string oldDbPath = ProjectDatabaseConfig.Instance.DatabasePath;
        readonly HostFfmpeg ffmpeg = new HostFfmpeg();
        readonly bool oldShowSubtitle = RecordCtrl.recordModal.drawModal.IsShowSubtitle;

        public CaptionsTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = dbFolder;
            // What sign-in leaves: the user's subject, whose recognition key ASRHelper looks up.
            UserInfoHelper.UserInfo = new DalvaRel.USGetUserInfo_Data { sysUserConfig = new List<DalvaRel.USSysUserConfig_sub> { new DalvaRel.USSysUserConfig_sub { km = "13" } } };
            GLobalRecord.IsPermissionVoiceRecognition = true;
            toolbar = new RecordingToolbar();
        }

        public void Dispose()
        {
            toolbar.Dispose();
            RecordCtrl.recordModal.drawModal.IsShowSubtitle = oldShowSubtitle;
            GLobalRecord.IsPermissionVoiceRecognition = false;
            UserInfoHelper.UserInfo = null;
            ProjectDatabaseConfig.Instance.DatabasePath = oldDbPath;
            ffmpeg.Dispose();
            if (Directory.Exists(dbFolder)) Directory.Delete(dbFolder, true);
        }

        [Fact]
        public void Recognised_speech_shows_in_the_caption_strip_and_lands_in_the_courses_subtitle_file()
        {
            UcRecordHead head = toolbar.Head;
            // What the strip shows when each finished sentence has gone through it.
            var sentences = new List<(string Text, string Shown, bool Visible)>();
            EventHandler seen = (sender, e) =>
            {
                var model = (SubtitleModel)sender;
                if (model.IsSentence)
                    lock (sentences) sentences.Add((model.SubtitleText[0], FrmSubtitle.Instance.LblSubtitle.Text, FrmSubtitle.Instance.Visible && FrmSubtitle.Instance.LblSubtitle.Visible));
            };
            head.E_ShowWordLukeHandler += seen;
            try
            {
                RecordingToolbar.Call(head, "BtnRecording_Click", null, null); // the toolbar's start button
                // The microphone stand-in sounds 1.5 s of tone, then 0.5 s of quiet: one sentence.
                RecordingToolbar.PumpUntil(() => { lock (sentences) return sentences.Count > 0; }, 20);
                // The end dialog's "save" (UcRecordHead.McCallBack on OK).
                ProjectConfig.Instance.ShowTime = "00:00:02";
                RecordingToolbar.Call(head, "EndRecord", true);
            }
            finally
            {
                head.E_ShowWordLukeHandler -= seen;
            }

            Assert.NotEmpty(sentences);
            (string text, string shown, bool visible) = sentences[0];
            Assert.Matches(@"^440 Hz \d\.\d s$", text);
            Assert.Equal(text, shown);
            Assert.True(visible);
            Assert.False(FrmSubtitle.Instance.Visible); // put away when the recording ends

            string file = VideoRecorder.Instance.RecorderOperation.MicroCourseSubtitlePathFile.Replace('\\', '/');
            Assert.Matches(@"^00:00:0\d:\d{3}\|00:00:0\d:\d{3}\|" + Regex.Escape(text) + "(\n|$)", File.ReadAllText(file));
            Dictionary<string, string> course = Assert.Single(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, ""));
            Assert.Equal(Path.GetFileName(file), course[Sql_zd.zmwj]);
        }
    
        [Fact]
        public void A_caption_stays_three_seconds_after_the_last_one_and_is_then_cleared()
        {
            // The strip as UcRecordSubView shows it when a recording starts; the recogniser's results come on its own thread.
            FrmSubtitle strip = FrmSubtitle.Instance;
            strip.Intial(new Point(0, 480));
            strip.ClearStr();
            strip.Show();
            Action<string> result = text =>
            {
                Task handled = Task.Run(() => strip.E_ShowWordDalbedexHandler(new SubtitleModel { SubtitleText = new List<string> { text } }, null));
                RecordingToolbar.PumpUntil(() => handled.IsCompleted, 5);
            };

            result("one");
            RecordingToolbar.PumpUntil(() => false, 2);
            result("two");
            RecordingToolbar.PumpUntil(() => false, 1.5);
            Assert.Equal("two", strip.LblSubtitle.Text); // 3.5 s after "one", 1.5 s after "two"
            RecordingToolbar.PumpUntil(() => strip.LblSubtitle.Text == "", 3);
            Assert.Equal("", strip.LblSubtitle.Text);
        }

        [Fact]
        public void With_the_caption_switch_off_nothing_is_recognised_and_the_course_has_no_subtitle_file()
        {
            UcRecordHead head = toolbar.Head;
            RecordingToolbar.Call(UcRecordHead.CdsSubtitle, "CDoubleSel_MouseUp", null, null); // the toolbar's caption switch
            Assert.False(RecordCtrl.recordModal.drawModal.IsShowSubtitle);
            int results = 0;
            EventHandler seen = (sender, e) => Interlocked.Increment(ref results);
            head.E_ShowWordLukeHandler += seen;
            try
            {
                RecordingToolbar.Call(head, "BtnRecording_Click", null, null);
                RecordingToolbar.PumpUntil(() => toolbar.Recording, 10);
                Assert.False(FrmSubtitle.Instance.Visible);
                RecordingToolbar.PumpUntil(() => false, 2.5); // long enough for a sentence
                ProjectConfig.Instance.ShowTime = "00:00:02";
                RecordingToolbar.Call(head, "EndRecord", true);
            }
            finally
            {
                head.E_ShowWordLukeHandler -= seen;
            }

            Assert.Equal(0, results);
            Assert.False(File.Exists(VideoRecorder.Instance.RecorderOperation.MicroCourseSubtitlePathFile.Replace('\\', '/')));
            Dictionary<string, string> course = Assert.Single(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, ""));
            Assert.Equal("0", course[Sql_zd.sfyzm]);
        }

        [Fact]
        public void A_start_that_cannot_open_the_course_leaves_the_start_button_and_caption_switch_usable()
        {
            UcRecordHead head = toolbar.Head;
            Func<bool> clickable = () => RecordingToolbar.Field<bool>(head, "isCanClickSt");
            // PowerPoint mode before a show has given its slide window.
            IntPtr oldSlide = GLobalRecord.PowerPointSlideHandle;
            GLobalRecord.PowerPointSlideHandle = IntPtr.Zero;
            head.SetRecordType(SubViewModel_Record.PowerPointRecording);
            RecordingToolbar.Call(head, "BtnRecording_Click", null, null);
            head.SetRecordType(SubViewModel_Record.DrawingPaletteRecording);
            GLobalRecord.PowerPointSlideHandle = oldSlide;
            Assert.True(clickable());
            Assert.False(RecordCom.IsRecording);
            Assert.True(UcRecordHead.CdsSubtitle.Enabled);

            // The course folder is a file: the recorder cannot open its files (StartRecord's attempt runs posted).
            string file = Path.Combine(toolbar.WorkSpace, "courses");
            File.WriteAllText(file, "");
            GlobalMicroCourseVideo.MyDalbedexDir = file;
            RecordingToolbar.Call(head, "BtnRecording_Click", null, null);
            RecordingToolbar.PumpUntil(clickable, 5);
            Assert.True(clickable());
            Assert.False(RecordCom.IsRecording);
            Assert.False(RecordingToolbar.Field<bool>(head, "isStart"));
            Assert.True(UcRecordHead.CdsSubtitle.Enabled);

            // With the folder usable again the next click records.
            GlobalMicroCourseVideo.MyDalbedexDir = toolbar.WorkSpace;
            RecordingToolbar.Call(head, "BtnRecording_Click", null, null);
            RecordingToolbar.PumpUntil(() => toolbar.Recording, 10);
            Assert.True(toolbar.Recording);
        }
}
}
