using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EvdaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.CoreHelper.HardwareHelper;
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
    /// Live captions as the recording toolbar (UcRecordHead) joins them: the microphone's audio from 011's VideoRecorder
    /// goes to ASRHelper (the Aliyun recognition stand-in), whose results reach the caption strip FrmSubtitle and the
    /// course's subtitle file. The Aliyun right (GLobalRecord.IsPermissionVoiceRecognition) comes from the licence
    /// server, whose stand-in always refuses: the test starts behind it. ASRHelper asks the backend (stand-in) for the
    /// subject's recognition key. The strip writes through the main window's Invoke; FrmMain cannot be built under
    /// Mono (its start-up loads WPF pages), so a bare form of its type stands for it.
    /// </summary>
    [Collection("Backend")]
    public class CaptionsTests : IDisposable
    {
        readonly Form host = new Form() { ClientSize = new Size(640, 480), ShowInTaskbar = false };
        readonly CPicEdite canvas = new CPicEdite() { Dock = DockStyle.Fill };
        readonly UcRecordSubView view = new UcRecordSubView();
        readonly UcRecordHead head;
        readonly FrmMain main = (FrmMain)FormatterServices.GetUninitializedObject(typeof(FrmMain));
        readonly string workSpace = Path.Combine(Path.GetTempPath(), "asrrec_" + Guid.NewGuid().ToString("N"));
        readonly string dbFolder = Path.Combine(Path.GetTempPath(), "asrrecdb_" + Guid.NewGuid().ToString("N")) + "/";
        readonly string phone = "139" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string oldDbPath = ProjectDatabaseConfig.Instance.DatabasePath;
        readonly string oldDir = GlobalMicroCourseVideo.MyDalbedexDir;
        readonly string hostFfmpeg = Path.Combine(Application.StartupPath, "ffmpeg.exe");
        readonly bool ownFfmpeg;

        public CaptionsTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = dbFolder;
            ProjectConfig.Instance.LoginID = "L11";
            ProjectConfig.Instance.LoginPhone = phone;
            UserInfoHelper.UserInfo = new DalvaRel.USGetUserInfo_Data { sysUserConfig = new List<DalvaRel.USSysUserConfig_sub> { new DalvaRel.USSysUserConfig_sub { km = "13" } } };
            GlobalMicroCourseVideo.MyDalbedexDir = workSpace;
            if (!File.Exists(hostFfmpeg))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg.exe"), hostFfmpeg);
                ownFfmpeg = true;
            }
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
            IntPtr mainHandle = main.Handle;
            CenterCtrl.Instance.FrmMain = main;
            GLobalRecord.IsPermissionVoiceRecognition = true;

            host.Controls.Add(canvas);
            RecordCtrl.Current.Intial(new Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl>() { { TypeILKRecorderCtrl.CPICEDITE, canvas } });
            host.Show();
            Application.DoEvents();
            GLobalRecord.Control = canvas;
            typeof(UcRecordSubView).GetField("PicEdite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, canvas);
            Call(view, "PicEdite_SizeChanged", null, null);

            // UcRecordSubView.Start's part of the join: the record type, the toolbar's set-up and its events.
            head = (UcRecordHead)typeof(UcRecordSubView).GetField("RecordHead", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            IntPtr headHandle = head.Handle;
            head.SetRecordType(SubViewModel_Record.DrawingPaletteRecording);
            head.Initialize();
            head.StartLukeHandler += Handler(view, "RecordHead_StartLukeHandler");
            head.EndLukeHandler += Handler(view, "RecordHead_EndLukeHandler");
            head.E_ShowWordLukeHandler += FrmSubtitle.Instance.E_ShowWordDalbedexHandler;
            // UcRecordHead.StartServer's (it names the WPF camera panel, so it does not run under Mono).
            typeof(UcRecordHead).GetProperty("VideoRecorderHelper", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(head, VideoRecorder.Instance);
            VideoRecorder.Instance.RecorderOperation.E_ReciveHandler += Receive;
        }

        Action<object> Receive => (Action<object>)Delegate.CreateDelegate(typeof(Action<object>), head, "Recorder_E_ReciveHandler");

        static EventHandler Handler(object target, string name) => (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), target, name);

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        static void PumpUntil(Func<bool> done, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            VideoRecorder.Instance.RecorderOperation.E_ReciveHandler -= Receive;
            head.StartLukeHandler -= Handler(view, "RecordHead_StartLukeHandler");
            head.EndLukeHandler -= Handler(view, "RecordHead_EndLukeHandler");
            head.E_ShowWordLukeHandler -= FrmSubtitle.Instance.E_ShowWordDalbedexHandler;
            GLobalRecord.IsPermissionVoiceRecognition = false;
            GLobalRecord.Control = null;
            RecordCom.IsRecording = false;
            FrmSubtitle.Instance.Visible = false;
            typeof(CenterCtrl).GetField("frmMain", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(CenterCtrl.Instance, null);
            ProjectConfig.Instance.mainf = null;
            main.Dispose();
            host.Dispose();
            view.Dispose();
            UserInfoHelper.UserInfo = null;
            GlobalMicroCourseVideo.MyDalbedexDir = oldDir;
            ProjectDatabaseConfig.Instance.DatabasePath = oldDbPath;
            if (ownFfmpeg) File.Delete(hostFfmpeg);
            foreach (var dir in new[] { workSpace, dbFolder, Path.Combine(Application.StartupPath, phone) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void Recognised_speech_shows_in_the_caption_strip_and_lands_in_the_courses_subtitle_file()
        {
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
                Call(head, "BtnRecording_Click", null, null); // the toolbar's start button
                // The microphone stand-in sounds 1.5 s of tone, then 0.5 s of quiet: one sentence.
                PumpUntil(() => { lock (sentences) return sentences.Count > 0; }, 20);
                // The end dialog's "save" (UcRecordHead.McCallBack on OK).
                ProjectConfig.Instance.ShowTime = "00:00:02";
                Call(head, "EndRecord", true);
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
    }
}
