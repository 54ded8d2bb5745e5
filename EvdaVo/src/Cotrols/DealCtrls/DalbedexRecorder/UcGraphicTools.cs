/*
 * Vertical drawing toolbar for two recording modes, chosen by the static RecordCom.Type: palette
 * recording, which edits through a CPicEdite surface, and screen recording, which has no surface.
 * A tool click goes through PictureBox_Click, which swaps the icons with SetGraphicIcon. ShowForm
 * then sets the static InsertImg.DrawType and opens the matching pop-up: the shared static
 * FrmPalette, an eraser form, a background form or a WPF touch pad. SetFrmPaletteProperty then
 * loads the palette colours for that tool. Undo and redo either call RecordCtrl or raise
 * ScAndPenUndoOptHandler, and their icons are repainted by delegates stored in PageTmpData or
 * SCPageTmpData and by EBackFrontStatusHandler. Initialization, run from OnLoad, wires these
 * callbacks, and Termination removes them, closes the pop-ups and shuts the touch pad.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using EvdaVo.Protocol;
using SytaRo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    /// <summary>
    /// 图形工具栏
    /// </summary>
    public class UcGraphicTools : UserControl
    {
        /// <summary>
        /// 工具栏操作托管到录屏控件页面
        /// </summary>
        public CPicEdite CPicEdite { get; set; }

        /// <summary>
        /// 背景设置窗口
        /// </summary>
        private FrmBackground FrmBackground { get; set; } = null;

        /// <summary>
        /// 橡皮擦窗口
        /// </summary>
        FrmEraser FrmEraser { get; set; } = null;

        /// <summary>
        /// 触摸板
        /// </summary>
        internal LansaRix.View.Record.FrmTouchPad FrmTouchPad { get; set; } = null;

        /// <summary>
        /// 字体与颜色选择窗口
        /// </summary>
        public static FrmPalette FrmPalette { get; set; } = new FrmPalette();

        /// <summary>
        /// 电脑触摸移动帮助类
        /// </summary>
        static TopMouseMove TopMouseMove { get; set; } = null;

        /// <summary>
        /// 鼠标选择事件，避免和ReplyActive消息导致双击尺子产生闪烁
        /// </summary>
        public event Action<DrawPointerType> ScreenDrawTypeHandler;

        /// <summary>
        /// Raised only in screen recording: the undo label passes true and the redo label passes
        /// false. Palette recording does its undo and redo through RecordCtrl instead.
        /// </summary>
        public event Action<bool> ScAndPenUndoOptHandler;

        /// <summary>
        /// 撤退操作
        /// </summary>
        UserAction CurUserAction { get; set; } = UserAction.None;

        /// <summary>
        /// 构造
        /// </summary>
        public UcGraphicTools()
        {
            // InitializeComponent has to run first because it creates the tooltip component and
            // every PictureBox and Label used below. Its designer tooltip texts are then
            // overwritten by the localized texts that follow.
            InitializeComponent();
            //更换窗口语言
            ToolsTip.SetToolTip(PicPointer, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Move", NormalConfig.Current.UILanguage));
            // Each key is looked up for the configured UI language. PicTouch is not in this list,
            // so it keeps the tooltip text that InitializeComponent gave it.
            ToolsTip.SetToolTip(PicPen, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Pen", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicMarker, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Marker", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicEraser, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Eraser", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicLine, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_StrightLine", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicEllipse, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Ellipse", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicRectangle, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Rectangle", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicText, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Text", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicImage, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Image", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(PicBackground, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_BackgroundImag", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(LblFontSize, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Thickness", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(LblColor, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Color", NormalConfig.Current.UILanguage));
            ToolsTip.SetToolTip(LblBack, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_back", NormalConfig.Current.UILanguage)); 
            ToolsTip.SetToolTip(LblUp, DatabaseHelper.Instance.GetUILanguage("UcGraphicTools_Up", NormalConfig.Current.UILanguage));

            //按钮点击事件
            foreach (Control ctrl in this.Controls)
            {
                // Only PictureBoxes get the shared tool-click handler. The four Labels are wired
                // in InitializeComponent instead: undo, redo, and two that both toggle the
                // palette.
                if (ctrl is PictureBox)
                    ctrl.Click += PictureBox_Click;
            }

            //跨线程调用
            Control.CheckForIllegalCrossThreadCalls = false;
            // The static CheckForIllegalCrossThreadCalls switch set just above applies to every
            // control in the process, not only this toolbar. FrmPalette is static and is created
            // when the type is first used, so this hides the one palette that every toolbar
            // instance shares.
            FrmPalette.Visible = false;

            //修改字体
            ControlsStyle.SetSubControlsFont(this);

            //绑定事件(FrmMainWindowState事件会造成重复触发)
            FrmMain_LocationChanged(null, null);
            // Before this, the FrmMain_LocationChanged call finds CPicEdite still null, because
            // the chained constructor assigns it only after this body returns, so that call moves
            // nothing. This handler closes the eraser and background forms whenever the toolbar is
            // hidden.
            this.VisibleChanged += UcGraphicTools_VisibleChanged;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cPe">录屏控件</param>
        public UcGraphicTools(CPicEdite cPe) : this()
        {
            // A null surface leaves the toolbar without a CPicEdite. PictureBox_Click then acts
            // only in screen recording, and Termination takes its SCPageTmpData branch.
            if (cPe == null) return;//录屏工具
            this.CPicEdite = cPe;
            // All three subscriptions are removed in Termination's CPicEdite branch. A click on
            // the surface hides the eraser form, SelectFont feeds the shared palette's
            // ShowTextData, and a resize re-stacks the lower labels and the touch pad.
            this.CPicEdite.MouseClick += CPicEdite_MouseClick;
            this.CPicEdite.SelectFont += FrmPalette.ShowTextData;
            this.CPicEdite.SizeChanged += CPicEdite_SizeChanged;
        }

        /// <summary>
        /// Initialization is deferred to load, so theme and event wiring happen after both
        /// constructors have finished; Termination is the matching teardown and must be called
        /// separately.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Initialization();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void Initialization()
        {
            // The mode comes from the static RecordCom.Type. A type not listed here skips the
            // mode-specific wiring but still runs the common steps after the switch.
            switch (RecordCom.Type)
            {
                case RecordType.DrawingPaletteRecording:
                    ThemeHelper.Instance.SetGraphicToolsTheme(ThemeHelper.ThemeType.Tint);
                    FrmPalette.Location = new Point();//因为线程关系这里必须设置
                    // Without a main form, the palette gets no owner and none of the main-window
                    // handlers below are attached.
                    if (CenterCtrl.Instance.FrmMain != null)
                    {
                        // The owned palette follows the main form. The handlers keep the eraser,
                        // the touch pad and the palette in step with the main window's position,
                        // focus, visibility, window state and activation.
                        FrmPalette.Owner = CenterCtrl.Instance.FrmMain;
                        CenterCtrl.Instance.FrmMain.LocationChanged += FrmMain_LocationChanged;
                        CenterCtrl.Instance.FrmMain.GotFocus += FrmMain_GotFocus;
                        CenterCtrl.Instance.FrmMain.VisibleChanged += FrmMain_VisibleChanged;
                        CenterCtrl.Instance.FrmMain.FrmMainWindowState += FrmMain_FrmMainWindowState;
                        CenterCtrl.Instance.FrmMain.Activated += FrmMain_Activated;
                        CenterCtrl.Instance.FrmMain.Deactivate += FrmMain_Deactivate;
                    }
                    // Called once now so an eraser form that is already visible is aligned to the
                    // toolbar's current screen position.
                    FrmMain_LocationChanged(null, null);
                    // Palette recording receives its undo-stack edge notifications through these
                    // static delegates, and screen recording uses SCPageTmpData below. Both modes
                    // point at the same three icon handlers.
                    PageTmpData.BackEndEvent = BackEndEvent;
                    PageTmpData.ForwordEndEvent = ForwordEndEvent;
                    PageTmpData.MidEvent = MidEvent;
                    break;
                case RecordType.ScreenRecording:
                    ThemeHelper.Instance.SetGraphicToolsTheme(ThemeHelper.ThemeType.Dark);
                    // Screen recording hides the text, image and background buttons, and
                    // ShowForm's screen branch has no cases for them either.
                    PicText.Visible = false;
                    PicImage.Visible = false;
                    PicBackground.Visible = false;
                    // TopMouseMove is static and is built only once around the palette's layout
                    // panel, so later toolbars reuse the first instance. Termination calls
                    // UnRegister on it.
                    if (TopMouseMove == null)
                        TopMouseMove = new TopMouseMove(FrmPalette.tblaout);

                    SCPageTmpData.BackEndEvent = BackEndEvent;
                    SCPageTmpData.ForwordEndEvent = ForwordEndEvent;
                    SCPageTmpData.MidEvent = MidEvent;
                    // Only screen recording watches this control's own moves.
                    // UcGraphicTools_LocationChanged then hides the eraser and moves an open
                    // palette.
                    this.LocationChanged += UcGraphicTools_LocationChanged;
                    break;
                // PowerPoint recording only sets the theme. PictureBox_Click has no branch for it,
                // so a tool click there only swaps the icons.
                case RecordType.PowerPointRecording:
                    ThemeHelper.Instance.SetGraphicToolsTheme(ThemeHelper.ThemeType.Dark);
                    break;
            }
            // InitalGraphicIcon reads ThemeHelper.Instance.CurTheme, so it runs after the
            // SetGraphicToolsTheme calls above.
            InitalGraphicIcon();
            // The size and colour readouts start hidden. ShowForm and the palette events show them
            // again for each tool.
            LblColor.Visible = false;
            LblFontSize.Visible = false;
            // FrmPalette is static, so these instance handlers keep this toolbar reachable from
            // the shared palette until Termination removes them.
            FrmPalette.ChangeWidthEvent += FrmPalette_ChangeWidthEvent;
            FrmPalette.ChangeColorEvent += FrmPalette_ChangeColorEvent;
            // RecordCtrl reports back/front availability here. The handler marshals the icon
            // update onto the main form's thread.
            RecordCtrl.Current.EBackFrontStatusHandler += EBackFrontStatusHandler;
            // Start state: these are the same images that EBackFrontStatusHandler shows when both
            // back and front are false.
            LblUp.BackgroundImage = Properties.Resources.M_forword;
            LblBack.BackgroundImage = Properties.Resources.M_back0;
            LblUp.MouseEnter += (s, e) =>
            {
                // The hover colour matches the highlight that PictureBox_Click gives the selected
                // tool in each mode: 191,221,255 for palette recording and 20,46,75 otherwise.
                if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    LblUp.BackColor = Color.FromArgb(191, 221, 255);
                else
                    LblUp.BackColor = Color.FromArgb(20, 46, 75);
            };
            LblUp.MouseLeave += (s, e) =>
            {
                // Leaving the label restores transparency so the toolbar background shows through.
                LblUp.BackColor = Color.Transparent;
            };
            LblBack.MouseEnter += (s, e) =>
            {
                if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    LblBack.BackColor = Color.FromArgb(191, 221, 255);
                else
                    LblBack.BackColor = Color.FromArgb(20, 46, 75);
            };
            LblBack.MouseLeave += (s, e) =>
            {
                LblBack.BackColor = Color.Transparent;
            };
        }

        /// <summary>
        /// 终结
        /// </summary>
        internal void Termination()
        {
            // Mirror of Initialization. It drops the shared-palette and RecordCtrl subscriptions,
            // which would otherwise keep this instance alive and still receiving events.
            FrmPalette.ChangeWidthEvent -= FrmPalette_ChangeWidthEvent;
            FrmPalette.ChangeColorEvent -= FrmPalette_ChangeColorEvent;
            RecordCtrl.Current.EBackFrontStatusHandler -= EBackFrontStatusHandler;
            // The branch depends on whether a surface was given, not on RecordCom.Type. A
            // surface-backed toolbar clears PageTmpData; one without a surface clears
            // SCPageTmpData.
            if (this.CPicEdite != null)
            {
                this.CPicEdite.SizeChanged -= CPicEdite_SizeChanged;
                this.CPicEdite.SelectFont -= FrmPalette.ShowTextData;
                this.CPicEdite.MouseClick -= CPicEdite_MouseClick;
                PageTmpData.BackEndEvent = null;
                PageTmpData.ForwordEndEvent = null;
                PageTmpData.MidEvent = null;
            }
            else
            {
                SCPageTmpData.BackEndEvent = null;
                SCPageTmpData.ForwordEndEvent = null;
                SCPageTmpData.MidEvent = null;
                // TopMouseMove is static and is still null if screen-recording Initialization
                // never ran, hence the null-conditional call.
                TopMouseMove?.UnRegister();
            }
            // The main-form handlers are removed without checking the mode. Removing a handler
            // that was never added leaves a C# event unchanged.
            CenterCtrl.Instance.FrmMain.LocationChanged -= FrmMain_LocationChanged;
            CenterCtrl.Instance.FrmMain.GotFocus -= FrmMain_GotFocus;
            CenterCtrl.Instance.FrmMain.VisibleChanged -= FrmMain_VisibleChanged;
            CenterCtrl.Instance.FrmMain.FrmMainWindowState -= FrmMain_FrmMainWindowState;
            CenterCtrl.Instance.FrmMain.Activated -= FrmMain_Activated;
            CenterCtrl.Instance.FrmMain.Deactivate -= FrmMain_Deactivate;
            // Closes the eraser and background forms. Then SwitchTouchScreen(true) ends the pen
            // touch session and closes any touch pad.
            CloseSubForm();
            SwitchTouchScreen(true);
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            // While the main form is active, the pen helper is told to keep activation on;
            // Deactivate below turns it off.
            SmartPenHelper.Instance.IsKeepActivate = true;
        }

        private void FrmMain_Deactivate(object sender, EventArgs e)
        {
            SmartPenHelper.Instance.IsKeepActivate = false;
        }

        /// <summary>
        /// 父窗口改变后，则橡皮擦和触摸板窗口也要跟随变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            // When the main form is hidden, the eraser is only hidden, not closed, so CloseSubForm
            // can still close it later. The touch pad follows the main form's visibility both
            // ways, but only if one exists.
            if (!CenterCtrl.Instance.FrmMain.Visible && FrmEraser != null)
            {
                FrmEraser.Visible = false;
            }
            if (!CenterCtrl.Instance.FrmMain.Visible && this.FrmTouchPad != null)
            {
                this.FrmTouchPad.Hide();
            }
            else if (CenterCtrl.Instance.FrmMain.Visible && this.FrmTouchPad != null)
            {
                this.FrmTouchPad.Show();
            }
        }

        private void FrmMain_GotFocus(object sender, EventArgs e)
        {
            // Any focus on the main form hides the shared palette.
            FrmPalette.Visible = false;
        }

        private void FrmMain_LocationChanged(object sender, EventArgs e)
        {
            // Repositioning happens only for a surface-backed toolbar, and only while the eraser
            // form is visible.
            if (this.CPicEdite != null)
            {
                if (FrmEraser != null && FrmEraser.Visible)
                {
                    Point sPoint = PicEraser.PointToScreen(Point.Empty);
                    // Puts the eraser's left edge on the toolbar's right edge. PicEraser sits 12px
                    // in from the toolbar's left, so screen X + Width - 12 = toolbar left + 52.
                    // For a toolbar at screen X 100, the button is at 112, so 112 + 52 - 12 = 152,
                    // level with the eraser button.
                    sPoint = new Point(sPoint.X + this.Width - PicEraser.Location.X, sPoint.Y);
                    WindowAPI.SetWindowPos(FrmEraser.Handle, IntPtr.Zero, sPoint.X, sPoint.Y, FrmEraser.Width, FrmEraser.Height, 0);
                }
            }
        }

        private void FrmMain_FrmMainWindowState(FormStyle obj)
        {
            // Minimized and every other state both call SwitchTouchScreen(false). That call
            // toggles the pad: it creates one if missing, then hides it if it is shown or shows it
            // if it is hidden.
            switch (obj)
            {
                case FormStyle.Minimized:
                    SwitchTouchScreen(false);
                    break;
                case FormStyle.Normal:
                default:
                    SwitchTouchScreen(false);
                    break;
            }
        }

        /// <summary>
        /// 界面大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void CPicEdite_SizeChanged(object sender, EventArgs e)
        {
            // Re-stacks the lower labels below PicBackground with fixed gaps while keeping their
            // X. With PicBackground at Y 522, undo goes to 567, redo to 617, the size readout to
            // 662 and the colour readout to 700.
            LblBack.Location = new Point(LblBack.Location.X, PicBackground.Location.Y + 45);
            LblUp.Location = new Point(LblUp.Location.X, LblBack.Location.Y + 50);
            LblFontSize.Location = new Point(LblFontSize.Location.X, LblUp.Location.Y + 45);
            LblColor.Location = new Point(LblColor.Location.X, LblFontSize.Location.Y + 38);

            //设置录屏工具的触摸板大小位置
            if (FrmTouchPad != null)
            {
                // The pad is kept on GLobalRecord.Rect, the same rectangle SwitchTouchScreen uses
                // when it creates the pad.
                this.FrmTouchPad.Top = GLobalRecord.Rect.Top;
                this.FrmTouchPad.Left = GLobalRecord.Rect.Left;
                this.FrmTouchPad.Width = GLobalRecord.Rect.Width;
                this.FrmTouchPad.Height = GLobalRecord.Rect.Height;
            }
        }
        /// <summary>
        /// 录屏界面坐标变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcGraphicTools_LocationChanged(object sender, EventArgs e)
        {
            // Moving the toolbar hides the eraser instead of moving it. An open palette is placed
            // again beside the size label.
            if(FrmEraser != null && FrmEraser.Visible)
                FrmEraser.Visible = false;
            if (FrmPalette.Visible)
                SetPropertyLocation(LblFontSize);
        }

        /// <summary>
        /// 窗口显示隐藏事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcGraphicTools_VisibleChanged(object sender, EventArgs e)
        {
            // Only hiding closes the pop-ups; showing the toolbar again does not reopen them.
            if (!this.Visible)
                CloseSubForm();
        }


        /// <summary>
        /// 控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_Click(object sender, EventArgs e)
        {
            // Any tool click clears a pending undo/redo action, so MidEvent and
            // EBackFrontStatusHandler fall back to the plain None images.
            CurUserAction = UserAction.None;
            // sender is one of the tool PictureBoxes, either from a real click or from the pen
            // callbacks. The pen callbacks pass a null EventArgs, which this method never reads.
            Control ctrl = sender as Control;
            SetGraphicIcon(ctrl as PictureBox);
            switch (RecordCom.Type)
            {
                case RecordType.DrawingPaletteRecording:
                    // Palette mode acts only when there is a surface, and screen mode only when
                    // there is none. A toolbar that matches neither gets only the icon change
                    // above.
                    if (this.CPicEdite != null)
                    {
                        ctrl.BackColor = Color.FromArgb(191, 221, 255);
                        // Every other child, the labels included, loses its highlight, leaving
                        // only the clicked tool tinted.
                        foreach (Control tmpctrl in this.Controls)
                        {
                            if (!tmpctrl.Name.Equals(ctrl.Name, StringComparison.InvariantCulture))
                                tmpctrl.BackColor = Color.Transparent;
                        }
                        // ShowForm has not run yet, so DrawType still holds the previous tool.
                        // Leaving the text tool first deselects and unfocuses a selected CEditText
                        // and then redraws the surface.
                        if (InsertImg.DrawType == DrawPointerType.DrawText)
                        {
                            if (CPicEdite.SelCtrl != null && CPicEdite.SelCtrl is CEditText selCtrl)
                            {
                                selCtrl.CancelSel();
                                selCtrl.LoseFocus();
                            }
                            this.CPicEdite.DrawRefresh();
                        }
                        // When the surface refuses panel clicks, the tool stays as it was: no
                        // draw-type change, no pop-up. SetFrmPaletteProperty also returns early in
                        // that case.
                        if (this.CPicEdite.IsCanClickPanel)
                        {
                            InsertImg.IsBkFrtStatus = false;
                            // Hides unfinished shape controls before ShowForm switches the tool.
                            ClearCEditDraw();
                            ShowForm(sender);
                        } 
                        // In palette mode the palette is made a non-top-level form, after ShowForm
                        // may already have shown it.
                        FrmPalette.TopLevel = false;
                        this.CPicEdite.SetCurCursor();
                        // Loads the palette colours for the tool just chosen, keyed by the
                        // button's Tag.
                        SetFrmPaletteProperty(sender);
                    }
                    break;
                case RecordType.ScreenRecording:
                    //录屏
                    if (this.CPicEdite == null)
                    {
                        // Screen mode uses the dark highlight and the same reset of every other
                        // child.
                        ctrl.BackColor = Color.FromArgb(20, 46, 75);
                        foreach (Control tmpctrl in this.Controls)
                        {
                            if (!tmpctrl.Name.Equals(ctrl.Name, StringComparison.InvariantCulture))
                                tmpctrl.BackColor = Color.Transparent;
                        }
                        // Screen mode hides the palette before ShowForm and makes it top-level
                        // afterwards, the opposite of palette mode.
                        InsertImg.IsBkFrtStatus = false;
                        FrmPalette.Visible = false;
                        ShowForm(sender);
                        FrmPalette.TopLevel = true;
                        // The cursor is updated only when the toolbar's direct parent is a
                        // FrmGraphicTools; otherwise no cursor change happens.
                        if (this.Parent is FrmGraphicTools frmGraphicTools)
                            frmGraphicTools.SetCurCursor();
                        SetFrmPaletteProperty(sender);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            // Undo path. GoBack is remembered so the next MidEvent or EBackFrontStatusHandler call
            // in screen recording can briefly show the M_back image. IsContinueDrawing is set to
            // -1 in every mode.
            CurUserAction = UserAction.GoBack;
            RecordCom.IsContinueDrawing = -1;
            // The mode here is read from RecordCtrl.Current.Type, not from RecordCom.Type as the
            // other handlers do.
            if (RecordCtrl.Current.Type == RecordType.DrawingPaletteRecording)
            {
                // Palette mode sets the back/front flag, calls BackEraseImg, then sends GoBack to
                // RecordCtrl. The undo and redo icons are not changed in this method.
                InsertImg.IsBkFrtStatus = true;
                RecordCtrl.Current.BackEraseImg();
                RecordCtrl.Current.SendMsg(CurUserAction);
            }
            else if (RecordCtrl.Current.Type == RecordType.ScreenRecording)
            {
                // Screen mode leaves the undo to the subscriber and passes true for undo.
                ScAndPenUndoOptHandler?.Invoke(true);
            }
        }



        /// <summary>
        /// 反撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            // Redo path. It matches BtnBack_Click but stores GoUp, and screen mode passes false to
            // the subscriber.
            CurUserAction = UserAction.GoUp;
            RecordCom.IsContinueDrawing = -1;
            if (RecordCtrl.Current.Type == RecordType.DrawingPaletteRecording)
            {
                InsertImg.IsBkFrtStatus = true;
                RecordCtrl.Current.BackEraseImg();
                RecordCtrl.Current.SendMsg(CurUserAction);
            }
            else if (RecordCtrl.Current.Type == RecordType.ScreenRecording)
            {
                ScAndPenUndoOptHandler?.Invoke(false);
            }
        }

        /// <summary>
        /// 字体和颜色选择窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPaletteShow(object sender, EventArgs e)
        {
            // Toggle. A hidden palette is placed beside the size label, styled for the current
            // tool and shown; a visible one is hidden.
            if (!FrmPalette.Visible)
            {
                switch (InsertImg.DrawType)
                {
                    // Marker and text get their own styles, and pen, line, ellipse and rectangle
                    // share the Pen style. For any other tool, such as the pointer or eraser, the
                    // palette is shown where it already is, with its previous style.
                    case DrawPointerType.DrawMarker:
                        SetPropertyLocation(LblFontSize);
                        FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Marker);
                        break;
                    case DrawPointerType.DrawText:
                        SetPropertyLocation(LblFontSize);
                        FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Text);
                        break;
                    case DrawPointerType.DrawPen:
                        SetPropertyLocation(LblFontSize);
                        FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                        break;
                    case DrawPointerType.DrawStrightLine:
                        SetPropertyLocation(LblFontSize);
                        FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                        break;
                    case DrawPointerType.DrawEllipse:
                        SetPropertyLocation(LblFontSize);
                        FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                        break;
                    case DrawPointerType.DrawRectangle:
                        SetPropertyLocation(LblFontSize);
                        FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                        break;
                    default:
                        break;
                }
                FrmPalette.Visible = true;
            }
            else
            {
                FrmPalette.Visible = false;
            }
        }

        /// <summary>
        /// 几种状态后退事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackEndEvent(object sender, EventArgs e)
        {
            // sender must be a boxed int; any other value fails the cast. Undo always gets M_back0
            // here, and flag 0 also gives redo M_forword, the same pair that
            // EBackFrontStatusHandler shows for back=false, front=false.
            LblBack.BackgroundImage = Properties.Resources.M_back0;
            int flag = (int)sender;
            if (flag == 0)
                LblUp.BackgroundImage = Properties.Resources.M_forword;
            else
            {
                // A non-zero flag sets redo to the mode's image: M_forword2 for screen recording,
                // M_forword1 for palette recording. Other modes leave redo as it is.
                if (RecordCom.Type == RecordType.ScreenRecording)
                    LblUp.BackgroundImage = Properties.Resources.M_forword2;
                else if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    LblUp.BackgroundImage = Properties.Resources.M_forword1;
            }
        }

        /// <summary>
        /// 几种状态前进事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ForwordEndEvent(object sender, EventArgs e)
        {
            // Mirror of BackEndEvent. Redo always gets M_forword; flag 0 sets undo to M_back0, and
            // otherwise undo gets M_back1 in screen mode or M_back in palette mode.
            LblUp.BackgroundImage = Properties.Resources.M_forword;
            int flag = (int)sender;
            if (flag == 0)
                LblBack.BackgroundImage = Properties.Resources.M_back0;
            else
            {
                if (RecordCom.Type == RecordType.ScreenRecording)
                    LblBack.BackgroundImage = Properties.Resources.M_back1;
                else if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    LblBack.BackgroundImage = Properties.Resources.M_back;
            }
        }
        /// <summary>
        /// 几种状态中间事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MidEvent(object sender, EventArgs e)
        {
            // Screen recording uses CurUserAction to pick the images. Palette recording, in the
            // else branch, just sets M_back and M_forword1.
            if (RecordCom.Type == RecordType.ScreenRecording)
            {
                switch (CurUserAction)
                {
                    case UserAction.None:
                        LblBack.BackgroundImage = Properties.Resources.M_back1;
                        LblUp.BackgroundImage = Properties.Resources.M_forword2;
                        break;
                    // GoBack shows M_back for 200 ms, then returns undo to M_back1 and clears the
                    // action so the next event uses the None images. Refresh plus DoEvents paints
                    // the image before the sleep.
                    case UserAction.GoBack:
                        LblBack.BackgroundImage = Properties.Resources.M_back;
                        LblUp.BackgroundImage = Properties.Resources.M_forword2;
                        LblBack.Refresh();
                        LblUp.Refresh();
                        Application.DoEvents();
                        // Thread.Sleep blocks this thread for 200 ms. The DoEvents call just
                        // before lets queued window messages, other clicks included, run first.
                        Thread.Sleep(200);
                        CurUserAction = UserAction.None;
                        LblBack.BackgroundImage = Properties.Resources.M_back1;
                        LblBack.Refresh();
                        break;
                    // GoUp is the redo version: M_forword1 for 200 ms, then M_forword2. Here
                    // CurUserAction is cleared before DoEvents, whereas GoBack clears it after the
                    // sleep.
                    case UserAction.GoUp:
                        LblBack.BackgroundImage = Properties.Resources.M_back1;
                        LblUp.BackgroundImage = Properties.Resources.M_forword1;
                        CurUserAction = UserAction.None;
                        LblBack.Refresh();
                        LblUp.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(200);
                        LblUp.BackgroundImage = Properties.Resources.M_forword2;
                        LblUp.Refresh();
                        break;
                    default:
                        break;
                }
            }
            else
            if (RecordCom.Type == RecordType.DrawingPaletteRecording)
            {
                LblBack.BackgroundImage = Properties.Resources.M_back;
                LblUp.BackgroundImage = Properties.Resources.M_forword1;
            }
        }

        /// <summary>
        /// 设置橡皮擦光标的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetEraserCursor(object sender, EventArgs e)
        {
            // The eraser form reports cursor choices here. The cursor goes to the surface when
            // there is one, otherwise to a parent FrmGraphicTools.
            if (this.CPicEdite != null)
                this.CPicEdite.SetCurCursor();
            else if (this.Parent is FrmGraphicTools frmGraphicTools)
                frmGraphicTools.SetCurCursor();
        }
        /// <summary>
        /// 鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPicEdite_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the surface hides the eraser pop-up but keeps the form, so CloseSubForm
            // still closes it later.
            if (FrmEraser != null && FrmEraser.Visible)
            {
                FrmEraser.Visible = false;
            }
        }

        /// <summary>
        /// 设置字体改变事件
        /// </summary>
        /// <param name="font"></param>
        private void FrmPalette_ChangeWidthEvent(Font font)
        {
            if (this.CPicEdite != null)
            {
                // With an element selected, the font is applied to that element. The props carry
                // the font name, the size truncated to int (Size 12.75 becomes 12) and Color -1.
                // ChangeColorEvent sends the opposite pair: a colour with Width -1.
                if (this.CPicEdite.SelCtrl != null)
                {
                    ElemtProp prop = new ElemtProp
                    {
                        Name = font.Name,
                        Width = (int)font.Size,
                        Color = -1
                    };
                    // The font is cloned so the selected element does not hold the same Font
                    // instance that the palette raised.
                    this.CPicEdite.SelCtrl.Font = (Font)font.Clone();
                    this.CPicEdite.SelCtrl.ModifyProps(prop, false);
                    this.CPicEdite.SelCtrl.Invalidate();
                }
            }
            else
            {
                // Without a surface only the readouts change. The size label shows the current
                // tool's Thickness with a px suffix (thickness 3 shows "3px"), except for the
                // marker, whose size label is hidden. The colour label always takes the tool's
                // colour.
                if (InsertImg.DrawType != DrawPointerType.DrawMarker)
                {
                    LblFontSize.Visible = true;
                    LblFontSize.Text = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Thickness.ToString() + "px";
                }
                else
                {
                    LblFontSize.Visible = false;
                }
                LblColor.BackColor = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Color;
            }
        }

        /// <summary>
        /// 颜色设置改变事件
        /// </summary>
        /// <param name="ColorIndex"></param>
        private void FrmPalette_ChangeColorEvent(int ColorIndex)
        {
            // Updates the pen or marker icon's colour index first and then re-reads its selected
            // image. Other tools' icons are not touched.
            SetGraphicDrawColor(ColorIndex, InsertImg.DrawType);

            if (this.CPicEdite != null)
            {
                // The surface cursor is refreshed. A selected element gets only the new ARGB
                // colour, with Width -1.
                this.CPicEdite.SetCurCursor();
                if (this.CPicEdite.SelCtrl != null)
                {
                    ElemtProp prop = new ElemtProp
                    {
                        Color = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Color.ToArgb(),
                        Width = -1
                    };
                    this.CPicEdite.SelCtrl.ModifyProps(prop, false);
                }
            }
            else
            {
                // The same readout update as the width handler, plus a cursor refresh on a parent
                // FrmGraphicTools.
                if (this.Parent is FrmGraphicTools frmGraphicTools)
                    frmGraphicTools.SetCurCursor();
                if (InsertImg.DrawType != DrawPointerType.DrawMarker)
                {
                    LblFontSize.Visible = true;
                    LblFontSize.Text = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Thickness.ToString() + "px";
                }
                else
                {
                    LblFontSize.Visible = false;
                }
                LblColor.BackColor = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Color;
            }
        }
        /// <summary>
        /// 接收笔连接状态
        /// </summary>
        /// <param name="isConnect"></param>
        public void RecievePenconnect(bool isConnect)
        {
            // Pen callbacks can arrive off the UI thread. Invoke runs this method again on the
            // control's thread and blocks the caller until it returns.
            if (this.InvokeRequired)
                this.Invoke(new Action(() => {
                    RecievePenconnect(isConnect);
                }));
            else
            {
                // Only a connect switches to the pen tool; a disconnect changes nothing.
                if (isConnect)
                {
                    SetGraphicIcon(PicPen);
                    // Goes through the normal click path with the pen button as sender, so
                    // everything a real pen-button click does happens here too.
                    PictureBox_Click(PicPen, null);
                }
            }
        }
        /// <summary>
        /// 设置触发行为
        /// </summary>
        /// <param name="action"></param>
        public void RecieveHandlerPen(VeldaVo.SmartPenHelper.DotData action)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { RecieveHandlerPen(action); }));
            else
            {
                // Null data selects the pen. Pen-up and Pointer actions select the pointer tool,
                // and every other action selects the pen, each through the regular click path.
                if (action == null)
                {
                    SetGraphicIcon(PicPen);
                    PictureBox_Click(PicPen, null);
                }
                else
                {
                    switch (action.PenAction)
                    {
                        case VeldaVo.SmartPenHelper.E_PEN_ACTION.E_PEN_ACTION_PENUP://笔抬起
                        case VeldaVo.SmartPenHelper.E_PEN_ACTION.Pointer:
                            SetGraphicIcon(PicPointer);
                            PictureBox_Click(PicPointer, null);
                            break;
                        default://笔按下、移动等
                            SetGraphicIcon(PicPen);
                            PictureBox_Click(PicPen, null);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 隐藏调色面板
        /// </summary>
        internal static void HideFrmPalette() => FrmPalette.Visible = false;

        /// <summary>
        /// 初始化工具栏图标
        /// </summary>
        private void InitalGraphicIcon()
        {
            // Each theme model is given its button's Name here. SetGraphicIcon and
            // SwitchTouchScreen later pass that same control Name to GetGraphicToolsModel.
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicPointer.Name = PicPointer.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicPen.Name = PicPen.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicMarker.Name = PicMarker.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicTouch.Name = PicTouch.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicEraser.Name = PicEraser.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicLine.Name = PicLine.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicEllipse.Name = PicEllipse.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicRectangle.Name = PicRectangle.Name;
            ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicText.Name = PicText.Name;
            //设置状态图片
            PicPointer.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicPointer.BitUnselect;
            // Every button starts on its unselected image.
            PicPen.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicPen.BitUnselect;
            PicMarker.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicMarker.BitUnselect;
            PicTouch.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicTouch.BitUnselect;
            PicEraser.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicEraser.BitUnselect;
            PicLine.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicLine.BitUnselect;
            PicEllipse.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicEllipse.BitUnselect;
            PicRectangle.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicRectangle.BitUnselect;
            PicText.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicText.BitUnselect;

            // A theme may lack an image or background model. Those buttons then keep whatever
            // image they already had.
            if (ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicImage != null)
            {
                ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicImage.Name = PicImage.Name;
                PicImage.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicImage.BitUnselect;
            }
            if (ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicBackground != null)
            {
                ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicBackground.Name = PicBackground.Name;
                PicBackground.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicBackground.BitUnselect;
            }
        }
        /// <summary>
        /// 设置选中的工具图标
        /// </summary>
        /// <param name="selectControl"></param>
        private void SetGraphicIcon(PictureBox selectControl)
        {
            // Resets every tool button to its unselected image; through ?. a name with no model
            // gets a null image. The chosen button is looked up without ?., so it needs a model.
            foreach (object obj in this.Controls)
            {
                if (obj is PictureBox pc)
                {
                    pc.BackgroundImage = ThemeHelper.Instance.GetGraphicToolsModel(pc.Name)?.BitUnselect;
                }
            }
            selectControl.BackgroundImage = ThemeHelper.Instance.GetGraphicToolsModel(selectControl.Name).BitSelect;
        }
        /// <summary>
        /// 根据颜色个数设置画笔颜色
        /// </summary>
        /// <param name="color"></param>
        private void SetGraphicDrawColor(int color,DrawPointerType type)
        {
            // Only the pen and marker icons carry a colour index. For any other type this method
            // does nothing.
            if(type == DrawPointerType.DrawPen)
            {
                ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicPen.ColorIndex = color;
                PicPen.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicPen.BitSelect;
            }
            else if (type == DrawPointerType.DrawMarker)
            {
                ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicMarker.ColorIndex = color;
                PicMarker.BackgroundImage = ThemeHelper.Instance.CurTheme.GraphicToolsTheme.GraphicMarker.BitSelect;
            }
        }

        /// <summary>
        /// 根据操作方式显示窗口
        /// </summary>
        /// <param name="sender"></param>
        private void ShowForm(object sender)
        {
            // Senders that are not PictureBoxes are ignored.
            if (!(sender is PictureBox picbx))
                return;
            // Every tool switch starts clean. The eraser and background forms are closed and the
            // touch session ends before the new tool opens anything.
            CloseSubForm();
            SwitchTouchScreen(true);//关闭触摸板
            Point panel;
            switch (RecordCom.Type)
            {
                case RecordType.DrawingPaletteRecording:
                    // The cases match the buttons' designer Names. A renamed control falls to the
                    // default case and does nothing.
                    switch (picbx.Name)
                    {
                        case "PicPointer":
                            // The pointer and text tools pass 4 and 3 as the second DrawTypes
                            // argument; every other drawing tool uses the default 2.
                            DrawTypes(DrawPointerType.DrawPointer, 4);
                            // Several cases use this.CPicEdite without a null check.
                            // PictureBox_Click reaches this branch only when there is a surface.
                            this.CPicEdite.ChangeMoveStatus();
                            FrmPalette.Visible = false;
                            SendMsgToolShow(null);
                            break;
                        case "PicPen":
                            this.CPicEdite?.DrawRefresh();
                            // The pen, marker, touch, shape and text tools style and show the
                            // shared palette and hand it to the recorder. The pointer, eraser and
                            // image tools send null instead.
                            DrawTypes(DrawPointerType.DrawPen);
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            break;
                        case "PicMarker":
                            this.CPicEdite.DrawRefresh();
                            DrawTypes(DrawPointerType.DrawMarker);
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Marker);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            break;
                        case "PicTouch":
                            this.CPicEdite?.DrawRefresh();
                            DrawTypes(DrawPointerType.DrawPen);
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Touch);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            // SwitchTouchScreen(true) at the top has already closed any pad, so
                            // this call builds a new one and then toggles its visibility.
                            SwitchTouchScreen(false);
                            break;
                        case "PicEraser":
                            // The eraser gets a new 55x150 FrmEraser each time, since CloseSubForm
                            // has closed the old one. It is owned by the main form, topmost, and
                            // placed against the toolbar's right edge by the same sum as in
                            // FrmMain_LocationChanged.
                            InsertImg.DrawType = DrawPointerType.DrawEraser;
                            InsertImg.delAction = DelAction.NONE;
                            FrmEraser = new FrmEraser
                            {
                                Owner = CenterCtrl.Instance.FrmMain,
                                Size = new Size(55, 150),
                                TopMost = true,
                            };
                            FrmEraser.ECursorSelHandler += SetEraserCursor;
                            this.CPicEdite.ChangeMoveStatus();
                            FrmPalette.Visible = false;
                            SendMsgToolShow(null);
                            FrmEraser.Show();
                            panel = PicEraser.PointToScreen(Point.Empty);
                            panel = new Point(panel.X + this.Width - PicEraser.Location.X, panel.Y);
                            WindowAPI.SetWindowPos(FrmEraser.Handle, IntPtr.Zero, panel.X, panel.Y, FrmEraser.Width, FrmEraser.Height, 0);
                            break;
                        case "PicLine":
                            this.CPicEdite.DrawRefresh();
                            DrawTypes(DrawPointerType.DrawStrightLine);
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            break;
                        case "PicEllipse":
                            this.CPicEdite.DrawRefresh();
                            DrawTypes(DrawPointerType.DrawEllipse);
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            break;
                        case "PicRectangle":
                            this.CPicEdite.DrawRefresh();
                            DrawTypes(DrawPointerType.DrawRectangle);
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Pen);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            break;
                        case "PicText":
                            this.CPicEdite?.DrawRefresh();
                            DrawTypes(DrawPointerType.DrawText, 3);
                            if (FrmBackground != null)
                                FrmBackground.Visible = false;
                            FrmPalette.SetShowStyle(Core.Model.EnumObject.PaletteStyle.Text);
                            FrmPalette.Visible = true;
                            SendMsgToolShow(FrmPalette);
                            break;
                        case "PicImage":
                            this.CPicEdite?.DrawRefresh();
                            // Image insertion creates an InsertImg for a file and inserts one
                            // image; no palette is shown.
                            InsertImg.DrawType = DrawPointerType.InsertPic;
                            InsertImg insertImg = new InsertImg
                            {
                                PictureType = PictureType.File
                            };
                            insertImg.InsertOneImg();
                            if (FrmBackground != null)
                                FrmBackground.Visible = false;
                            SendMsgToolShow(null);
                            break;
                        case "PicBackground":
                            this.CPicEdite?.DrawRefresh();
                            FrmPalette.Visible = false;
                            // The background tool keeps the palette hidden and hands a
                            // non-top-level FrmBackground to the recorder. CloseSubForm at the top
                            // has already closed any earlier one, so a new hidden form is created.
                            InsertImg.DrawType = DrawPointerType.ModifyBackground;
                            if (FrmBackground == null)
                                FrmBackground = new FrmBackground { Visible = false };
                            FrmBackground.Location = new Point();
                            FrmBackground.TopLevel = false;
                            SendMsgToolShow(FrmBackground);
                            break;
                        default:
                            break;
                    }
                    break;
                case RecordType.ScreenRecording:
                    // Screen mode hides the palette first. Each case sets InsertImg.DrawType,
                    // raises ScreenDrawTypeHandler and shows only the readouts that apply, with
                    // SetProperty filling them from the tool's current thickness and colour.
                    FrmPalette.Visible = false;
                    switch (picbx.Name)
                    {
                        case "PicPointer":
                            InsertImg.DrawType = DrawPointerType.DrawPointer;
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            FrmPalette.Visible = false;
                            LblFontSize.Visible = false;
                            LblColor.Visible = false; 
                            break;
                        case "PicPen":
                            InsertImg.DrawType = DrawPointerType.DrawPen;
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            LblFontSize.Visible = true;
                            LblColor.Visible = true;
                            SetProperty();
                            break;
                        case "PicMarker":
                            InsertImg.DrawType = DrawPointerType.DrawMarker;
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            LblFontSize.Visible = false;
                            LblColor.Visible = true;
                            SetProperty();
                            break;
                        case "PicTouch":
                            SwitchTouchScreen(false);
                            // Touch stores DrawPen as the draw type but raises DrawTouch, so
                            // subscribers see a different type than InsertImg holds.
                            InsertImg.DrawType = DrawPointerType.DrawPen;
                            ScreenDrawTypeHandler?.Invoke(DrawPointerType.DrawTouch);
                            LblFontSize.Visible = true;
                            LblColor.Visible = true;
                            SetProperty();
                            break;
                        case "PicEraser":
                            InsertImg.DrawType = DrawPointerType.DrawEraser;
                            InsertImg.delAction = DelAction.NONE;
                            FrmEraser = new FrmEraser();
                            FrmEraser.ECursorSelHandler += SetEraserCursor;
                            FrmEraser.Owner = CenterCtrl.Instance.FrmMain;
                            FrmEraser.TopMost = true;
                            // Unlike palette mode, the screen eraser calls OffPClear and is set up
                            // after construction.
                            FrmEraser.OffPClear();
                            FrmEraser.Size = new Size(55, 150);
                            FrmEraser.Show();
                            panel = PicEraser.PointToScreen(Point.Empty);
                            // The eraser goes right of the toolbar when the button's screen X plus
                            // the eraser width is below the main form's width, otherwise 2px left
                            // of the button. With a main width of 1920, a button at X 1880 gives
                            // 1880 + 55 = 1935, so the eraser goes to 1880 - 55 - 2 = 1823.
                            if (panel.X + FrmEraser.Width < CenterCtrl.Instance.FrmMain.Width)
                            {
                                panel = new Point(panel.X + this.Width - PicEraser.Location.X, panel.Y);
                                WindowAPI.SetWindowPos(FrmEraser.Handle, IntPtr.Zero, panel.X, panel.Y, FrmEraser.Width, FrmEraser.Height, 0);
                            }
                            else
                            {
                                WindowAPI.SetWindowPos(FrmEraser.Handle, IntPtr.Zero, panel.X - FrmEraser.Width - 2, panel.Y, FrmEraser.Width, FrmEraser.Height, 0);
                            }
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            LblFontSize.Visible = false;
                            LblColor.Visible = false;
                            break;
                        case "PicLine":
                            InsertImg.DrawType = DrawPointerType.DrawStrightLine;
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            LblFontSize.Visible = true;
                            LblColor.Visible = true;
                            SetProperty();
                            break;
                        case "PicEllipse":
                            InsertImg.DrawType = DrawPointerType.DrawEllipse;
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            LblFontSize.Visible = true;
                            LblColor.Visible = true;
                            SetProperty();
                            break;
                        case "PicRectangle":
                            InsertImg.DrawType = DrawPointerType.DrawRectangle;
                            ScreenDrawTypeHandler?.Invoke(InsertImg.DrawType);
                            LblFontSize.Visible = true;
                            LblColor.Visible = true;
                            SetProperty();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 电子笔弹出电脑触摸板
        /// </summary>
        internal void SwitchTouchScreen(bool isClosed = false)
        {
            //触摸板初始化
            if (isClosed)
            {
                // Closing ends the pen's touch session, closes the pad if there is one and drops
                // the reference, so the next open builds a new pad.
                SmartPenHelper.Instance.TouchTerminal();
                FrmTouchPad?.Close();
                FrmTouchPad = null;
            }
            else
            {
                // The pad is built on first use to cover GLobalRecord.Rect. It is kept out of the
                // taskbar, and pen activation is turned on.
                if (FrmTouchPad == null)
                {
                    FrmTouchPad = SmartPenHelper.Instance.TouchInital();
                    FrmTouchPad.Top = GLobalRecord.Rect.Top;
                    FrmTouchPad.Left = GLobalRecord.Rect.Left;
                    FrmTouchPad.Width = GLobalRecord.Rect.Width;
                    FrmTouchPad.Height = GLobalRecord.Rect.Height;
                    FrmTouchPad.ShowInTaskbar = false;
                    SmartPenHelper.Instance.IsKeepActivate = true;
                }
                // The pad is a WPF window, checked through System.Windows.Visibility. A visible
                // pad is hidden and the touch button returns to its unselected image; a hidden pad
                // is shown, not topmost.
                if (FrmTouchPad.Visibility == System.Windows.Visibility.Visible)
                {
                    FrmTouchPad.Hide();
                    PicTouch.BackgroundImage = ThemeHelper.Instance.GetGraphicToolsModel(PicTouch.Name).BitUnselect;
                }
                else
                {
                    FrmTouchPad.Topmost = false;
                    FrmTouchPad?.Show();
                }
            }
        }

        /// <summary>
        /// 显示当前工具的粗细与颜色
        /// </summary>
        private void SetProperty()
        {
            // Indexes the current draw source by InsertImg.DrawType, so ShowForm sets the type
            // before calling this method.
            LblFontSize.Text = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Thickness.ToString() + "px";
            LblColor.BackColor = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Color;
        }

        /// <summary>
        /// 设置调色板属性
        /// </summary>
        /// <param name="sender"></param>
        private void SetFrmPaletteProperty(object sender)
        {
            // Marshals to the UI thread first. Nothing changes when the surface refuses panel
            // clicks.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { SetFrmPaletteProperty(sender); }));
            }
            else
            {
                if (this.CPicEdite != null && !this.CPicEdite.IsCanClickPanel)
                    return;
                if (RecordCom.Type == RecordType.DrawingPaletteRecording ||
                    RecordCom.Type == RecordType.ScreenRecording)
                {
                    InsertImg.IsBkFrtStatus = false;
                    // The Tag string is parsed as an int and used directly as the DrawPointerType
                    // number. The designer Tags run from 0 (pointer) to 10 (touch), and the test
                    // lets 1, 2, 4, 5, 6 and 7 through. PicLine's "4" passes, so ShowColor gets
                    // (DrawPointerType)4; PicEraser's 3 and PicTouch's 10 are skipped.
                    int totalType = Convert.ToInt32((sender as PictureBox).Tag, CultureInfo.CurrentCulture);
                    if (totalType > 0 && totalType <= 7 && totalType != 3 && totalType != 8)
                        FrmPalette.ShowColor((DrawPointerType)totalType);
                }
            }
        }

        /// <summary>
        /// 设置调色板坐标
        /// </summary>
        /// <param name="ctrl"></param>
        private void SetPropertyLocation(Control ctrl)
        {
            // The palette is placed 4px right of the toolbar and centred on ctrl's height. It goes
            // to the left when it would pass the main form's width. Example: toolbar at (100, 50),
            // Width 52, ctrl at Y 672 with Height 16, palette width 200. Then X = 156 and Y = 722
            // - 8 = 714. With the toolbar at X 1800 and a main width of 1920, 1856 + 200 is too
            // wide, so X = 1800 - 4 - 200 = 1596.
            Point parentPoint = this.PointToScreen(Point.Empty);
            int temx = parentPoint.X + this.Width + 4;
            Point panel = new Point(temx, parentPoint.Y + ctrl.Location.Y);
            if (temx + FrmPalette.Width > CenterCtrl.Instance.FrmMain.Width)
                panel.X = parentPoint.X - 4 - FrmPalette.Width;
            WindowAPI.SetWindowPos(FrmPalette.Handle, IntPtr.Zero, panel.X, panel.Y - (ctrl.Height/2), FrmPalette.Width, FrmPalette.Height, 0);
        }

        /// <summary>
        /// 关闭子页面
        /// </summary>
        private void CloseSubForm()
        {
            // Each form is closed and its reference cleared. Later ShowForm calls then create new
            // instances, and the null checks elsewhere see them gone.
            if (FrmBackground != null)
            {
                FrmBackground.Close();
                FrmBackground = null;
            }
            if (FrmEraser != null)
            {
                FrmEraser.Close();
                FrmEraser = null;
            }
        }

        /// <summary>
        /// 隐藏未完成的绘制控件
        /// </summary>
        private void ClearCEditDraw()
        {
            // Only CEditDraw children whose picbx has not finished drawing are hidden; finished
            // shapes and other controls stay as they are. A surface is required, and
            // PictureBox_Click checks for one before calling.
            foreach (Control ctrl in this.CPicEdite.Controls)
            {
                if (ctrl is CEditDraw cEditDraw && !cEditDraw.picbx.FinishDraw)
                {
                    ctrl.Visible = false;
                }
            }
        }
        
        /// <summary>
        /// 绘制类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isBg"></param>
        private static void DrawTypes(DrawPointerType type, int isBg = 2)
        {
            // The static DrawType is set before InsertImg.DrawTypes runs, so that method and later
            // readers already see the new tool.
            InsertImg.DrawType = type;
            InsertImg.DrawTypes(type, isBg);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="control"></param>
        private static void SendMsgToolShow(Control control)
        {
            // Each tool switch tells the recorder which pop-up belongs to the tool region through
            // ToolH: the palette, the background form, or null when the tool has none.
            RecordCtrl.Current.SendMsgIn(new LKRecordPackage<string>
            {
                type = TypeILKRecorderCtrl.CPICPREVIEW,
                lkrecord = LKRECORD.SHOWTOOLREGION,
                ToolH = control
            });
        }

        /// <summary>
        /// 几种状态事件
        /// </summary>
        /// <param name="back">是否有几种状态后退操作</param>
        /// <param name="front">是否有几种状态前进操作</param>
        private void EBackFrontStatusHandler(bool back, bool front)
        {
            // RecordCtrl may raise this off the UI thread. FrmMain.Invoke runs the update on the
            // main form's thread and blocks the caller until it finishes, including any 200 ms
            // pause below.
            CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
            {
                if (RecordCom.Type == RecordType.ScreenRecording)
                {
                    switch (CurUserAction)
                    {
                        // None: back=true shows M_back1 and false shows M_back0; front=true shows
                        // M_forword2 and false shows M_forword.
                        case UserAction.None:
                            LblBack.BackgroundImage = back ? Properties.Resources.M_back1 : Properties.Resources.M_back0;
                            LblUp.BackgroundImage = front ? Properties.Resources.M_forword2 : Properties.Resources.M_forword;
                            break;
                        // GoBack and GoUp first paint the M_back or M_forword1 variant and wait
                        // 200 ms. They then clear CurUserAction and repaint that button with its
                        // None image, as MidEvent does.
                        case UserAction.GoBack:
                            LblBack.BackgroundImage = back ? Properties.Resources.M_back : Properties.Resources.M_back0;
                            LblUp.BackgroundImage = front ? Properties.Resources.M_forword2 : Properties.Resources.M_forword;
                            LblBack.Refresh();
                            LblUp.Refresh();
                            Application.DoEvents();
                            Thread.Sleep(200);
                            CurUserAction = UserAction.None;
                            LblBack.BackgroundImage = back ? Properties.Resources.M_back1 : Properties.Resources.M_back0;
                            LblBack.Refresh();
                            break;
                        case UserAction.GoUp:
                            LblBack.BackgroundImage = back ? Properties.Resources.M_back1 : Properties.Resources.M_back0;
                            LblUp.BackgroundImage = front ? Properties.Resources.M_forword1 : Properties.Resources.M_forword;
                            LblBack.Refresh();
                            LblUp.Refresh();
                            Application.DoEvents();
                            Thread.Sleep(200);
                            CurUserAction = UserAction.None;
                            LblUp.BackgroundImage = front ? Properties.Resources.M_forword2 : Properties.Resources.M_forword;
                            LblUp.Refresh();
                            break;
                        default:
                            break;
                    }
                }
                else
                if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                {
                    // Palette recording has no pause. The two flags choose between M_back and
                    // M_back0 for undo and between M_forword1 and M_forword for redo.
                    LblBack.BackgroundImage = back ? Properties.Resources.M_back : Properties.Resources.M_back0;
                    LblUp.BackgroundImage = front ? Properties.Resources.M_forword1 : Properties.Resources.M_forword;
                }
            }));
        }

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the ToolTip. The pop-up forms are not
            // handled here; CloseSubForm and Termination close them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolsTip = new ToolTip(this.components);
            this.LblBack = new Label();
            this.LblUp = new Label();
            this.LblFontSize = new Label();
            this.LblColor = new Label();
            this.PicTouch = new PictureBox();
            this.PicPointer = new PictureBox();
            this.PicBackground = new PictureBox();
            this.PicText = new PictureBox();
            this.PicImage = new PictureBox();
            this.PicPen = new PictureBox();
            this.PicRectangle = new PictureBox();
            this.PicMarker = new PictureBox();
            this.PicEllipse = new PictureBox();
            this.PicEraser = new PictureBox();
            this.PicLine = new PictureBox();
            ((ISupportInitialize)(this.PicTouch)).BeginInit();
            ((ISupportInitialize)(this.PicPointer)).BeginInit();
            ((ISupportInitialize)(this.PicBackground)).BeginInit();
            ((ISupportInitialize)(this.PicText)).BeginInit();
            ((ISupportInitialize)(this.PicImage)).BeginInit();
            ((ISupportInitialize)(this.PicPen)).BeginInit();
            ((ISupportInitialize)(this.PicRectangle)).BeginInit();
            ((ISupportInitialize)(this.PicMarker)).BeginInit();
            ((ISupportInitialize)(this.PicEllipse)).BeginInit();
            ((ISupportInitialize)(this.PicEraser)).BeginInit();
            ((ISupportInitialize)(this.PicLine)).BeginInit();
            this.SuspendLayout();
            // 
            // LblBack
            // 
            this.LblBack.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.LblBack.BackgroundImageLayout = ImageLayout.Zoom;
            this.LblBack.FlatStyle = FlatStyle.Flat;
            this.LblBack.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblBack.ForeColor = Color.White;
            this.LblBack.Location = new Point(12, 572);
            this.LblBack.Margin = new Padding(2);
            this.LblBack.Name = "LblBack";
            this.LblBack.Size = new Size(28, 28);
            this.LblBack.TabIndex = 33;
            this.ToolsTip.SetToolTip(this.LblBack, "撤销");
            this.LblBack.Click += new EventHandler(this.BtnBack_Click);
            // 
            // LblUp
            // 
            this.LblUp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.LblUp.BackgroundImageLayout = ImageLayout.Zoom;
            this.LblUp.FlatStyle = FlatStyle.Flat;
            this.LblUp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblUp.ForeColor = Color.White;
            this.LblUp.Location = new Point(12, 622);
            this.LblUp.Margin = new Padding(2);
            this.LblUp.Name = "LblUp";
            this.LblUp.Size = new Size(28, 28);
            this.LblUp.TabIndex = 34;
            this.ToolsTip.SetToolTip(this.LblUp, "反撤销");
            this.LblUp.Click += new EventHandler(this.BtnUp_Click);
            // 
            // LblFontSize
            // 
            this.LblFontSize.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.LblFontSize.BackgroundImageLayout = ImageLayout.Zoom;
            this.LblFontSize.BorderStyle = BorderStyle.FixedSingle;
            this.LblFontSize.FlatStyle = FlatStyle.Flat;
            this.LblFontSize.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblFontSize.ForeColor = Color.White;
            this.LblFontSize.Location = new Point(5, 672);
            this.LblFontSize.Margin = new Padding(2);
            this.LblFontSize.Name = "LblFontSize";
            this.LblFontSize.Size = new Size(42, 16);
            this.LblFontSize.TabIndex = 35;
            this.LblFontSize.Text = "1.px";
            this.LblFontSize.TextAlign = ContentAlignment.MiddleCenter;
            this.ToolsTip.SetToolTip(this.LblFontSize, "粗细");
            this.LblFontSize.Click += new EventHandler(this.FrmPaletteShow);
            // 
            // LblColor
            // 
            this.LblColor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.LblColor.BackColor = Color.Black;
            this.LblColor.BackgroundImageLayout = ImageLayout.Zoom;
            this.LblColor.BorderStyle = BorderStyle.FixedSingle;
            this.LblColor.FlatStyle = FlatStyle.Flat;
            this.LblColor.ForeColor = Color.White;
            this.LblColor.Location = new Point(5, 710);
            this.LblColor.Margin = new Padding(2);
            this.LblColor.Name = "LblColor";
            this.LblColor.Size = new Size(42, 16);
            this.LblColor.TabIndex = 36;
            this.LblColor.TextAlign = ContentAlignment.MiddleCenter;
            this.ToolsTip.SetToolTip(this.LblColor, "颜色");
            this.LblColor.Click += new EventHandler(this.FrmPaletteShow);
            // 
            // PicTouch
            // 
            this.PicTouch.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicTouch.Location = new Point(12, 172);
            this.PicTouch.Margin = new Padding(2);
            this.PicTouch.Name = "PicTouch";
            this.PicTouch.Size = new Size(27, 27);
            this.PicTouch.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicTouch.TabIndex = 37;
            this.PicTouch.TabStop = false;
            this.PicTouch.Tag = "10";
            this.ToolsTip.SetToolTip(this.PicTouch, "触摸屏");
            // 
            // PicPointer
            // 
            this.PicPointer.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicPointer.Location = new Point(12, 22);
            this.PicPointer.Margin = new Padding(2);
            this.PicPointer.Name = "PicPointer";
            this.PicPointer.Size = new Size(28, 28);
            this.PicPointer.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicPointer.TabIndex = 22;
            this.PicPointer.TabStop = false;
            this.PicPointer.Tag = "0";
            this.ToolsTip.SetToolTip(this.PicPointer, "选择");
            // 
            // PicBackground
            // 
            this.PicBackground.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicBackground.Location = new Point(12, 522);
            this.PicBackground.Margin = new Padding(2);
            this.PicBackground.Name = "PicBackground";
            this.PicBackground.Size = new Size(28, 28);
            this.PicBackground.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicBackground.TabIndex = 31;
            this.PicBackground.TabStop = false;
            this.PicBackground.Tag = "9";
            this.ToolsTip.SetToolTip(this.PicBackground, "背景");
            // 
            // PicText
            // 
            this.PicText.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicText.Location = new Point(12, 422);
            this.PicText.Margin = new Padding(2);
            this.PicText.Name = "PicText";
            this.PicText.Size = new Size(28, 28);
            this.PicText.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicText.TabIndex = 29;
            this.PicText.TabStop = false;
            this.PicText.Tag = "7";
            this.ToolsTip.SetToolTip(this.PicText, "文字");
            // 
            // PicImage
            // 
            this.PicImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicImage.Location = new Point(12, 472);
            this.PicImage.Margin = new Padding(2);
            this.PicImage.Name = "PicImage";
            this.PicImage.Size = new Size(28, 28);
            this.PicImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicImage.TabIndex = 30;
            this.PicImage.TabStop = false;
            this.PicImage.Tag = "8";
            this.ToolsTip.SetToolTip(this.PicImage, "图片");
            // 
            // PicPen
            // 
            this.PicPen.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicPen.Location = new Point(12, 72);
            this.PicPen.Margin = new Padding(2);
            this.PicPen.Name = "PicPen";
            this.PicPen.Size = new Size(28, 28);
            this.PicPen.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicPen.TabIndex = 23;
            this.PicPen.TabStop = false;
            this.PicPen.Tag = "1";
            this.ToolsTip.SetToolTip(this.PicPen, "钢笔");
            // 
            // PicRectangle
            // 
            this.PicRectangle.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicRectangle.Location = new Point(12, 372);
            this.PicRectangle.Margin = new Padding(2);
            this.PicRectangle.Name = "PicRectangle";
            this.PicRectangle.Size = new Size(28, 28);
            this.PicRectangle.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicRectangle.TabIndex = 28;
            this.PicRectangle.TabStop = false;
            this.PicRectangle.Tag = "6";
            this.ToolsTip.SetToolTip(this.PicRectangle, "矩形");
            // 
            // PicMarker
            // 
            this.PicMarker.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicMarker.Location = new Point(12, 122);
            this.PicMarker.Margin = new Padding(2);
            this.PicMarker.Name = "PicMarker";
            this.PicMarker.Size = new Size(28, 28);
            this.PicMarker.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicMarker.TabIndex = 24;
            this.PicMarker.TabStop = false;
            this.PicMarker.Tag = "2";
            this.ToolsTip.SetToolTip(this.PicMarker, "水彩笔");
            // 
            // PicEllipse
            // 
            this.PicEllipse.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicEllipse.Location = new Point(12, 322);
            this.PicEllipse.Margin = new Padding(2);
            this.PicEllipse.Name = "PicEllipse";
            this.PicEllipse.Size = new Size(28, 28);
            this.PicEllipse.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicEllipse.TabIndex = 27;
            this.PicEllipse.TabStop = false;
            this.PicEllipse.Tag = "5";
            this.ToolsTip.SetToolTip(this.PicEllipse, "圆形");
            // 
            // PicEraser
            // 
            this.PicEraser.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicEraser.Location = new Point(12, 222);
            this.PicEraser.Margin = new Padding(2);
            this.PicEraser.Name = "PicEraser";
            this.PicEraser.Size = new Size(28, 28);
            this.PicEraser.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicEraser.TabIndex = 25;
            this.PicEraser.TabStop = false;
            this.PicEraser.Tag = "3";
            this.ToolsTip.SetToolTip(this.PicEraser, "删除");
            // 
            // PicLine
            // 
            this.PicLine.BackgroundImageLayout = ImageLayout.Zoom;
            this.PicLine.Location = new Point(12, 272);
            this.PicLine.Margin = new Padding(2);
            this.PicLine.Name = "PicLine";
            this.PicLine.Size = new Size(28, 28);
            this.PicLine.SizeMode = PictureBoxSizeMode.Zoom;
            this.PicLine.TabIndex = 26;
            this.PicLine.TabStop = false;
            this.PicLine.Tag = "4";
            this.ToolsTip.SetToolTip(this.PicLine, "直线");
            // 
            // UcGraphicTools
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(241, 241, 241);
            this.Controls.Add(this.PicTouch);
            this.Controls.Add(this.LblColor);
            this.Controls.Add(this.LblFontSize);
            this.Controls.Add(this.LblUp);
            this.Controls.Add(this.LblBack);
            this.Controls.Add(this.PicPointer);
            this.Controls.Add(this.PicBackground);
            this.Controls.Add(this.PicText);
            this.Controls.Add(this.PicImage);
            this.Controls.Add(this.PicPen);
            this.Controls.Add(this.PicRectangle);
            this.Controls.Add(this.PicMarker);
            this.Controls.Add(this.PicEllipse);
            this.Controls.Add(this.PicEraser);
            this.Controls.Add(this.PicLine);
            this.Margin = new Padding(2);
            this.Name = "UcGraphicTools";
            this.Size = new Size(52, 767);
            ((ISupportInitialize)(this.PicTouch)).EndInit();
            ((ISupportInitialize)(this.PicPointer)).EndInit();
            ((ISupportInitialize)(this.PicBackground)).EndInit();
            ((ISupportInitialize)(this.PicText)).EndInit();
            ((ISupportInitialize)(this.PicImage)).EndInit();
            ((ISupportInitialize)(this.PicPen)).EndInit();
            ((ISupportInitialize)(this.PicRectangle)).EndInit();
            ((ISupportInitialize)(this.PicMarker)).EndInit();
            ((ISupportInitialize)(this.PicEllipse)).EndInit();
            ((ISupportInitialize)(this.PicEraser)).EndInit();
            ((ISupportInitialize)(this.PicLine)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each PictureBox's Name selects its ShowForm case, and its designer Tag (0 to 10) drives
        /// SetFrmPaletteProperty.
        /// </summary>
        private PictureBox PicPointer;
        private PictureBox PicBackground;
        private PictureBox PicText;
        private PictureBox PicImage;
        private PictureBox PicPen;
        private PictureBox PicRectangle;
        private PictureBox PicMarker;
        private PictureBox PicEllipse;
        private PictureBox PicEraser;
        private PictureBox PicLine;
        private ToolTip ToolsTip;
        /// <summary>
        /// The undo and redo labels. BackEndEvent, ForwordEndEvent, MidEvent and
        /// EBackFrontStatusHandler swap their BackgroundImage.
        /// </summary>
        public Label LblBack;
        public Label LblUp;
        /// <summary>
        /// The size and colour readouts. Both toggle the palette through FrmPaletteShow when
        /// clicked.
        /// </summary>
        private Label LblFontSize;
        private Label LblColor;
        private PictureBox PicTouch;
    }
}
