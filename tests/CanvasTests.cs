using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Protocol;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The whiteboard canvas (011 CPicEdite with EditCtrl and the element controls) as the recording view joins it:
    /// the drawing tools' InsertImg.DrawTypes, the mouse on the stroke control, the toolbar's undo/redo through
    /// RecordCtrl. Pen and marker strokes take the pressure width from SmartPenHelper, a class with a WPF field, so
    /// they do not run under Mono; the shapes do.
    /// </summary>
    [Collection("Recording view")]
    public class CanvasTests : IDisposable
    {
        readonly Form host = new Form() { ClientSize = new Size(800, 600), ShowInTaskbar = false };
        readonly CPicEdite canvas = new CPicEdite() { Dock = DockStyle.Fill };
        readonly string dir = Path.Combine(Path.GetTempPath(), "canvas" + Guid.NewGuid().ToString("N"));

        public CanvasTests()
        {
            Directory.CreateDirectory(dir);
            RecordCtrl.recordModal.sourceModal.DirWorkspace = dir;
            host.Controls.Add(canvas);
            RecordCtrl.Current.Intial(new Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl>() { { TypeILKRecorderCtrl.CPICEDITE, canvas } });
            host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            InsertImg.DrawType = DrawPointerType.Other;
            host.Dispose();
            Directory.Delete(dir, true);
        }

        internal static void Mouse(Control c, string name, int x, int y) =>
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

        /// <summary>
        /// Chooses a tool as UcGraphicTools does (when it is not the current one) and drags on the canvas's waiting
        /// stroke control.
        /// </summary>
        internal static void Drag(CPicEdite canvas, DrawPointerType tool, params Point[] points)
        {
            if (InsertImg.DrawType != tool)
            {
                InsertImg.DrawType = tool;
                InsertImg.DrawTypes(tool);
            }
            CEditDraw draw = canvas.Controls.OfType<CEditDraw>().First(d => d.Visible && !EditCtrl.SubCtrlNames.ContainsKey(d.Name));
            Mouse(draw.picbx, "OnMouseDown", points[0].X, points[0].Y);
            foreach (Point p in points.Skip(1)) Mouse(draw.picbx, "OnMouseMove", p.X, p.Y);
            Mouse(draw.picbx, "OnMouseUp", points.Last().X, points.Last().Y);
        }

        static void Pointer()
        {
            InsertImg.DrawType = DrawPointerType.DrawPointer;
            InsertImg.DrawTypes(DrawPointerType.DrawPointer, 4);
        }

        Color At(int x, int y) => ((Bitmap)canvas.Image).GetPixel(x, y);

        static Color Ink => RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawRectangle].Color;

        [Fact]
        public void A_rectangle_dragged_on_the_canvas_becomes_an_element_drawn_into_the_page_image()
        {
            Drag(canvas, DrawPointerType.DrawRectangle, new Point(100, 100), new Point(150, 120), new Point(200, 140));

            CEditbase element = Assert.Single(EditCtrl.SubCtrlNames.Values);
            Assert.True(element.IsExist);
            Assert.True(element.Bounds.Contains(new Rectangle(100, 100, 100, 40)));
            // The next stroke's control took the canvas, and the finished one was drawn into the page image.
            Assert.Equal(Ink.ToArgb(), At(100, 120).ToArgb());
            Assert.Equal(Ink.ToArgb(), At(150, 140).ToArgb());
            Assert.Equal(0, At(150, 120).A);
        }

        [Fact]
        public void A_click_without_a_drag_leaves_no_element()
        {
            Drag(canvas, DrawPointerType.DrawStrightLine, new Point(300, 300));

            Assert.Empty(EditCtrl.SubCtrlNames);
            Assert.DoesNotContain(canvas.Controls.OfType<CEditbase>(), c => c.Name == "0" && c.IsExist);
        }

        [Fact]
        public void The_pointer_selects_the_element_whose_stroke_is_under_the_point()
        {
            Drag(canvas, DrawPointerType.DrawEllipse, new Point(100, 100), new Point(300, 200));
            Drag(canvas, DrawPointerType.DrawRectangle, new Point(400, 300), new Point(500, 400));
            Pointer();
            string[] elements = EditCtrl.SubCtrlNames.Keys.ToArray();

            Mouse(canvas, "OnMouseDown", 400, 350);
            Assert.Equal(elements[1], canvas.SelCtrl?.Name);
            Mouse(canvas, "OnMouseDown", 200, 100);
            Assert.Equal(elements[0], canvas.SelCtrl?.Name);
            // Inside the ellipse, off its stroke, nothing is hit: the selection is dropped.
            Mouse(canvas, "OnMouseDown", 200, 150);
            Assert.Null(canvas.SelCtrl);
        }

        [Fact]
        public void Undo_takes_the_last_element_off_the_page_and_redo_brings_it_back()
        {
            Drag(canvas, DrawPointerType.DrawRectangle, new Point(100, 100), new Point(200, 140));
            Drag(canvas, DrawPointerType.DrawRectangle, new Point(400, 300), new Point(500, 400));
            Assert.False(CanGoForward());

            // The toolbar's back button (UcRecordHead.Bback_Click) on the whiteboard. (The page image is then
            // drawn again on the main window's thread, EditCtrl.Refresh; there is no main window here.)
            RecordCtrl.Current.BackEraseImg();
            RecordCtrl.Current.SendMsg(UserAction.GoBack);
            Assert.False(EditCtrl.SubCtrlNames["1"].IsExist);
            Assert.False(canvas.Controls.ContainsKey("1"));
            Assert.True(EditCtrl.SubCtrlNames["0"].IsExist);
            Assert.True(CanGoBack());

            // Back again reaches the oldest step: the first element goes too, and back is then off.
            RecordCtrl.Current.BackEraseImg();
            RecordCtrl.Current.SendMsg(UserAction.GoBack);
            Assert.False(EditCtrl.SubCtrlNames["0"].IsExist);
            Assert.False(canvas.Controls.ContainsKey("0"));
            Assert.False(CanGoBack());
            Assert.True(CanGoForward());

            // Its forward button (BUp_Click).
            RecordCtrl.Current.BackEraseImg();
            RecordCtrl.Current.SendMsg(UserAction.GoUp);
            RecordCtrl.Current.BackEraseImg();
            RecordCtrl.Current.SendMsg(UserAction.GoUp);
            Assert.True(EditCtrl.SubCtrlNames["1"].IsExist);
            Assert.True(canvas.Controls.ContainsKey("1"));
        }

        /// <summary>
        /// The back and forward buttons' states as EditCtrl.ShowPage hands them to the toolbar, for the page on the canvas (unnamed
        /// here, so its steps are kept under "0", as AllPageTmpData.AddAOpter does).
        /// </summary>
        bool CanGoBack() => Steps.GetBackStatus(StepsPage);
        bool CanGoForward() => Steps.GetFrontStatus(StepsPage);

        static AllPageTmpData Steps =>
            (AllPageTmpData)typeof(EditCtrl).GetField("allPageTmpData", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        string StepsPage => canvas.EditCtrl.CurrentPg.PicName == "" ? "0" : canvas.EditCtrl.CurrentPg.PicName;

        /// <summary>
        /// The eraser tool as UcGraphicTools chooses it, then one of FrmEraser's modes.
        /// </summary>
        static void Eraser(string mode)
        {
            InsertImg.DrawType = DrawPointerType.DrawEraser;
            InsertImg.delAction = DelAction.NONE;
            using (var eraser = new FrmEraser() { ShowInTaskbar = false })
            {
                eraser.Show();
                ((Button)typeof(FrmEraser).GetField(mode, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(eraser)).PerformClick();
            }
        }

        [Fact]
        public void The_object_eraser_removes_the_element_under_the_point_and_undo_restores_it()
        {
            Drag(canvas, DrawPointerType.DrawRectangle, new Point(100, 100), new Point(200, 140));
            Eraser("BtnObject");

            Mouse(canvas, "OnMouseDown", 150, 150); // off the stroke
            Assert.True(EditCtrl.SubCtrlNames["0"].IsExist);
            Mouse(canvas, "OnMouseDown", 100, 120);
            Assert.False(EditCtrl.SubCtrlNames["0"].IsExist);
            Assert.False(canvas.Controls.ContainsKey("0"));

            RecordCtrl.Current.BackEraseImg();
            RecordCtrl.Current.SendMsg(UserAction.GoBack);
            Assert.True(EditCtrl.SubCtrlNames["0"].IsExist);
        }

        [Fact]
        public void The_pixel_eraser_wipes_the_ink_it_passes_over_and_leaves_the_rest()
        {
            Drag(canvas, DrawPointerType.DrawRectangle, new Point(100, 100), new Point(200, 140));
            Eraser("BtnPoint");

            Mouse(canvas, "OnMouseDown", 100, 105);
            Mouse(canvas, "OnMouseMove", 100, 135);

            Assert.Equal(0, At(100, 120).A);
            Assert.Equal(Ink.ToArgb(), At(150, 140).ToArgb());
            Assert.Equal(Ink.ToArgb(), At(200, 120).ToArgb());
        }

        [Fact]
        public void A_background_chosen_in_its_window_goes_onto_the_board()
        {
            using (var background = new FrmBackground())
            {
                Control paper = background.Controls.OfType<PictureBox>().ElementAt(1);
                Control black = background.Controls.OfType<Label>().Single(l => l.BackColor.ToArgb() == Color.Black.ToArgb());
                MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

                click.Invoke(paper, new object[] { EventArgs.Empty });
                Assert.Same(VeldaVo.PenPaperMap.Images[1], canvas.BackgroundImage);
                Assert.Equal(1, canvas.Tag);

                click.Invoke(black, new object[] { EventArgs.Empty });
                Assert.Null(canvas.BackgroundImage);
                Assert.Equal(Color.Black.ToArgb(), canvas.BackColor.ToArgb());
            }
        }
    }
}
