/*
 * Four test classes run the recording features against real controls. The page-strip tests
 * register a canvas and its page preview with the shared RecordCtrl, route thumbnail requests
 * through a recording view bound to that canvas, and drive the preview's private handlers by
 * reflection. The whiteboard test records the drawn canvas with VideoRecorder, saves the course
 * through the end dialog and reads the first video frame back with ffmpeg. The last two send
 * smart-pen actions to a PowerPoint show and check the screen area recorded under the main window.
 * RecordCtrl, InsertImg.DrawType and GLobalRecord are static, so each class resets what it sets in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealPage;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Protocol;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using System.Diagnostics;
using System.Threading;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.Global;
using EvdaVo.MsgForms.Msgctrls;
using EvdaVo.Contrlers;
using EvdaVo;
using EvvoZa.alivideo;
using JalraTro;
using SytaRo;
using System.IO.Compression;
using EvdaVo.Core.Interface;
using EvdaVo.CoreHelper;
using VeldaVo.SmartPenHelper;
using ZalroLio.Office;
using ZalroLio.Office.Factory;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
    /// <summary>
    /// This shares the "Recording view" collection with CanvasTests, so xUnit runs them one after
    /// another and they never change RecordCtrl's shared state at the same time.
    /// </summary>
    [Collection("Recording view")]
    public class RecordingViewTests : IDisposable
    {
        readonly ITestOutputHelper output;
        readonly Form host = new Form() { ClientSize = new Size(1000, 700), ShowInTaskbar = false };
        readonly CPicEdite canvas = new CPicEdite() { Dock = DockStyle.Fill };
        readonly UcDrawingPalettePreview preview = new UcDrawingPalettePreview() { Dock = DockStyle.Right };
        /// <summary>
        /// The view is never added to the host; it only supplies the thumbnail handler and its
        /// PicEdite field.
        /// </summary>
        readonly UcRecordSubView view = new UcRecordSubView();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty workspace
        /// folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "board" + Guid.NewGuid().ToString("N"));

        public RecordingViewTests(ITestOutputHelper output)
        {
            this.output = output;
            Directory.CreateDirectory(dir);
            RecordCtrl.recordModal.sourceModal.DirWorkspace = dir;
            host.Controls.Add(canvas);
            host.Controls.Add(preview);
            RecordCtrl.Current.Intial(new Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl>()
            {
                { TypeILKRecorderCtrl.CPICEDITE, canvas },
                { TypeILKRecorderCtrl.CPICPREVIEW, preview }
            });
            // The page strip's thumbnails come from the recording view's handler (UcRecordSubView), over this canvas.
            view.GetType().GetField("PicEdite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, canvas);
            // CreateDelegate binds by name to the view's private method and throws
            // ArgumentException if that method's signature does not match Del_GetImg.
            RecordCtrl.Current.E_GetCtrlImgHandler += (Del_GetImg)Delegate.CreateDelegate(typeof(Del_GetImg), view, "Current_E_GetCtrlImgHandler");
            host.Show();
            // initial takes the shared source modal by ref, so the preview reads and writes the
            // same modal that RecordCtrl uses.
            preview.initial(ref RecordCtrl.recordModal.sourceModal);
            Application.DoEvents();
        }

        public void Dispose()
        {
            // A delegate built again for the same target and method is equal to the one added, so
            // this removes it; otherwise the static RecordCtrl would keep calling into a disposed
            // view in later tests.
            RecordCtrl.Current.E_GetCtrlImgHandler -= (Del_GetImg)Delegate.CreateDelegate(typeof(Del_GetImg), view, "Current_E_GetCtrlImgHandler");
            preview.Stop();
            view.Dispose();
            // Drag only calls InsertImg.DrawTypes when the tool differs from DrawType, so this
            // reset makes the next test's first drag set its tool up again.
            InsertImg.DrawType = DrawPointerType.Other;
            host.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Only non-public instance methods are found; for a public method or an overloaded name,
        /// reflection returns null or throws instead of calling it.
        /// </summary>
        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        /// <summary>
        /// GetType() gives the runtime type, and GetField with these flags misses private fields
        /// declared on a base class, so this only works for fields of the object's own class.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Single throws unless exactly one thumbnail carries that page number, and the cast
        /// requires every thumbnail's Tag to hold a boxed int.
        /// </summary>
        CPicShow Thumbnail(int page) =>
            Field<Panel>(preview, "pCenter").Controls.OfType<CPicShow>().Single(t => (int)t.Tag == page);

        [Fact]
        public void New_pages_save_the_drawn_one_and_a_click_on_its_thumbnail_brings_it_back()
        {
            var select = Field<SelectCtrl>(preview, "selectctrl");
            // The strip's add button: the first click makes the board its first page, the next one a new page.
            Call(preview, "PAdd_Click", null, null);
            // The rectangle goes onto the first page, so that page's saved image is what the
            // thumbnail click must bring back.
            CanvasTests.Drag(canvas, DrawPointerType.DrawRectangle, new Point(100, 100), new Point(200, 140));
            Call(preview, "PAdd_Click", null, null);

            Assert.Equal(3, select.pageModal.PageContentCount); // two pages and the add slot
            // The page just added is the selected one, index 1.
            Assert.Equal(1, select.pageModal.SelectIndex);
            // The source modal's indexer gives page names in page order.
            string first = RecordCtrl.recordModal.sourceModal[0], second = RecordCtrl.recordModal.sourceModal[1];
            Assert.True(File.Exists(Path.Combine(dir, first + ".bmp")));
            Assert.Equal(second, CPicEdite.Pgname);
            // Elements as wide as the canvas are allowed, so a control covering the whole board
            // does not count as drawn content on the new blank page.
            Assert.DoesNotContain(canvas.Controls.OfType<CEditbase>(), c => c.IsExist && c.Visible && c.Bounds.Width < canvas.Width);
            Assert.Null(canvas.Image);

            // The handler is called with the thumbnail as sender and no event arguments, as a
            // click on page 0 would.
            Call(preview, "CPicShow_Click", Thumbnail(0), null);

            Assert.Equal(0, select.pageModal.SelectIndex);
            Assert.Equal(first, CPicEdite.Pgname);
            Color ink = RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawRectangle].Color;
            // The rectangle runs from (100, 100) to (200, 140), so (100, 120) lies on its left
            // edge and shows the ink only if the first page was restored.
            Assert.Equal(ink.ToArgb(), ((Bitmap)canvas.Image).GetPixel(100, 120).ToArgb());
        }

        [Fact]
        public void When_the_strip_grows_to_hold_every_page_it_shows_them_all()
        {
            // The first click makes the board page 0 and the next two add pages 1 and 2.
            for (int n = 0; n < 3; n++)
                Call(preview, "PAdd_Click", null, null);
            // Shrinking the host and growing it back, with the messages pumped each time, makes
            // the strip lay out first for too little room and then for enough.
            host.ClientSize = new Size(1000, 260);
            Application.DoEvents();
            host.ClientSize = new Size(1000, 700);
            Application.DoEvents();

            // The sorted tags must be exactly 0, 1 and 2, so every page has one thumbnail and none
            // is repeated.
            Assert.Equal(new[] { 0, 1, 2 }, Field<Panel>(preview, "pCenter").Controls.OfType<CPicShow>().Select(t => (int)t.Tag).OrderBy(i => i));
        }

        [Fact]
        public void An_unnamed_page_saved_in_a_new_run_leaves_the_page_files_already_there()
        {
            // The page database from an earlier run holds page 0; this run's counter of unnamed pages starts at 0.
            string oldDB = GLobalRecord.WorkDBPath, oldPic = GLobalRecord.WorkPicPath;
            // This is a static counter, so its value is kept and restored in finally; otherwise it
            // would carry over into later tests.
            FieldInfo counter = typeof(DalbedexSourePage).GetField("indexi", BindingFlags.Static | BindingFlags.NonPublic);
            object oldCounter = counter.GetValue(null);
            GLobalRecord.WorkDBPath = GLobalRecord.WorkPicPath = dir;
            // With the counter at 0 and both paths on the temp folder, the new page's first choice
            // of name collides with the file written below.
            counter.SetValue(null, 0);
            try
            {
                string earlier = Path.Combine(dir, "LPG0.xml");
                File.WriteAllText(earlier, "earlier page");
                var page = new DalbedexSourePage();
                page.Save();

                Assert.Equal("earlier page", File.ReadAllText(earlier));
                // The save must skip to another name instead of overwriting the existing file.
                Assert.NotEqual("0", page.PicName);
                Assert.True(File.Exists(Path.Combine(dir, "LPG" + page.PicName + ".xml")));
            }
            finally
            {
                GLobalRecord.WorkDBPath = oldDB;
                GLobalRecord.WorkPicPath = oldPic;
                counter.SetValue(null, oldCounter);
            }
        }
    }

    /// <summary>
    /// A whiteboard recording as the toolbar (UcRecordHead) drives 011's VideoRecorder: frames from the canvas, pause
    /// and continue, and the end dialog's "save locally", whose course lands in the local store (MicroCourseOperation).
    /// </summary>
    [Collection("Store")]
    public class WhiteboardRecordingTests : IDisposable
    {
        readonly Form host = new Form() { ClientSize = new Size(640, 480), ShowInTaskbar = false };
        readonly CPicEdite canvas = new CPicEdite() { Dock = DockStyle.Fill };
        readonly UcRecordSubView view = new UcRecordSubView();
        readonly string workSpace = Path.Combine(Path.GetTempPath(), "wbrec_" + Guid.NewGuid().ToString("N"));
        readonly string dbFolder = Path.Combine(Path.GetTempPath(), "wbrecdb_" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// A random phone number gives the course store its own folder under StartupPath, which
        /// Dispose deletes.
        /// </summary>
        readonly string phone = "138" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The database path is kept here and set back in Dispose, because
        /// ProjectDatabaseConfig.Instance is shared by every test.
        /// </summary>
        readonly string oldDbPath = ProjectDatabaseConfig.Instance.DatabasePath;
        readonly HostFfmpeg ffmpeg = new HostFfmpeg();

        public WhiteboardRecordingTests()
        {
            ProjectDatabaseConfig.Instance.DatabasePath = dbFolder;
            ProjectConfig.Instance.LoginID = "L10";
            ProjectConfig.Instance.LoginPhone = phone;
            RecordCtrl.recordModal.sourceModal.DirWorkspace = workSpace;
            host.Controls.Add(canvas);
            RecordCtrl.Current.Intial(new Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl>() { { TypeILKRecorderCtrl.CPICEDITE, canvas } });
            host.Show();
            Application.DoEvents();
            // As UcRecordSubView.StartDrawingPalette joins them: the canvas is the recorded control and region.
            GLobalRecord.Control = canvas;
            typeof(UcRecordSubView).GetField("PicEdite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, canvas);
            // Calling the resize handler with null arguments runs what a size change of the canvas
            // would, so the view takes up the canvas's size as the recording region.
            typeof(UcRecordSubView).GetMethod("PicEdite_SizeChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });
        }

        public void Dispose()
        {
            InsertImg.DrawType = DrawPointerType.Other;
            // GLobalRecord.Control is static; clearing it stops later tests from using this
            // disposed canvas.
            GLobalRecord.Control = null;
            host.Dispose();
            view.Dispose();
            ProjectDatabaseConfig.Instance.DatabasePath = oldDbPath;
            ffmpeg.Dispose();
            foreach (var dir in new[] { workSpace, dbFolder, Path.Combine(Application.StartupPath, phone) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void The_drawn_board_is_recorded_and_saved_locally_under_the_name_in_the_end_dialog()
        {
            // The board is drawn before recording starts, so every frame, the first included,
            // shows the rectangle from (100, 100) to (300, 200).
            CanvasTests.Drag(canvas, DrawPointerType.DrawRectangle, new Point(100, 100), new Point(300, 200));
            VideoRecorder recorder = VideoRecorder.Instance;
            // StartRecording reports success as a bool, so a failed start stops the test here.
            Assert.True(recorder.StartRecording(workSpace, ELANG.CHINESE));
            // The sleeps let frames build up: about 1.2 s, a 0.3 s pause, then another 1.2 s.
            Thread.Sleep(1200);
            recorder.PauseRecording();
            Thread.Sleep(300);
            recorder.ContinueRecording();
            Thread.Sleep(1200);

            // The end dialog's "save locally" with the name typed in. (It then activates the main window, which
            // does not exist here.)
            var dialog = new UcRecordPenEnd(); // the end dialog UcRecordHead.ShowEndForm shows
            ((TextBox)typeof(UcRecordEnd).GetField("TInput", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = "Whiteboard lesson";
            // Reflection wraps anything the handler throws in TargetInvocationException; it is
            // caught here, and the save is judged by the dialog result and the stored row.
            try { typeof(UcRecordEnd).GetMethod("CSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null }); }
            catch (TargetInvocationException) { }
            Assert.Equal(DialogResult.OK, MsgCtrl.Current.DialogResult);

            // UcRecordHead.EndRecord on OK.
            recorder.EndRecording(true);

            // The database folder is new for this test, so the only course row must be the one
            // saved here.
            Dictionary<string, string> course = Assert.Single(UpdateDatabaseHelper.QuerySQLDataList(Sql_zd.id, ""));
            Assert.Equal("Whiteboard lesson", course[Sql_zd.wkmc]);
            // Backslashes become forward slashes so the path works on the ffmpeg command line.
            string video = recorder.RecorderOperation.MicroCourseVideoPathFile.Replace('\\', '/');
            string frame = Path.Combine(workSpace, "frame.png");
            // ffmpeg is taken from PATH; -frames:v 1 writes only the first frame, -y overwrites
            // and -v error keeps the output down to errors.
            var info = new ProcessStartInfo("ffmpeg", $"-v error -y -i \"{video}\" -frames:v 1 \"{frame}\"") { UseShellExecute = false };
            using (var ffmpeg = Process.Start(info)) ffmpeg.WaitForExit();
            // GDI+ keeps the file locked while the bitmap lives, so it is disposed before Dispose
            // deletes the workspace.
            using (var first = new Bitmap(frame))
            {
                Assert.Equal(new Size(640, 480), first.Size);
                // (100, 150) lies on the rectangle's left edge at x = 100, and (200, 150) lies
                // inside it.
                Assert.True(first.GetPixel(100, 150).GetBrightness() < 0.3f); // the rectangle's left edge
                Assert.True(first.GetPixel(200, 150).GetBrightness() > 0.7f); // the white board inside it
            }
        }
    }

    /// <summary>
    /// The smart pen's actions (VeldaVo's E_PEN_ACTION) on a PowerPoint show, through PowerPointHelper.MchAction as
    /// UcRecordHead hands them on, with the show opened on the PowerPoint stand-in as Open's task does.
    /// </summary>
    public class PenActionTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "penppt-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void Pen_colour_pointer_and_paper_page_actions_reach_the_show()
        {
            PowerPointHelper helper = PowerPointHelper.Instance;
            // The concrete factory type is needed for Open, PointerType and SlidePosition, which
            // the test reads directly.
            var factory = (MicrosoftPowerPointOperationFactory)PowerPointFactory.Instance.CreatMicrosoftFactory();
            Assert.True(factory.Open(DevicePowerPointTests.Deck(folder, 0, 0, 0)));
            // Setting the private CurFactory makes MchAction act on this opened show.
            typeof(PowerPointHelper).GetProperty("CurFactory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(helper, factory);
            try
            {
                // One pen action changes both the show's pointer and the global drawing tool, as
                // the next two checks show.
                helper.MchAction(new DotData() { PenAction = E_PEN_ACTION.PenRed });
                Assert.Equal(PpSlideShowPointerType.ppSlideShowPointerPen, factory.PointerType);
                Assert.Equal(DrawPointerType.DrawPen, InsertImg.DrawType);

                helper.MchAction(new DotData() { PenAction = E_PEN_ACTION.Pointer });
                Assert.Equal(PpSlideShowPointerType.ppSlideShowPointerArrow, factory.PointerType);
                Assert.Equal(DrawPointerType.DrawPointer, InsertImg.DrawType);

                // The first commit's paper-page names: PAPER_BACK moves on, PAPER_FORWARD back.
                helper.MchAction(new DotData() { PenAction = E_PEN_ACTION.PAPER_BACK });
                // From slide 1, PAPER_BACK moves to 2 and PAPER_FORWARD returns to 1.
                Assert.Equal(2, factory.SlidePosition());
                helper.MchAction(new DotData() { PenAction = E_PEN_ACTION.PAPER_FORWARD });
                Assert.Equal(1, factory.SlidePosition());
            }
            finally
            {
                ((ISoftwartCommand)helper).Close();
                // DrawType is static and the pointer action changed it, so it is reset for the
                // tests that follow.
                InsertImg.DrawType = DrawPointerType.Other;
            }
        }
    }

    /// <summary>
    /// Screen and PowerPoint recording record the screen under the main window: UcRecordSubView.SetScreenRect, which
    /// StartScreen and StartPowerPoint call first (the rest of them needs WPF and PowerPoint's file dialog).
    /// </summary>
    [Collection("Store")]
    public class ScreenRecordingViewTests : IDisposable
    {
        readonly RecordingToolbar toolbar = new RecordingToolbar();

        public void Dispose() => toolbar.Dispose();

        [Fact]
        public void Below_its_toolbar_the_view_shows_the_screen_under_the_main_window()
        {
            FrmMain main = CenterCtrl.Instance.FrmMain;
            // SetScreenRect is private; it fills GLobalRecord.Rect with the area to record.
            RecordingToolbar.Call(toolbar.View, "SetScreenRect");
            // The recorded size must match the bounds of the screen that holds the main window.
            Assert.Equal(Screen.FromControl(main).Bounds.Size, new Size(GLobalRecord.Rect.Width, GLobalRecord.Rect.Height));

            // The view's area below the toolbar takes the main window's transparency key.
            toolbar.View.Size = new Size(400, 300);
            // At 400x300, the point (200, 250) lies in the lower part of the view, below the
            // toolbar.
            Assert.Equal(main.TransparencyKey, toolbar.View.GetChildAtPoint(new Point(200, 250)).BackColor);
            Assert.Equal(ProjectVariables.FromTranColor, main.TransparencyKey);
        }
    }
}
