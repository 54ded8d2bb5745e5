/*
 * Recording page: a toolbar strip on top and a content panel below. Start maps the requested
 * operation to one of three modes (PowerPoint, screen, or whiteboard by default), configures the
 * toolbar, hooks its events and then builds that mode's UI. Each mode publishes its capture area
 * to GLobalRecord.Rect and RecordCtrl.SetRegion: the canvas for the whiteboard, the main form's
 * whole screen for the others. Inital may set the workspace folder beforehand. Stop undoes Start's
 * subscriptions and tears the tools down, and the IsStarted flag makes extra Stop calls no-ops.
 */
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealPage
{
    /// <summary>
    /// 录制视图：顶部录制工具条（UcRecordHead），按操作进入白板、屏幕或 PowerPoint 录制。
    /// 白板录制：左侧绘图工具（UcGraphicTools）、中间画布（CPicEdite）、右侧页列表（UcDrawingPalettePreview）；
    /// 屏幕录制：批注层（FrmGraphicTools）；PowerPoint 录制：打开演示文稿（CenterCtrl.SoftwareCmd.Open()）。
    /// </summary>
    public partial class UcRecordSubView : UcBaseView
    {
        #region 控件
        /// <summary>
        /// 录制工具条所在的区域（RecordHeadCtrl 在屏幕录制时收起/展开它）
        /// </summary>
        public Panel PicRecordHead { get; private set; }

        private UcRecordHead RecordHead;

        private Panel PnlContent;

        /// <summary>
        /// Created only in whiteboard mode; Stop disposes it and clears the field, and the size,
        /// thumbnail and subtitle code check for null.
        /// </summary>
        private CPicEdite PicEdite;

        private UcGraphicTools GraphicTools;

        private UcDrawingPalettePreview PalettePreview;

        /// <summary>
        /// Created only in screen mode and cleared in Stop, so the handlers that use it test for
        /// null.
        /// </summary>
        private FrmGraphicTools FrmGraphicTools;
        #endregion

        /// <summary>
        /// Starts as whiteboard, and Start keeps the previous value when it is not given an
        /// operation.
        /// </summary>
        private SubViewModel_Operation CurOperation { get; set; } = SubViewModel_Operation.SubView_DrawingPalette_Initial;

        /// <summary>
        /// Start 之后为 true；未启动的视图 Stop 时无事可做
        /// </summary>
        private bool IsStarted { get; set; } = false;

        public UcRecordSubView()
        {
            this.PnlContent = new Panel() { Dock = DockStyle.Fill, BackColor = Color.FromArgb(240, 240, 240) };
            // A RecdHeadHeight of zero or less falls back to 60 px.
            this.PicRecordHead = new Panel() { Dock = DockStyle.Top, Height = GLobalRecord.RecdHeadHeight > 0 ? GLobalRecord.RecdHeadHeight : 60 };
            this.RecordHead = new UcRecordHead() { Dock = DockStyle.Fill };
            this.PicRecordHead.Controls.Add(this.RecordHead);
            // The control added last is docked first, so the header takes its top strip before the
            // content panel fills the rest.
            this.Controls.Add(this.PnlContent);
            this.Controls.Add(this.PicRecordHead);
        }

        #region UcBaseView
        /// <summary>
        /// 工作空间（白板页图片）
        /// </summary>
        public override void Inital(object obj)
        {
            // A non-string argument leaves the workspace folder unchanged.
            if (obj is string path)
                RecordCtrl.recordModal.sourceModal.DirWorkspace = path;
        }

        /// <summary>
        /// 按操作进入录制方式
        /// </summary>
        public override void Start(object obj)
        {
            if (obj is SubViewModel_Operation operation)
                CurOperation = operation;
            IsStarted = true;
            SubViewModel_Record record;
            // Example: SubView_Screen_Initial → ScreenRecording. Every value except the PowerPoint
            // and screen ones, including the default, gives whiteboard recording.
            switch (CurOperation)
            {
                case SubViewModel_Operation.SubView_PowerPoint_Initial:
                    record = SubViewModel_Record.PowerPointRecording;
                    break;
                case SubViewModel_Operation.SubView_Screen_Initial:
                    record = SubViewModel_Record.ScreenRecording;
                    break;
                default:
                    record = SubViewModel_Record.DrawingPaletteRecording;
                    break;
            }
            RecordHead.SetRecordType(record);
            RecordHead.SetStyle(record);
            RecordHead.Initialize();
            // These handlers are added on every Start and removed only by Stop, so each Start
            // needs a matching Stop or the handlers run twice.
            RecordHead.StartLukeHandler += RecordHead_StartLukeHandler;
            RecordHead.EndLukeHandler += RecordHead_EndLukeHandler;
            RecordHead.E_ShowWordLukeHandler += FrmSubtitle.Instance.E_ShowWordDalbedexHandler;
            RecordHead.E_ShowDrawSethandler += RecordHead_E_ShowDrawSethandler;
            RecordHead.RecievePenDrawDotData += RecordHead_RecievePenDrawDotData;
            RecordHead.SendCmdCodeToView += RecordHead_SendCmdCodeToView;
            RecordCtrl.Current.E_GetCtrlImgHandler += Current_E_GetCtrlImgHandler;
            CenterCtrl.Instance.RecordSubViewController(CurOperation);

            switch (record)
            {
                case SubViewModel_Record.DrawingPaletteRecording:
                    StartDrawingPalette();
                    break;
                case SubViewModel_Record.ScreenRecording:
                    StartScreen();
                    break;
                case SubViewModel_Record.PowerPointRecording:
                    StartPowerPoint();
                    break;
            }
            FrmSubtitle.Instance.SetStyle();
        }

        /// <summary>
        /// Esc 退出：PowerPoint 已由 CenterCtrl 关闭，这里收起批注层
        /// </summary>
        public override void RecoveryChgPage(object obj)
        {
            FrmGraphicTools?.HideData();
        }

        /// <summary>
        /// 离开录制视图：停止工具条服务，收起各工具，释放画布
        /// </summary>
        public override void Stop()
        {
            // Guards against a second Stop, or a Stop without Start, removing handlers and
            // disposing tools again.
            if (!IsStarted) return;
            IsStarted = false;
            RecordHead.StartLukeHandler -= RecordHead_StartLukeHandler;
            RecordHead.EndLukeHandler -= RecordHead_EndLukeHandler;
            RecordHead.E_ShowWordLukeHandler -= FrmSubtitle.Instance.E_ShowWordDalbedexHandler;
            RecordHead.E_ShowDrawSethandler -= RecordHead_E_ShowDrawSethandler;
            RecordHead.RecievePenDrawDotData -= RecordHead_RecievePenDrawDotData;
            RecordHead.SendCmdCodeToView -= RecordHead_SendCmdCodeToView;
            RecordCtrl.Current.E_GetCtrlImgHandler -= Current_E_GetCtrlImgHandler;
            if (this.IsHandleCreated) RecordHead.StopServer();
            UcGraphicTools.HideFrmPalette();
            FrmSubtitle.Instance.Visible = false;
            if (GraphicTools != null)
            {
                GraphicTools.Termination();
                // Must pass the same tools and preview instances WirePen got, so the same
                // delegates are removed.
                UnwirePen(GraphicTools, PalettePreview);
            }
            PalettePreview?.Stop();
            if (FrmGraphicTools != null)
            {
                // Screen mode was wired with no preview, so none is passed here either.
                UnwirePen(FrmGraphicTools.UcDrawingPalette, null);
                RecordHead.E_ScAndPenUndoOptHandler -= FrmGraphicTools.RecieveUnDoOpt;
                FrmGraphicTools.Termination();
                FrmGraphicTools.Close();
                FrmGraphicTools = null;
            }
            // Also removed here in case the open callback never arrived; removing a handler that
            // is no longer attached has no effect.
            if (CurOperation == SubViewModel_Operation.SubView_PowerPoint_Initial)
                CenterCtrl.Instance.SoftwareCmd.E_OpenAfterHandler -= SoftwareCmd_E_OpenAfterHandler;
            PicEdite?.Dispose();
            PicEdite = null;
        }
        #endregion

        #region 三种录制
        /// <summary>
        /// 白板录制：画布、绘图工具与页列表，页操作经 RecordCtrl 的面板表送达
        /// </summary>
        private void StartDrawingPalette()
        {
            // The Fill canvas is added before the Left and Right panels, so those dock first and
            // the canvas takes the middle.
            PicEdite = new CPicEdite() { Dock = DockStyle.Fill };
            GraphicTools = new UcGraphicTools(PicEdite) { Dock = DockStyle.Left };
            PalettePreview = new UcDrawingPalettePreview() { Dock = DockStyle.Right };
            PnlContent.Controls.Add(PicEdite);
            PnlContent.Controls.Add(GraphicTools);
            PnlContent.Controls.Add(PalettePreview);
            RecordCtrl.Current.Intial(new Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl>()
            {
                { TypeILKRecorderCtrl.CPICEDITE, PicEdite },
                { TypeILKRecorderCtrl.CPICPREVIEW, PalettePreview }
            });
            // The canvas is also published through GLobalRecord.Control.
            GLobalRecord.Control = PicEdite;
            // The handler is hooked before the explicit call below, so the region is set once now
            // and again on every later resize.
            PicEdite.SizeChanged += PicEdite_SizeChanged;
            WirePen(GraphicTools, PalettePreview);
            PalettePreview.initial(ref RecordCtrl.recordModal.sourceModal);
            PicEdite_SizeChanged(null, null);
        }

        /// <summary>
        /// 屏幕录制：整屏录制，批注层盖在屏幕上
        /// </summary>
        private void StartScreen()
        {
            // The capture area is set before the annotation layer appears.
            SetScreenRect();
            FrmGraphicTools = new FrmGraphicTools();
            WirePen(FrmGraphicTools.UcDrawingPalette, null);
            // Toolbar undo requests go to the annotation layer; Stop removes this handler.
            RecordHead.E_ScAndPenUndoOptHandler += FrmGraphicTools.RecieveUnDoOpt;
            FrmGraphicTools.Show();
            FrmGraphicTools.ShowData();
        }

        /// <summary>
        /// PowerPoint 录制：打开演示文稿，放映窗口整屏录制；打开失败回到录制主页
        /// </summary>
        private void StartPowerPoint()
        {
            SetScreenRect();
            // Subscribed before Open, so a completion raised during Open is not missed.
            CenterCtrl.Instance.SoftwareCmd.E_OpenAfterHandler += SoftwareCmd_E_OpenAfterHandler;
            CenterCtrl.Instance.SoftwareCmd.Open();
        }

        private void SoftwareCmd_E_OpenAfterHandler(object sender, EventArgs e)
        {
            // A one-shot handler: it removes itself on the first callback.
            CenterCtrl.Instance.SoftwareCmd.E_OpenAfterHandler -= SoftwareCmd_E_OpenAfterHandler;
            GLobalRecord.IsLoadPPT = false;
            // Only a boxed true counts as opened; false, null or any other sender sends the user
            // back to the record main view. BeginInvoke queues that switch on the main form's
            // thread.
            if (sender is bool opened && opened) return;
            CenterCtrl.Instance.FrmMain.BeginInvoke(new Action(() =>
                CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView)));
        }
        #endregion

        #region 工具条事件
        /// <summary>
        /// 点阵笔：连接、颜色、绘制、翻页交给绘图工具与页列表
        /// </summary>
        private void WirePen(UcGraphicTools tools, UcDrawingPalettePreview preview)
        {
            RecordHead.E_PenOpenHandler += tools.RecievePenconnect;
            RecordHead.E_PenChsHandler += tools.RecieveHandlerPen;
            // Colour changes go to the shared UcGraphicTools.FrmPalette, not to the tools instance
            // passed in.
            RecordHead.E_PenChsColorHandler += UcGraphicTools.FrmPalette.RecieveHandlerPen;
            if (preview != null) RecordHead.E_PenPageHandler += preview.RecieveHandlerPen;
        }

        private void UnwirePen(UcGraphicTools tools, UcDrawingPalettePreview preview)
        {
            RecordHead.E_PenOpenHandler -= tools.RecievePenconnect;
            RecordHead.E_PenChsHandler -= tools.RecieveHandlerPen;
            RecordHead.E_PenChsColorHandler -= UcGraphicTools.FrmPalette.RecieveHandlerPen;
            if (preview != null) RecordHead.E_PenPageHandler -= preview.RecieveHandlerPen;
        }

        /// <summary>
        /// 点阵笔的笔迹交给画布或批注层（RecordCom.PenDrawEventHandler）
        /// </summary>
        private void RecordHead_RecievePenDrawDotData(VeldaVo.SmartPenHelper.DotData dot)
        {
            // The dot's coordinates are truncated to whole pixels, e.g. 12.7 → 12, and its width
            // is passed on unchanged.
            RecordCom.PenDraw(dot.MouseAction, new Core.Model.ShapeObject.EntPoint((int)dot.PT.X, (int)dot.PT.Y, dot.Width));
        }

        /// <summary>
        /// 工具条的“打开/关闭画板”：屏幕录制时显示或收起批注工具
        /// </summary>
        private void RecordHead_SendCmdCodeToView(UcRecordHead.CmdCode code)
        {
            // Outside screen mode there is no annotation layer, so every command is ignored.
            if (FrmGraphicTools == null) return;
            switch (code)
            {
                case UcRecordHead.CmdCode.SwitchFrmDrawingPalette:
                    FrmGraphicTools.Visible = !FrmGraphicTools.Visible;
                    break;
                case UcRecordHead.CmdCode.VisibleFrmDrawingPalette:
                    FrmGraphicTools.Visible = true;
                    break;
                case UcRecordHead.CmdCode.HiddenFrmDrawingPalette:
                    FrmGraphicTools.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 录制开始：工具条打开录制器（StartRecord），显示字幕条
        /// </summary>
        private void RecordHead_StartLukeHandler(object sender, EventArgs e)
        {
            RecordHead.StartRecord(sender, e);
            // The subtitle bar appears only when the subtitle setting is on; the recorder starts
            // either way.
            if (!RecordCtrl.recordModal.drawModal.IsShowSubtitle) return;
            // Anchors the bar's bottom to the capture area's bottom. For example, a 600 px canvas
            // with an 80 px bar gives y 520 within the canvas; with a full screen of height 1080
            // at top 0, it gives y 1000.
            Point start = PicEdite != null ? PicEdite.PointToScreen(new Point(0, PicEdite.Height - FrmSubtitle.Instance.Height))
                : new Point(GLobalRecord.Rect.Left, GLobalRecord.Rect.Top + GLobalRecord.Rect.Height - FrmSubtitle.Instance.Height);
            FrmSubtitle.Instance.Intial(start);
            FrmSubtitle.Instance.ClearStr();
            FrmSubtitle.Instance.Show();
        }

        /// <summary>
        /// 录制结束：收起字幕条
        /// </summary>
        private void RecordHead_EndLukeHandler(object sender, EventArgs e)
        {
            FrmSubtitle.Instance.ClearStr();
            FrmSubtitle.Instance.Visible = false;
        }

        /// <summary>
        /// 工具条要求收起调色板（sender 为 false）
        /// </summary>
        private void RecordHead_E_ShowDrawSethandler(object sender, EventArgs e)
        {
            // Only an explicit false hides the palette; true or a non-bool sender is ignored.
            if (sender is bool show && !show)
                UcGraphicTools.HideFrmPalette();
        }
        #endregion

        #region 录制区域
        /// <summary>
        /// 页列表取当前页缩略图：画布的图像
        /// </summary>
        private void Current_E_GetCtrlImgHandler(ref Bitmap bit)
        {
            // Leaves bit untouched when there is no canvas or it has zero size, since a Bitmap
            // cannot have a zero dimension.
            if (PicEdite == null || PicEdite.Width <= 0 || PicEdite.Height <= 0) return;
            bit = new Bitmap(PicEdite.Width, PicEdite.Height);
            PicEdite.DrawToBitmap(bit, new Rectangle(0, 0, PicEdite.Width, PicEdite.Height));
        }

        /// <summary>
        /// 白板录制的区域是画布
        /// </summary>
        private void PicEdite_SizeChanged(object sender, EventArgs e)
        {
            if (PicEdite == null) return;
            // Before the canvas has a handle, its Location (relative to its parent) is used
            // instead of screen coordinates.
            Point p = PicEdite.IsHandleCreated ? PicEdite.PointToScreen(Point.Empty) : PicEdite.Location;
            GLobalRecord.Rect = new RECT() { Left = p.X, Top = p.Y, Width = PicEdite.Width, Height = PicEdite.Height };
            RecordCtrl.Current.SetRegion(new Rectangle(p, PicEdite.Size));
        }

        /// <summary>
        /// 屏幕与 PowerPoint 录制的区域是主窗体所在的屏幕；工具条以下取主窗体的透明色，录到的是其下的屏幕
        /// </summary>
        private void SetScreenRect()
        {
            // Pixels in the transparency key colour become see-through, so the content panel shows
            // whatever lies beneath the main form, and that is what gets recorded.
            PnlContent.BackColor = ProjectVariables.FromTranColor;
            CenterCtrl.Instance.FrmMain.TransparencyKey = ProjectVariables.FromTranColor;
            // The capture area is the monitor holding the main form; for example, on a second
            // screen it starts at that screen's left, such as 1920.
            Rectangle bounds = Screen.FromControl(CenterCtrl.Instance.FrmMain).Bounds;
            GLobalRecord.Rect = new RECT() { Left = bounds.Left, Top = bounds.Top, Width = bounds.Width, Height = bounds.Height };
            RecordCtrl.Current.SetRegion(bounds);
        }
        #endregion
    }
}
