/*
 * Runs freehand and shape drawing on a borderless, topmost overlay form, with the strokes painted
 * into the BitData bitmap of a separate FrmScreenDrawPalette form. Mouse events from either form,
 * and pen events marshalled through RecordCom, all follow the same path: StartDrawShape, then
 * DrawingEntity on each move, then EndDrawShape. Finished entities are appended to the shared
 * RecordCom.DrawNewDatas list, and undo steps are recorded in SptData. Full redraws rebuild the
 * bitmap from that list. The two redraw variants differ only in the alpha they give the
 * background, which is chosen by IsThrough. Initialization must run before drawing, because it
 * wires every handler and sets up the form ownership chain.
 */
using LansaRix;
using VeldaVo.SmartPenHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Contrlers;
using EvdaVo.Protocol;
using System.Drawing;
using EvdaVo.Global;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Core.Model.ShapeObject;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public partial class FrmGraphicTools : System.Windows.Forms.Form
    {
        #region UIVars
        /// <summary>
        /// Counts move events since the last StartDrawShape, which resets it to 0. The counter
        /// throttles screen refreshes: pen and shape moves refresh on every 5th move, and pixel
        /// erasing on every 3rd.
        /// </summary>
        private int ClickNum { get; set; } = 0;
        /// <summary>
        /// 是否穿透
        /// </summary>
        private bool IsThrough { get; set; } = false;

        /// <summary>
        /// Both are written at the start and end of a shape; the preview geometry itself lives in
        /// CurEntity's point list.
        /// </summary>
        private Point StartPoint;
        private Point EndPoint;

        /// <summary>
        /// Set only when a left press passes MouseDown's filter, so moves and releases from
        /// filtered-out presses are ignored. Pen events from RecordCom do not consult this flag.
        /// </summary>
        private bool IsMouseLeftDown { get; set; } = false;
        /// <summary>
        /// 复制原背景画布
        /// </summary>
        private Bitmap BitBack { get; set; } = null;
        /// <summary>
        /// 当前要绘制的元素
        /// </summary>
        private ScDrawData CurEntity { get; set; } = new ScDrawData();
        /// <summary>
        /// 临时数据与控件
        /// </summary>
        private SCPageTmpData SptData { get; set; } = new SCPageTmpData();
        /// <summary>
        /// 橡皮擦
        /// </summary>
        private EraseImgOpter Eraser { get; set; } = null;
        /// <summary>
        /// 文本框
        /// </summary>
        private CEditText CText { get; set; } = null;
        /// <summary>
        /// 投影画板
        /// </summary>
        private FrmScreenDrawPalette FrmScreenDrawPalette { get; set; } = new FrmScreenDrawPalette();
        #endregion

        public FrmGraphicTools()
        {
            InitializeComponent();

            // The form's back color doubles as its TransparencyKey, so every pixel painted in that
            // color shows the desktop beneath and lets clicks through. The pair is assigned again
            // after RecordCom.Manual below.
            this.BackColor = Color.FromArgb(125, 22, 125);
            TransparencyKey = this.BackColor;
            // The palette stays hidden until Initialization places it, wires its handlers and
            // shows it.
            UcDrawingPalette.Visible = false;

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            ShowInTaskbar = false;
            ShowIcon = false;
            TopMost = true;
            RecordCom.Manual(UserAction.ClearScreen);
            this.BackColor = Color.FromArgb(125, 22, 125);
            TransparencyKey = this.BackColor;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Wiring happens on load rather than in the constructor, so handlers are attached each
            // time the form loads.
            Initialization();
        }

        #region 初始化
        internal void Initialization()
        {
            if (RecordCom.Type == RecordType.ScreenRecording)
            {
                // In screen recording mode the palette becomes a top-level window owned by this
                // form, so it stays above the overlay.
                UcGraphicTools.FrmPalette.TopLevel = true;
                UcGraphicTools.FrmPalette.Owner = this;
            }
            // Sets up an ownership chain in which this form is owned by the main form, and the
            // main form is owned by the draw palette. Owned forms stay above their owners, which
            // keeps the overlay above the main form and the main form above the palette. TopMost
            // on the palette is switched off while the chain changes and switched back on
            // afterwards.
            FrmScreenDrawPalette.TopMost = false;
            this.Owner = CenterCtrl.Instance.FrmMain;
            FrmScreenDrawPalette.TopMost = true;
            CenterCtrl.Instance.FrmMain.Owner = FrmScreenDrawPalette;
            FrmScreenDrawPalette.Show();

            // The palette and this form share the same three mouse handlers and the
            // IsMouseLeftDown flag, so a stroke is tracked the same way whichever form receives
            // the mouse.
            FrmScreenDrawPalette.MouseDown += MouseHook_MouseDownEvent;
            FrmScreenDrawPalette.MouseMove += MouseHook_MouseMoveEvent;
            FrmScreenDrawPalette.MouseUp += MouseHook_MouseUpEvent;

            this.MouseDown += MouseHook_MouseDownEvent;
            this.MouseMove += MouseHook_MouseMoveEvent;
            this.MouseUp += MouseHook_MouseUpEvent;

            RecordCom.ManualHandler += RecordCom_manualHandler;
            // Assigned with "=" rather than "+=", so this replaces any pen handler already set;
            // Termination sets it back to null.
            RecordCom.PenDrawEventHandler = RecordCom_PenDrawEventHandler;
            TopMouseMoveCtrl topMouseMoveCtrl = new TopMouseMoveCtrl(UcDrawingPalette);
            UcDrawingPalette.Location = new Point(0, 40);
            UcDrawingPalette.ScreenDrawTypeHandler += UcGraphicToolsCommand;
            UcDrawingPalette.ScAndPenUndoOptHandler += RecieveUnDoOpt;
            UcDrawingPalette.Visible = true;
            // Invoked directly with null arguments to run the palette's size handler once after it
            // is shown.
            UcDrawingPalette.CPicEdite_SizeChanged(null, null);
            ScDrawData.E_DataBreakHandler += E_DataBreakHandler;
            Application.DoEvents();
        }

        internal void Termination()
        {
            // Replaces the bitmap with a blank one of the form's size and calls SetBits(0) before
            // hiding. This is the only place in this form that passes 0; every drawing path passes
            // 0xff.
            if (FrmScreenDrawPalette == null) return;
            if (FrmScreenDrawPalette.BitData != null)
            {
                FrmScreenDrawPalette.BitData.Dispose();
                FrmScreenDrawPalette.BitData = null;
            }
            FrmScreenDrawPalette.BitData = new Bitmap(this.Width, this.Height);
            FrmScreenDrawPalette.SetBits(0);
            FrmScreenDrawPalette.Hide();
            // Unhooks the handlers Initialization attached to ScDrawData, RecordCom.ManualHandler
            // and RecordCom.PenDrawEventHandler, then clears SptData.
            ScDrawData.E_DataBreakHandler -= E_DataBreakHandler;
            RecordCom.ManualHandler -= RecordCom_manualHandler;
            RecordCom.PenDrawEventHandler = null;
            SptData.ClearAll();
            this.Visible = false;
            UcDrawingPalette.Termination();
        }
        #endregion

        /// <summary>
        /// Rebuilds the bitmap from every entity in RecordCom.DrawNewDatas. Because HideData leaves
        /// that list untouched, a HideData then ShowData pair brings the strokes back.
        /// </summary>
        internal void ShowData()
        {
            RedrawAll();
        }
        internal void HideData()
        {
            // A new Bitmap is 32bpp ARGB with every pixel fully transparent. Nothing is drawn into
            // it, so the shown strokes vanish while the entity list survives.
            if (FrmScreenDrawPalette.BitData != null)
            {
                FrmScreenDrawPalette.BitData.Dispose();
                FrmScreenDrawPalette.BitData = null;
            }
            FrmScreenDrawPalette.BitData = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(FrmScreenDrawPalette.BitData);
            g.Dispose();
            FrmScreenDrawPalette.SetBits(0xff);
        }

        #region Handler
        /// <summary>
        /// 接收笔的连接状态的处理
        /// </summary>
        internal void RecievePenConnect(bool isconnect)
        {
            UcDrawingPalette.RecievePenconnect(isconnect);
        }

        /// <summary>
        /// 接收笔的信息
        /// </summary>
        internal void RecieveHandlerPen(DotData action)
        {
            UcDrawingPalette.RecieveHandlerPen(action);
        }

        /// <summary>
        /// 设置当前鼠标
        /// </summary>
        internal void SetCurCursor()
        {
            // For every type except the eraser, the draw source is looked up by DrawType, even for
            // cases that don't use it. Its ColorIndex selects the matching entry in the cursor and
            // cursor-bitmap arrays.
            if (InsertImg.DrawType != DrawPointerType.DrawEraser)
            {
                var ss = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType];
                switch (InsertImg.DrawType)
                {
                    case DrawPointerType.DrawPointer:
                        FrmScreenDrawPalette.Cursor = Cursors.Hand;
                        ProjectVariables.CursorBit = null;
                        break;
                    case DrawPointerType.DrawPen:
                        // When the touch pad window is visible, the pen falls back to the default
                        // cursor with no cursor bitmap; MouseDown ignores pen presses in that
                        // state too.
                        if (UcDrawingPalette.FrmTouchPad != null && (UcDrawingPalette.FrmTouchPad.Visibility == System.Windows.Visibility.Visible))
                        {
                            FrmScreenDrawPalette.Cursor = Cursors.Default;
                            ProjectVariables.CursorBit = null;
                        }
                        else
                        {
                            FrmScreenDrawPalette.Cursor = ProjectVariables.DrawPen[ss.ColorIndex];
                            ProjectVariables.CursorBit = ProjectVariables.penBits[ss.ColorIndex];
                        }
                        break;
                    case DrawPointerType.DrawEllipse:
                        FrmScreenDrawPalette.Cursor = ProjectVariables.DrawPen[ss.ColorIndex];
                        ProjectVariables.CursorBit = ProjectVariables.penBits[ss.ColorIndex];
                        break;
                    case DrawPointerType.DrawRectangle:
                        FrmScreenDrawPalette.Cursor = ProjectVariables.DrawPen[ss.ColorIndex];
                        ProjectVariables.CursorBit = ProjectVariables.penBits[ss.ColorIndex];
                        break;
                    case DrawPointerType.DrawStrightLine:
                        FrmScreenDrawPalette.Cursor = ProjectVariables.DrawPen[ss.ColorIndex];
                        ProjectVariables.CursorBit = ProjectVariables.penBits[ss.ColorIndex];
                        break;
                    case DrawPointerType.DrawMarker:
                        FrmScreenDrawPalette.Cursor = ProjectVariables.DrawMarker[ss.ColorIndex];
                        ProjectVariables.CursorBit = ProjectVariables.markBits[ss.ColorIndex];
                        break;
                    case DrawPointerType.InsertPic:
                        FrmScreenDrawPalette.Cursor = Cursors.Hand;
                        ProjectVariables.CursorBit = null;
                        break;
                    case DrawPointerType.DrawText:
                        FrmScreenDrawPalette.Cursor = Cursors.Hand;
                        ProjectVariables.CursorBit = null;
                        break;
                    case DrawPointerType.ModifyBackground:
                        FrmScreenDrawPalette.Cursor = Cursors.Arrow;
                        ProjectVariables.CursorBit = null;
                        break;
                }
            }
            else
            {
                // With no delete action chosen, only the cursor becomes an arrow, and
                // ProjectVariables.CursorBit keeps whatever it held before.
                if (InsertImg.delAction != DelAction.NONE)
                {
                    FrmScreenDrawPalette.Cursor = ProjectVariables.Del;
                    ProjectVariables.CursorBit = EvdaVo.Properties.Resources.UcGraphicTools_PicEraser_Select;
                }
                else
                {
                    FrmScreenDrawPalette.Cursor = Cursors.Arrow;
                }
            }
        }

        private void FrmGraphicTools_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the overlay calls the palette's SwitchTouchScreen with true.
            if (!this.Visible)
                UcDrawingPalette.SwitchTouchScreen(true);
        }


        private void MouseHook_MouseDownEvent(object sender, MouseEventArgs e)
        {
            // Starts a stroke only on a left press outside pointer mode. A pen press is also
            // skipped while the touch pad window exists and is visible.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && InsertImg.DrawType != DrawPointerType.DrawPointer &&
                (InsertImg.DrawType != DrawPointerType.DrawPen ||
                (InsertImg.DrawType == DrawPointerType.DrawPen && (UcDrawingPalette.FrmTouchPad == null || UcDrawingPalette.FrmTouchPad.Visibility != System.Windows.Visibility.Visible))
                    ))
            {
                StartDrawShape(new EntPoint(e.X, e.Y));
                IsMouseLeftDown = true;
            }
        }

        private void MouseHook_MouseMoveEvent(object sender, MouseEventArgs e)
        {
            if (IsMouseLeftDown && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The move path runs only while a press accepted by MouseDown is still held.
                DrawingEntity(new EntPoint(e.X, e.Y));
            }
        }

        private void MouseHook_MouseUpEvent(object sender, MouseEventArgs e)
        {
            if (IsMouseLeftDown && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // IsMouseLeftDown is cleared after EndDrawShape, so a press without a matching
                // release keeps feeding moves into the same entity.
                EndDrawShape(new EntPoint(e.X, e.Y));
                IsMouseLeftDown = false;
            }
        }

        private void RecordCom_PenDrawEventHandler(DotAction dottype, EntPoint entPt)
        {
            // BeginInvoke posts the work to this form's UI thread, because the handler touches
            // controls and bitmaps. Pointer mode is checked inside the posted action, so it
            // reflects the mode at the moment the action runs.
            this.BeginInvoke(new Action(() =>
            {
                if (InsertImg.DrawType == DrawPointerType.DrawPointer)
                    return;
                Console.WriteLine(String.Format("{0:yyyy/MM/dd h:mm:ss.ffff} FrmGraphicTools.RecordCom_PenDrawEventHandler(): {1} Start", DateTime.Now, dottype));
                // 模拟鼠标
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, entPt.Point.X, entPt.Point.Y, 0);
                switch (dottype)
                {
                    case DotAction.Down:
                        // On pen-down both windows are activated before the stroke starts. PenUp
                        // has no action; the stroke is closed only by Up.
                        FrmScreenDrawPalette.Activate();
                        this.Activate();
                        StartDrawShape(entPt);
                        break;
                    case DotAction.Move:
                        DrawingEntity(entPt);
                        break;
                    case DotAction.Up:
                        EndDrawShape(entPt);
                        break;
                    case DotAction.PenUp:
                        break;
                }
                Console.WriteLine(String.Format("{0:yyyy/MM/dd h:mm:ss.ffff} FrmGraphicTools.RecordCom_PenDrawEventHandler(): ({1},{2})End", DateTime.Now, entPt.Point.X, entPt.Point.Y));
            }));
        }

        private void RecordCom_manualHandler(UserAction action)
        {
            switch (action)
            {
                // Starts a fresh bitmap of the form's size. Outside pointer mode it is filled with
                // the alpha-1 background that RedrawAllThrough uses, otherwise it stays fully
                // transparent.
                case UserAction.ClearScreen:
                    if (FrmScreenDrawPalette.BitData != null)
                    {
                        FrmScreenDrawPalette.BitData.Dispose();
                        FrmScreenDrawPalette.BitData = null;
                    }
                    FrmScreenDrawPalette.BitData = new Bitmap(this.Width, this.Height);
                    Graphics ggggg = Graphics.FromImage(FrmScreenDrawPalette.BitData);
                    if ((InsertImg.DrawType != DrawPointerType.DrawPointer))
                    {
                        ggggg.Clear(Color.FromArgb(1, 0, 0, 0));
                    }
                    ggggg.Dispose();
                    FrmScreenDrawPalette.SetBits(0xff);
                    break;
            }
        }

        private void UcGraphicToolsCommand(DrawPointerType obj)
        {
            // Pointer and touch modes switch to the through canvas, and touch mode also forces
            // TopMost. The eraser and every other tool use the non-through canvas.
            switch (obj)
            {
                case DrawPointerType.DrawPointer:
                    this.ShowThrough();
                    break;
                case DrawPointerType.DrawEraser:
                    this.HideThrough();
                    break;
                case DrawPointerType.DrawTouch:
                    this.ShowThrough();
                    this.TopMost = true;
                    break;
                default:
                    this.HideThrough();
                    break;
            }

        }
        #endregion

        #region UI相关
        /// <summary>
        /// 前进后退
        /// </summary>
        /// <param name="undo">ture 往后退一步；false 往前进一步</param>
        public void RecieveUnDoOpt(bool undo)
        {
            // SptData moves one step back or forward, then the whole canvas is rebuilt with
            // RedrawAllThrough from the entity list.
            if (undo)
                SptData.BackAOpter();
            else
                SptData.FrontAOpter();
            RedrawAllThrough();
        }

        private void E_DataBreakHandler(object sender, EventArgs e)
        {
            // 添加撤销
            UserActionObj uao = new UserActionObj(E_UserAction.MODIFY, null);
            // The sender must be a List<int> of entity indexes, or the cast throws. Those indexes
            // are recorded as one MODIFY step so the change can be undone.
            uao.ModifyProp = MODIFYPROP.MODIFY_DRAW_ELE;
            uao.PointToDrawDataIndexs.AddRange((List<int>)sender);
            SptData.AddOpter(uao);
        }

        /// <summary>
        /// Static, so the lock in EndDrawShape is shared by every instance of this form; no other
        /// method here takes it.
        /// </summary>
        private static object SyncOjb = new object();
        /// <summary>
        /// 开始绘制图形
        /// </summary>
        /// <param name="entPt">鼠标所在xy</param>
        private void StartDrawShape(EntPoint entPt)
        {
            // Resetting to 0 means the eraser's first EraseAction sees ClickNum % 3 == 0 and
            // refreshes at once.
            ClickNum = 0;
            if (UcGraphicTools.FrmPalette.Visible)
                UcGraphicTools.FrmPalette.Visible = false;

            switch (InsertImg.DrawType)
            {
                case DrawPointerType.DrawEraser://橡皮擦
                    EraseAction(entPt, IsStart: true);
                    break;
                case DrawPointerType.DrawPointer://放大镜，不需要画图形
                    break;
                default:
                    // Shapes other than the pen keep a clone of the current canvas in BitBack.
                    // RedrawBack restores it on every preview, so only the shape being dragged is
                    // redrawn. The pen skips this because it draws each segment directly onto the
                    // canvas.
                    if (InsertImg.DrawType != DrawPointerType.DrawPen)
                    {
                        if (this.BitBack != null)
                        {
                            this.BitBack.Dispose();
                            this.BitBack = null;
                        }
                        this.BitBack = (Bitmap)FrmScreenDrawPalette.BitData.Clone();//复制一个背景图
                    }
                    // Index is the list count taken before the Add below, so it equals the
                    // entity's position in RecordCom.DrawNewDatas.
                    CurEntity = new ScDrawData()
                    {
                        Index = RecordCom.DrawNewDatas.Count,
                        DrawTypeNum = InsertImg.DrawType
                    };
                    var ss = RecordCtrl.recordModal.drawModal.CurDrawSource[CurEntity.DrawTypeNum];
                    Color orgCl = ss.Color;
                    // The marker keeps the source RGB but uses alpha 120. For example, opaque red
                    // (255,255,0,0) becomes (120,255,0,0); other tools keep the source alpha
                    // unchanged.
                    CurEntity.PenColor = (InsertImg.DrawType == DrawPointerType.DrawMarker) ?
                        Color.FromArgb(120, orgCl.R, orgCl.G, orgCl.B) : Color.FromArgb(orgCl.A, orgCl.R, orgCl.G, orgCl.B);
                    CurEntity.PenWidth = ss.Thickness;
                    CurEntity.StartPoint = entPt.Point;
                    CurEntity.EntityPointCollector.Add(entPt);
                    RecordCom.DrawNewDatas.Add(CurEntity);
                    StartPoint = entPt.Point;
                    EndPoint = new Point(StartPoint.X, StartPoint.Y);
                    break;
            }


        }
        /// <summary>
        /// 绘制图形
        /// </summary>
        private void DrawingEntity(EntPoint entPt)
        {
            // Only every 5th move pushes pixels to the screen. Moves 1 to 4 draw into the bitmap
            // or point list, move 5 refreshes, and EndDrawShape always refreshes.
            ClickNum++;
            bool IsDraw = false;
            if (ClickNum % 5 == 0)
                IsDraw = true;
            switch (InsertImg.DrawType)
            {
                case DrawPointerType.DrawPen:
                    DrawShape(entPt, IsDraw);
                    break;
                case DrawPointerType.DrawEraser:
                    EraseAction(entPt);
                    break;
                default:
                    DrawAllElements(entPt, IsDraw);
                    break;
            }
        }
        /// <summary>
        /// 结束绘图
        /// </summary>
        /// <param name="entPt">鼠标坐标</param>
        private void EndDrawShape(EntPoint entPt)
        {
            lock (SyncOjb)
            {
                // index points at the last entity, which is the one StartDrawShape appended for
                // this stroke; it is -1 when the list is empty.
                EndPoint = entPt.Point;
                int index = RecordCom.DrawNewDatas.Count - 1;
                bool ToAdd = true; // 是否需要添加撤销操作
                switch (InsertImg.DrawType)// 根据绘图模式绘图
                {
                    case DrawPointerType.DrawPen:
                        DrawShape(entPt, true);
                        break;
                    case DrawPointerType.DrawEraser:
                        // Erasing never records an ADD undo step here.
                        ToAdd = false;
                        EraseAction(entPt, isUp: true);
                        break;
                    default:
                        DrawAllElements(entPt, true); // 调用保存方法保存数据坐标
                        if (CurEntity != null)
                        {
                            // Writes CurEntity back into the slot at index, but only when the list
                            // holds more than one entity.
                            if (RecordCom.DrawNewDatas.Count > 1)
                                RecordCom.DrawNewDatas[index] = CurEntity;
                        }
                        break;
                }
                if (ToAdd)
                {
                    // With an empty list there is nothing to record, so the method returns while
                    // still inside the lock.
                    if (index < 0)
                        return;
                    // GetData is called on the finished entity before it is stored as an ADD undo
                    // step that carries both its index and the object itself.
                    RecordCom.DrawNewDatas[index].GetData();
                    UserActionObj uao = new UserActionObj(E_UserAction.ADD, null);
                    uao.PointToDrawDataIndexs.Add(index);
                    uao.dobj = RecordCom.DrawNewDatas[index];
                    SptData.AddOpter(uao);//添加撤销
                    RecordCtrl.Current.SendMsgIn(true, false);  //更新白板
                    // The counter rises from 0 to 1 after the first completed stroke and never
                    // goes above 1 here.
                    if (RecordCom.IsContinueDrawing < 1)//第一笔点击写入
                    {
                        RecordCom.IsContinueDrawing++;
                    }
                }
            }
        }
        /// <summary>
        /// 绘制线条形的图形
        /// </summary>
        /// <param name="entPt">鼠标坐标</param>
        /// <param name="isCuringGraphics">是否更新界面</param>
        private void DrawShape(EntPoint entPt, bool isCuringGraphics)
        {
            // Each call draws one round-capped segment from the last collected point to the new
            // point, then appends the new point. The start point added in StartDrawShape therefore
            // gives the first segment its origin.
            using (Graphics g = Graphics.FromImage(FrmScreenDrawPalette.BitData))
            {
                ControlsStyle.SetGraphicsStyle(g);
                // The width comes from the point's GetDiameter applied to the entity's base
                // PenWidth, so it can change from one segment to the next.
                float PenWidth = entPt.GetDiameter(CurEntity.PenWidth);
                using (Pen pen = new Pen(CurEntity.PenColor, PenWidth))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    pen.LineJoin = LineJoin.Round;
                    if (CurEntity.EntityPointCollector.Count > 0)
                        g.DrawLine(pen, CurEntity.EntityPointCollector.LastOrDefault().Point, entPt.Point);
                }
                CurEntity.EntityPointCollector.Add(entPt);
            }

            if (isCuringGraphics)
            {
                FrmScreenDrawPalette.SetBits(0xff);
            }
        }
        /// <summary>
        /// 绘制矩形、椭圆···等一般图形
        /// </summary>
        /// <param name="entPt">鼠标坐标</param>
        /// <param name="isdraw">是否绘制到背景图上</param>
        private void DrawAllElements(EntPoint entPt, bool isdraw)
        {
            Point p = entPt.Point;
            // The marker keeps every point it passes through. Other shapes keep exactly two
            // points, the start and the latest position, which is overwritten in place. For
            // example, a start at (10,10) followed by moves to (20,30) and (40,50) leaves
            // [(10,10),(40,50)].
            if (CurEntity.DrawTypeNum == DrawPointerType.DrawMarker)//马克笔
                CurEntity.EntityPointCollector.Add(new EntPoint(p.X, p.Y));
            else
            {
                if (CurEntity.EntityPointCollector.Count == 1)
                    CurEntity.EntityPointCollector.Add(new EntPoint(p.X, p.Y));
                if (CurEntity.EntityPointCollector.Count > 1)
                    CurEntity.EntityPointCollector[1].Point = p;
            }
            // The preview is repainted only when asked: every 5th move, and always on release.
            if (isdraw) RedrawBack();
        }
        /// <summary>
        /// 擦除
        /// </summary>
        private void EraseAction(EntPoint entPt, bool IsStart = false, bool isUp = false)
        {
            switch (InsertImg.delAction)
            {
                // Object mode asks RecordCom to delete whatever lies at the point. A full redraw
                // happens only if something was actually removed.
                case DelAction.ObjectToWipe://对象模式
                    if (RecordCom.DeleteObj(entPt.Point))
                    {
                        RedrawAllThrough();
                    }
                    break;
                case DelAction.PointToWipe://像素模式
                    if (FrmScreenDrawPalette.BitData != null)
                    {
                        // One eraser is created lazily for the whole stroke and bound to the
                        // canvas bitmap that exists at that moment. On release it runs
                        // ModifyImgBack and is dropped, so the next stroke gets a new one.
                        if (Eraser == null)
                        {
                            Eraser = new EraseImgOpter(null, FrmScreenDrawPalette.BitData);
                        }
                        if (InsertImg.DrawType != DrawPointerType.DrawPointer)
                            Eraser.DelPt1(entPt.Point, IsStart);
                        else
                            Eraser.DelPt(entPt.Point, IsStart);
                        // The non-short-circuit "|" evaluates both tests. The screen refreshes on
                        // every 3rd move and always on release.
                        if (ClickNum % 3 == 0 | isUp)
                        {
                            FrmScreenDrawPalette.SetBits(0xff);
                        }
                        if (isUp)
                        {
                            Eraser.ModifyImgBack();
                            Eraser = null;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 重绘画布模式为笔与笔穿透模式
        /// </summary>
        private void ShowThrough()
        {
            // Redraws only on the change from non-through to through, so repeated pointer or touch
            // commands don't rebuild the canvas.
            if (!this.IsThrough)
                this.RedrawAll();
            this.IsThrough = true;
        }
        /// <summary>
        /// 重绘画布模式为不可穿透模式
        /// </summary>
        private void HideThrough()
        {
            // IsThrough must be cleared before RedrawAllThrough runs, because that method reads it
            // to decide whether to lay down the alpha-1 background.
            bool wasThrough = this.IsThrough;
            this.IsThrough = false;
            if (wasThrough)
                this.RedrawAllThrough();
        }

        /// <summary>
        /// 全部重绘，写入背景图中
        /// </summary>
        private void RedrawAll()
        {
            if (FrmScreenDrawPalette.BitData != null)
            {
                FrmScreenDrawPalette.BitData.Dispose();
                FrmScreenDrawPalette.BitData = null;
            }
            // Starts from a fully transparent bitmap with no background fill, then replays every
            // entity onto it.
            FrmScreenDrawPalette.BitData = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(FrmScreenDrawPalette.BitData);
            BufferedGraphics bufferImg = BufferedGraphicsManager.Current.Allocate(g, new Rectangle(0, 0, this.Width, this.Height));
            ControlsStyle.SetGraphicsStyle(g);
            GetGraphicTrack(g, FrmScreenDrawPalette.BitData);
            bufferImg.Dispose();
            g.Dispose();
            FrmScreenDrawPalette.SetBits(0xff);
        }
        /// <summary>
        /// 全部重绘，带穿透功能写入背景图中
        /// </summary>
        private void RedrawAllThrough()
        {
            if (FrmScreenDrawPalette.BitData != null)
            {
                FrmScreenDrawPalette.BitData.Dispose();
                FrmScreenDrawPalette.BitData = null;
            }
            // Discards the old canvas before rebuilding it from the full entity list.
            FrmScreenDrawPalette.BitData = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(FrmScreenDrawPalette.BitData);
            if (InsertImg.DrawType != DrawPointerType.DrawPointer && !this.IsThrough)
            {
                // Every non-through mode except the pointer starts from a near-invisible alpha-1
                // fill, while pointer and through modes keep alpha 0. This is what
                // makes this the non-through redraw and RedrawAll the through one.
                g.Clear(Color.FromArgb(1, 0, 0, 0));
            }
            BufferedGraphics bufferImg = BufferedGraphicsManager.Current.Allocate(g, new Rectangle(0, 0, this.Width, this.Height));
            ControlsStyle.SetGraphicsStyle(g);
            GetGraphicTrack(g, FrmScreenDrawPalette.BitData);
            bufferImg.Dispose();
            g.Dispose();
            FrmScreenDrawPalette.SetBits(0xff);
        }
        /// <summary>
        /// 重绘当前图层
        /// </summary>
        private void RedrawBack()
        {
            if (FrmScreenDrawPalette.BitData != null)// 释放之前的背景区域
            {
                FrmScreenDrawPalette.BitData.Dispose();
                FrmScreenDrawPalette.BitData = null;
            }
            // Restores the snapshot taken at stroke start, or a blank bitmap if none exists, then
            // draws only CurEntity on top. This gives the rubber-band preview for rectangles,
            // ellipses, lines and the marker.
            if (BitBack != null)
            {
                FrmScreenDrawPalette.BitData = (Bitmap)BitBack.Clone();
            }
            else
            {
                FrmScreenDrawPalette.BitData = new Bitmap(this.Width, this.Height);
            }

            Graphics Back = Graphics.FromImage(FrmScreenDrawPalette.BitData);
            BufferedGraphics bufferImg = BufferedGraphicsManager.Current.Allocate(Back, new Rectangle(0, 0, this.Width, this.Height));
            ControlsStyle.SetGraphicsStyle(Back);
            RecordCom.DrawElement(Back, CurEntity);
            bufferImg.Dispose();
            Back.Dispose();
            FrmScreenDrawPalette.SetBits(0xff);
        }
        /// <summary>
        /// 获取非穿透
        /// </summary>
        /// <param name="bit"></param>
        private static unsafe void GetNoThroughImg(Bitmap bit)
        {
            // In Format32bppArgb each pixel is stored as the bytes B, G, R, A, so byte 3 is alpha.
            // Every pixel's alpha is set to 1, and offset skips the padding at the end of each
            // row.
            BitmapData bitData = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte* PixelColr = (byte*)bitData.Scan0.ToPointer();
            int offset = bitData.Stride - bit.Width * 4;
            for (short j = 0; j < bit.Height; j++)
            {
                for (short i = 0; i < bit.Width; i++)
                {
                    PixelColr[3] = 1;
                    PixelColr += 4;
                }
                PixelColr += offset;
            }
            bit.UnlockBits(bitData);
        }
        /// <summary>
        /// 是否穿透
        /// </summary>
        /// <param name="through">是否穿透</param>
        private static unsafe void GetThroughImg(Bitmap bit, bool through = false)
        {
            // Returns at once for a null or zero-width bitmap.
            if (bit == null || bit.Width == 0) return;
            // Alpha becomes 0 for through and 1 otherwise. Only pixels whose alpha is already
            // below 2 are changed, so any visible stroke pixel keeps its own alpha.
            byte a = (byte)(through ? 0 : 1);
            BitmapData bitData = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height),
                ImageLockMode.ReadWrite,
                PixelFormat.Format32bppArgb);
            byte* PixelColr = (byte*)bitData.Scan0.ToPointer();
            int offset = bit.Width * 4 - bitData.Stride;
            for (short i = 0; i < bit.Height; i++)
            {
                for (short j = 0; j < bit.Width; j++)
                {
                    // 如果之前修改过，那就要保底
                    if (PixelColr[3] < 2)
                        PixelColr[3] = a;
                    PixelColr += 4;
                }
                PixelColr += offset;
            }
            bit.UnlockBits(bitData);
        }
        /// <summary>
        /// 画出所有的轨迹
        /// </summary>
        /// <param name="g">画图</param>
        /// <param name="bit"></param>
        private static void GetGraphicTrack(Graphics g, Bitmap bit)
        {
            // Entities are painted in list order, so later ones cover earlier ones. Entities whose
            // IsExist is false are skipped.
            foreach (ScDrawData dEntity in RecordCom.DrawNewDatas)
            {
                if (dEntity.IsExist)
                {
                    // Entities marked IsBreak are drawn from their stored ImgData at their Rect's
                    // location, in their pen color, instead of through RecordCom.DrawElement.
                    if (dEntity.IsBreak)
                    {
                        if (dEntity.ImgData != null)
                        {
                            dEntity.ImgData.DrawImgFromDataSc(bit, dEntity.PenColor, dEntity.Rect.Location);
                        }
                    }
                    else
                    {
                        RecordCom.DrawElement(g, dEntity);
                    }
                }
            }
        }
        /// <summary>
        /// 获取一个子区域图片
        /// </summary>
        /// <param name="pt1">鼠标按下位置</param>
        /// <param name="pt2">鼠标松开位置</param>
        /// <param name="x">起点横坐标(输出）</param>
        /// <param name="y">起点纵坐标（输出）</param>
        /// <returns>子区域图片</returns>
        private Bitmap GetSubRegion(Point pt1, Point pt2, out int x, out int y)
        {
            // The box around the two points is widened by the pen width on every side, and the
            // line is drawn relative to it. For example, (10,20) to (50,5) with width 3 gives x=7,
            // y=2, size 46x21, and a line from (3,18) to (43,3).
            x = Math.Min(pt1.X, pt2.X);
            y = Math.Min(pt1.Y, pt2.Y);
            int width = Math.Abs(pt1.X - pt2.X);
            int height = Math.Abs(pt1.Y - pt2.Y);
            // The cast truncates a fractional pen width, so a width of 2.5 pads by 2.
            int offset = (int)CurEntity.PenWidth;
            x = x - offset;
            y = y - offset;
            Rectangle rect = new Rectangle(x, y, width + 2 * offset, height + 2 * offset);
            Bitmap SubRegion = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(SubRegion);
            ControlsStyle.SetGraphicsStyle(g);
            using (Pen p = new Pen(CurEntity.PenColor, CurEntity.PenWidth))
            {
                g.DrawLine(p, new Point(pt1.X - x, pt1.Y - y), new Point(pt2.X - x, pt2.Y - y));
            }
            g.Dispose();
            return SubRegion;
        }

        #endregion
    }
}
