/*
 * A transparent overlay on which one shape is drawn, either with the mouse or from smart-pen dots
 * routed through RecordCom.PenDrawEventHandler. Initiation binds a DrawObject and hooks both input
 * sources. Each stroke then runs StartDrawShape, DrawingEntity and EndDrawShape, which collect
 * EntPoint values in the object's EntityPointCollector. Pen and marker strokes are painted onto
 * the control segment by segment. Other shapes keep a start point and one current point and are
 * redrawn through OnPaint. On release, Termination unhooks input, and CreateCustomEntity shrinks
 * the control to the shape's region, renders the shape into a background bitmap and hands that
 * region to FinishDrawHandler.
 */
using VeldaVo.SmartPenHelper;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.ShapeObject;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public class CustomEntity : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// 要绘制的实体对象
        /// </summary>
        private DrawObject EntObj { get; set; }
        /// <summary>
        /// 是否按下鼠标
        /// </summary>
        private bool IsMouseDown { get; set; } = false;
        /// <summary>
        /// Raised at the end of a stroke with the region Rectangle as sender and null event args.
        /// </summary>
        public event EventHandler FinishDrawHandler;
        /// <summary>
        /// 是否正在绘制鼠标轨迹
        /// </summary>
        private bool IsDrawingMouseTrajectory { get; set; } = true;
        /// <summary>
        /// 是否绘制完成
        /// </summary>
        public bool FinishDraw { get; set; } = false;

        public CustomEntity()
        {
            this.InitializeComponent();
            this.BorderStyle = BorderStyle.None;
            // User painting with optimized double buffering, so OnPaint draws the shape without
            // flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.BringToFront();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="dobj"></param>
        public void Initiation(DrawObject dobj)
        {
            this.EntObj = dobj;
            this.IsDrawingMouseTrajectory = true;
            this.Dock = DockStyle.Fill;
            // The shared pen handler is replaced outright, so only this overlay receives pen dots.
            RecordCom.PenDrawEventHandler = null;
            RecordCom.PenDrawEventHandler = this.RecordCom_PenDrawEventHandler;
            this.MouseDown += this.CEditDraw_MouseDown;
            this.MouseMove += this.CEditDraw_MouseMove;
            this.MouseUp += this.CEditDraw_MouseUp;
        }
        /// <summary>
        /// 终止数据
        /// </summary>
        public void Termination()
        {
            // Unhooks mouse and pen input so no further points are added after the stroke ends.
            this.MouseUp -= this.CEditDraw_MouseUp;
            this.MouseMove -= this.CEditDraw_MouseMove;
            this.MouseDown -= this.CEditDraw_MouseDown;
            RecordCom.PenDrawEventHandler = null;
            // The message is sent only while the counter is below 1, and the increment stops later
            // terminations from sending it again unless the counter is lowered.
            if (RecordCom.IsContinueDrawing < 1)
            {
                RecordCtrl.Current.SendMsgIn(true, false);
                RecordCom.IsContinueDrawing++;
            }
            // Turns off OnPaint trajectory drawing; the finished shape is shown from the
            // background bitmap instead.
            this.IsDrawingMouseTrajectory = false;
            this.FinishDraw = true;
        }
        /// <summary>
        /// 终止绘制鼠标轨迹
        /// </summary>
        public void TerminationDrawingMouseTrajectory() => this.IsDrawingMouseTrajectory = false;

        /// <summary>
        /// 画笔绘制点响应事件
        /// </summary>
        private void RecordCom_PenDrawEventHandler(DotAction dotType, EntPoint entPt)
        {
            try
            {
                // Pen dots may arrive off the UI thread, so the call re-enters itself through
                // Invoke.
                if (this.InvokeRequired)
                    this.Invoke(new Action(() => { RecordCom_PenDrawEventHandler(dotType, entPt); }));
                else
                {
                    // A dot with negative Width is converted with PointToClient; any other dot is
                    // used as it is.
                    var pos = entPt.Width < 0 ? this.PointToClient(entPt.Point) : entPt.Point;
                    entPt.Point = pos;
                    switch (dotType)
                    {
                        case DotAction.Down: this.StartDrawShape(entPt); break;
                        case DotAction.Move: this.DrawingEntity(entPt); break;
                        case DotAction.Up: EndDrawShape(entPt); break;
                        // NoStroke dots are ignored.
                        case DotAction.NoStroke:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console, so a bad dot drops silently.
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// 鼠标左键按下事件
        /// </summary>
        private void CEditDraw_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { CEditDraw_MouseDown(sender, e); }));
            else
            {
                // Only the left button starts a shape; IsMouseDown gates the move and release
                // handlers.
                if (e.Button == MouseButtons.Left)
                {
                    this.StartDrawShape(new EntPoint(e.X, e.Y));
                    this.IsMouseDown = true;
                }
            }
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void CEditDraw_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { CEditDraw_MouseMove(sender, e); }));
            else
            {
                if (this.IsMouseDown && e.Button == MouseButtons.Left)
                    this.DrawingEntity(new EntPoint(e.X, e.Y));
            }
        }
        /// <summary>
        /// 鼠标左键释放事件
        /// </summary>
        private void CEditDraw_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { CEditDraw_MouseUp(sender, e); }));
            else
            {
                if (this.IsMouseDown && e.Button == MouseButtons.Left)
                {
                    this.EndDrawShape(new EntPoint(e.X, e.Y));
                    this.IsMouseDown = false;
                }
            }
        }
        /// <summary>
        /// 重绘事件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Repaints the shape from the collected points only while the trajectory is being
            // drawn and at least one point exists.
            if (this.IsDrawingMouseTrajectory)
            {
                if (this.EntObj != null && this.EntObj.EntityPointCollector.Count > 0)
                {
                    var g = e.Graphics;
                    ControlsStyle.SetGraphicsStyle(g); // 设置画笔样式
                    RecordCom.DrawElement(g, this.EntObj);
                }
            }
        }
        /// <summary>
        /// 开始绘制形状（起点）
        /// </summary>
        private void StartDrawShape(EntPoint entPt)
        {
            // Pen colour comes from CurDrawSource keyed by the draw type. The marker uses that
            // colour at alpha 120 and keeps its current width; other types also take the item's
            // thickness.
            var penItem = RecordCtrl.recordModal.drawModal.CurDrawSource[this.EntObj.DrawTypeNum];
            var PenColor = penItem.Color;
            if (this.EntObj.DrawTypeNum == DrawPointerType.DrawMarker)
                this.EntObj.PenColor = Color.FromArgb(120, PenColor.R, PenColor.G, PenColor.B);
            else
            {
                this.EntObj.PenColor = PenColor;
                this.EntObj.PenWidth = penItem.Thickness;
            }
            // Index 0 of the collector is the start point for every shape type.
            this.EntObj.StartPoint = entPt.Point;
            this.EntObj.EntityPointCollector.Add(entPt);
        }
        /// <summary>
        /// 开始绘制形状（过程）
        /// </summary>
        private void DrawingEntity(EntPoint entPt)
        {
            // Freehand types append every point; other shapes hold just two points.
            if (this.EntObj.DrawTypeNum == DrawPointerType.DrawPen || this.EntObj.DrawTypeNum == DrawPointerType.DrawMarker)
            {
                this.DrawShape(entPt);
            }
            else
            {
                // After Down the count is 1, so the first move adds index 1 and later moves
                // overwrite it; a line or rectangle thus keeps only start and current points.
                if (this.EntObj.EntityPointCollector.Count == 1)
                    this.EntObj.EntityPointCollector.Add(entPt);
                if (this.EntObj.EntityPointCollector.Count > 1)
                    this.EntObj.EntityPointCollector[1] = entPt;
                this.DrawShape(entPt);
            }
        }
        /// <summary>
        /// 开始绘制形状（结束）
        /// </summary>
        private void EndDrawShape(EntPoint entPt)
        {
            // The final point is drawn before Termination unhooks input and FinishDrawHandler
            // receives the computed region.
            this.DrawShape(entPt);
            this.Termination(); // 终止绘制数据
            // Undocking lets CreateCustomEntity resize the control to the shape's region.
            this.Dock = DockStyle.None;
            this.FinishDrawHandler?.Invoke(this.CreateCustomEntity(), null);
        }
        /// <summary>
        /// 绘制图形
        /// </summary>
        private void DrawShape(EntPoint entPt)
        {
            var pt = entPt.Point;
            if (this.EntObj.DrawTypeNum == DrawPointerType.DrawPen || this.EntObj.DrawTypeNum == DrawPointerType.DrawMarker)
            {
                // A freehand segment runs from the last collected point to the new one, with its
                // width from entPt.GetDiameter(PenWidth). It is drawn straight onto the control's
                // Graphics, and the point is appended afterwards so the next segment starts here.
                var g = this.CreateGraphics();
                var dc = BufferedGraphicsManager.Current.Allocate(g, this.ClientRectangle);
                ControlsStyle.SetGraphicsStyle(g); // 设置画笔样式
                using (Pen drawPen = new Pen(this.EntObj.PenColor, entPt.GetDiameter(this.EntObj.PenWidth)))
                {
                    drawPen.StartCap = LineCap.Round;
                    drawPen.EndCap = LineCap.Round;
                    drawPen.LineJoin = LineJoin.Round;
                    if (this.EntObj.EntityPointCollector.Count > 0)
                    {
                        var ptm = this.EntObj.EntityPointCollector.LastOrDefault().Point;
                        g.DrawLine(drawPen, ptm, pt);
                    }
                }

                this.EntObj.EntityPointCollector.Add(entPt);
                dc.Dispose();
                g.Dispose();
            }
            else
            {
                // Non-freehand shapes update the current point and invalidate, so OnPaint redraws
                // the whole shape.
                if (this.EntObj.EntityPointCollector.Count > 1)
                    this.EntObj.EntityPointCollector[1] = entPt;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 根据绘制的点集合生成元素区域
        /// </summary>
        public Rectangle CreateCustomEntity()
        {
            // A region with zero width leaves the control unchanged and is returned as it is.
            var r = this.EntObj.GetRegion();
            if (r.Width > 0)
            {
                // ModifyRegion may adjust r in place, and the control and its bitmap take the
                // adjusted size.
                this.EntObj.ModifyRegion(ref r);
                this.Size = new Size(r.Width, r.Height);
                this.BackgroundImage = new Bitmap(r.Width, r.Height);
                var g = Graphics.FromImage(this.BackgroundImage);
                ControlsStyle.SetGraphicsStyle(g);
                var dc = BufferedGraphicsManager.Current.Allocate(g, new Rectangle(0, 0, r.Width, r.Height));
                // Points are moved into bitmap coordinates by subtracting the region origin; with
                // r at (40,30), the point (100,80) becomes (60,50).
                this.EntObj.StartPoint = new Point(this.EntObj.StartPoint.X - r.X, this.EntObj.StartPoint.Y - r.Y);
                for (int j = 0; j < this.EntObj.EntityPointCollector.Count; j++)
                {
                    var ptm = this.EntObj.EntityPointCollector[j].Point;
                    ptm = new Point(ptm.X - r.X, ptm.Y - r.Y);
                    this.EntObj.EntityPointCollector[j].Point = ptm;
                }
                // The shape is rendered once into the background image, which then shows it
                // without further OnPaint drawing.
                RecordCom.DrawElement(g, this.EntObj);
                dc.Dispose();
                g.Dispose();
            }
            return r;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CDrawElem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.DoubleBuffered = true;
            this.Margin = new Padding(2);
            this.Name = "CDrawElem";
            this.Size = new Size(193, 172);
            this.ResumeLayout(false);
        }
    }
}
