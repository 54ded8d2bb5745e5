/*
 * Hosts a borderless, topmost palette window for choosing drawing color, stroke thickness and text
 * font, and stores color and thickness choices on the
 * RecordCtrl.recordModal.drawModal.CurDrawSource entry for the active InsertImg.DrawType. Input
 * comes from three places: the six color buttons, the thickness slider and font combo boxes, and
 * pen actions passed to RecieveHandlerPen. Color and thickness changes go through the SltColor and
 * PenFrame setters, font changes go through the combo box handlers into GLobalRecord.Font, and
 * listeners hear about them through ChangeColorEvent and ChangeWidthEvent. SetShowStyle moves the
 * same shared controls into different table layouts depending on palette style and RecordCom.Type,
 * so a color button may sit directly in the table or inside the panel named "pcolors", and the
 * selection helpers search both places. Each button's Tag is also its index into
 * GLobalRecord.SelectDrawClrs, which ties button highlighting to stored color indexes.
 */
using System;
using VeldaVo.SmartPenHelper;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using VeldaVo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using EvdaVo.Protocol;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class FrmPalette : Form
    {
        /// <summary>
        /// Root table that SetShowStyle clears and refills for each palette style; the buttons,
        /// labels, slider and combo boxes are moved in and out of it rather than recreated.
        /// </summary>
        public TableLayoutPanel tblaout;
        private Label lblBrush;
        /// <summary>
        /// The six color buttons carry Tags "0" to "5" set in InitializeComponent (bWht 0 through
        /// bBlk 5), and each Tag serves as an index into GLobalRecord.SelectDrawClrs, into
        /// ColorIndex and into a draw source's stored ColorIndex.
        /// </summary>
        private CbuttonColor bWht;
        private CbuttonColor bRed;
        private CbuttonColor bOrg;
        private CbuttonColor bGrn;
        private CbuttonColor bBlue;
        private CbuttonColor bBlk;
        /// <summary>
        /// Thickness slider; Intial limits it to 1..40, and its value reaches
        /// CRollPx1_E_ValueChHandler boxed as the sender argument.
        /// </summary>
        private CRollPx cRollPx1;
        /// <summary>
        /// Font size and font name pickers; ShowFont and ShowNormal make them visible only while
        /// the text draw type is active.
        /// </summary>
        private subCtrls.CComboBox cFontH;
        private subCtrls.CComboBox cFontsName;

        #region 委托事件

        /// <summary>
        ///     画板颜色改变
        /// </summary>
        public event Action<int> ChangeColorEvent;

        /// <summary>
        ///     画板宽度改变
        /// </summary>
        public event Action<Font> ChangeWidthEvent;

        /// <summary>
        /// Write-only: stores the color and the current ColorIndex on the draw source of the active
        /// draw type, so ColorIndex must be assigned before this setter runs or the old index would
        /// be stored with the new color. ChangeColorEvent carries only the index and is raised for
        /// the six listed draw types; for any other type the values are stored without an event.
        /// </summary>
        private Color SltColor
        {
            set
            {
                RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Color = value;
                RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].ColorIndex = ColorIndex;
                if (InsertImg.DrawType == subCtrls.DrawPointerType.DrawPen || InsertImg.DrawType == subCtrls.DrawPointerType.DrawMarker ||
                   InsertImg.DrawType == subCtrls.DrawPointerType.DrawEllipse || InsertImg.DrawType == subCtrls.DrawPointerType.DrawRectangle ||
                   InsertImg.DrawType == subCtrls.DrawPointerType.DrawStrightLine || InsertImg.DrawType == subCtrls.DrawPointerType.DrawText)
                {
                    ChangeColorEvent?.Invoke(ColorIndex);
                }
            }
        }

        /// <summary>
        /// Write-only and static: writes the stroke thickness, or the font size in text mode, onto
        /// the draw source of whichever draw type is active at the moment of assignment.
        /// </summary>
        private static int PenFrame
        {
            set { RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Thickness = value; }
        }

        /// <summary>
        /// Index of the selected color; the default 5 matches the button tagged "5" that Intial
        /// selects at start-up.
        /// </summary>
        private int ColorIndex { get; set; } = 5;

        /// <summary>
        /// Dark fill for panelframe in the compact pen layout and for both panels in FullScreen
        /// mode outside drawing-palette recording.
        /// </summary>
        private Color ScreenColor { get; } = Color.FromArgb(33, 44, 51);

        /// <summary>
        /// Shows the thickness as "Npx", the fixed text "字高：" in text mode, or "20px" for the
        /// marker.
        /// </summary>
        private Label Lframe;
        /// <summary>
        /// Container for the six color buttons in the vertical layouts; it is created once, reused
        /// by each SetShowStyle call and named "pcolors" there so Butredraw and ShowSubColor can
        /// find the buttons inside it.
        /// </summary>
        private Panel panel2 { get; set; } = new Panel();
        /// <summary>
        /// Holds the slider and Lframe side by side in the pen layouts.
        /// </summary>
        private Panel panelframe { get; set; } = new Panel();

        #endregion

        #region Initial

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls, and Intial runs before any
        /// SetShowStyle call so the color buttons still sit directly in tblaout, where Intial looks
        /// for them.
        /// </summary>
        public FrmPalette()
        {
            InitializeComponent();
            lblBrush.Text = " " + DatabaseHelper.Instance.GetUILanguage("FrmPalette_Brush_Brush", NormalConfig.Current.UILanguage);
            FormBorderStyle = FormBorderStyle.None;
            Intial();
            cRollPx1.E_ValueChHandler += CRollPx1_E_ValueChHandler;
            VisibleChanged += CPicDrawSet_VisibleChanged;
            this.cFontsName.SelectedIndexChanged += this.CFontsName_SelectedIndexChanged;
            this.cFontH.SelectedIndexChanged += this.CFontH_SelectedIndexChanged;

            // Fills the font name list with each installed family whose name is non-empty;
            // IsNameRight later accepts only names from this list.
            System.Drawing.Text.InstalledFontCollection fontCol = new System.Drawing.Text.InstalledFontCollection();
            foreach (FontFamily font in fontCol.Families)
            {
                if (!string.IsNullOrEmpty(font.Name))
                {
                    this.cFontsName.Items.Add(font.Name);
                }
            }
            this.cFontsName.ItemAdd();
            this.cFontsName.Text = DatabaseHelper.Instance.GetUILanguage("Font_Microsoft_Yahei", NormalConfig.Current.UILanguage);
            // The size box starts at "14" before its items are added; that text is parsed straight
            // back to 14 and seeds both the text draw source's thickness and the shared
            // GLobalRecord.Font.
            this.cFontH.Text = "14";
            int fonth = int.Parse(this.cFontH.Text);
            this.cFontH.Items.AddRange(new string[] { "9", "14", "20", "26", "32" });
            this.cFontH.ItemAdd();
            RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText].Thickness = fonth;
            // The shared font uses the literal family "微软雅黑", not the localized text shown in
            // cFontsName.
            GLobalRecord.Font = new Font("微软雅黑", fonth);
            GLobalRecord.Fcolor = Color.Black;

            // Double buffering with all painting done in WM_PAINT, together with the message
            // dropped in WndProc, keeps the window from repainting its background separately and
            // so reduces flicker.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Replaces the Lime key from InitializeComponent; FullScreen mode outside
            // drawing-palette recording paints the form in exactly this color, so that background
            // becomes see-through.
            this.TransparencyKey = Color.FromArgb(128, 120, 128);

            ControlsStyle.SetSubControlsFont(this);
        }

        #endregion

        #region 设备触发

        /// <summary>
        ///     接收用户操作信息
        /// </summary>
        /// <param name="action"></param>
        public void RecieveHandlerPen(VeldaVo.SmartPenHelper.DotData action)
        {
            // Color actions first set ColorIndex, then assign SltColor, which reads ColorIndex,
            // then let ShowColor re-highlight the button from the index just stored for the active
            // draw type. Any action not listed here is ignored.
            switch (action.PenAction)
            {
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_COLOR_MAGENTA:
                case E_PEN_ACTION.PenRed://VeldaVo's pen colours: index 1 is red, 2 yellow
                    ColorIndex = 1;
                    SltColor = GLobalRecord.SelectDrawClrs[ColorIndex];
                    ShowColor(InsertImg.DrawType);
                    break;
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_COLOR_YELLOW:
                case E_PEN_ACTION.PenYellow:
                    ColorIndex = 2;
                    SltColor = GLobalRecord.SelectDrawClrs[ColorIndex];
                    ShowColor(InsertImg.DrawType);
                    break;
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_COLOR_CYAN:
                    ColorIndex = 3;
                    SltColor = GLobalRecord.SelectDrawClrs[ColorIndex];
                    ShowColor(InsertImg.DrawType);
                    break;
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_COLOR_GREEN:
                    ColorIndex = 4;
                    SltColor = GLobalRecord.SelectDrawClrs[ColorIndex];
                    ShowColor(InsertImg.DrawType);
                    break;
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_COLOR_RED:
                    ColorIndex = 5;
                    SltColor = GLobalRecord.SelectDrawClrs[ColorIndex];
                    ShowColor(InsertImg.DrawType);
                    break;
                // Size actions always write the pen draw source's thickness, move the slider, then
                // replay the slider handler, which also writes the same value to the active draw
                // type through PenFrame and updates the label; for example SIZE_M gives thickness
                // 3 and "3px" while the pen is active.
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_SIZE_S:
                    RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawPen].Thickness = 1;
                    cRollPx1.SetValue(1);
                    CRollPx1_E_ValueChHandler(1, null);
                    break;
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_SIZE_M:
                    RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawPen].Thickness = 3;
                    cRollPx1.SetValue(3);
                    CRollPx1_E_ValueChHandler(3, null);
                    break;
                case E_PEN_ACTION.E_PA_CHOOSE_BRUSH_SIZE_L:
                    RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawPen].Thickness = 5;
                    cRollPx1.SetValue(5);
                    CRollPx1_E_ValueChHandler(5, null);
                    break;
            }
        }

        #endregion

        #region 调色板属性

        /// <summary>
        /// Highlights the button whose Tag equals the color index stored for the given draw type;
        /// it only reads stored state and changes no drawing settings.
        /// </summary>
        public void ShowColor(subCtrls.DrawPointerType drawType)
        {
            int index = RecordCtrl.recordModal.drawModal.CurDrawSource[drawType].ColorIndex;
            ShowSubColor(index);
        }

        #endregion

        #region 显示

        /// <summary>
        /// Mirrors an edit box's font and color into the palette, marshalled onto the UI thread
        /// with Invoke; nothing happens while the palette is hidden. The size is truncated to an
        /// int, so 14.7 pt shows as "14".
        /// </summary>
        public void ShowTextData(CEditText ctrl)
        {
            if (Visible)
            {
                Invoke(new Action(() =>
                {
                    this.cFontsName.Text = ctrl.Font.Name;
                    this.cFontH.Text = ((int)ctrl.Font.Size).ToString();
                    // Linear search for the edit box's color in SelectDrawClrs; with no match,
                    // index ends at the array length and the clamp below pulls it to the last
                    // entry, so with six colors an unknown color highlights index 5.
                    int index = 0;
                    foreach (var color in GLobalRecord.SelectDrawClrs)
                    {
                        if (color.Equals(ctrl.ForeColor))
                        {
                            break;
                        }
                        index++;
                    }
                    index = Math.Min(index, GLobalRecord.SelectDrawClrs.Length - 1);
                    ShowSubColor(index);
                }));
            }
        }

        /// <summary>
        /// Rebuilds tblaout for the requested style after resizing the form. In drawing-palette
        /// recording the Text, Pen, Touch and Marker styles use a 150x125 vertical layout with a
        /// caption row; otherwise they use a 150x70 compact layout. Default restores the horizontal
        /// 600x40 strip, and FullScreen only recolors the existing controls without touching the
        /// layout.
        /// </summary>
        public void SetShowStyle(PaletteStyle type)
        {
            switch (type)
            {
                case PaletteStyle.Text:
                    // Text layout rows of 5, 26, 30, 30 and 26 px hold a spacer, the caption, the
                    // font name box, the font size box and the color row, 117 px in all inside the
                    // 125 px form.
                    if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    {
                        Width = 150;
                        Height = 125;
                        lblBrush.Text = " " + DatabaseHelper.Instance.GetUILanguage("FrmPalette_Brush_Text", NormalConfig.Current.UILanguage);
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        tblaout.RowCount = 5;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.Controls.Add(lblBrush, 0, 1);
                        tblaout.Controls.Add(this.cFontsName, 0, 2);
                        tblaout.Controls.Add(this.cFontH, 0, 3);

                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        panel2.BackColor = Color.Transparent;
                        tblaout.Controls.Add(panel2, 0, 4);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        // Buttons are 22 px wide at a 24 px step from x = 2, so the sixth ends at
                        // 144 px, inside the 150 px form.
                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);
                        // Processes pending window messages so the new layout is applied before
                        // the method returns.
                        Application.DoEvents();
                    }
                    else
                    {
                        // Outside drawing-palette recording the Text style only resizes the form;
                        // the table keeps whatever layout the previous call left.
                        Width = 150;
                        Height = 70;
                    }
                    break;
                case PaletteStyle.Pen:
                    if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    {
                        Width = 150;
                        Height = 125;
                        lblBrush.Text = " " + DatabaseHelper.Instance.GetUILanguage("FrmPalette_Brush_Pen", NormalConfig.Current.UILanguage);
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        // Pen layout rows of 5, 26, 26, 36 and 26 px hold a spacer, the caption,
                        // the slider with its label, the color row and an empty last row.
                        tblaout.RowCount = 5;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.Controls.Add(lblBrush, 0, 1);
                        cRollPx1.Size = new Size(110, 17);
                        this.panelframe.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.panelframe.Controls.Clear();
                        this.panelframe.Controls.Add(this.cRollPx1);
                        this.panelframe.Controls.Add(this.Lframe);
                        // Vertical centering uses panelframe's height at this moment, before it is
                        // placed into the table, with integer division; a 26 px panel would give
                        // (26 - 17) / 2 = 4.
                        cRollPx1.Location = new Point(0, (panelframe.Height - cRollPx1.Height) / 2);
                        this.Lframe.Location = new System.Drawing.Point(111, ((panelframe.Height - Lframe.Height) / 2) - 2);
                        tblaout.Controls.Add(this.panelframe, 0, 2);
                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        tblaout.Controls.Add(panel2, 0, 3);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);

                        cRollPx1.Visible = true;
                        // DoEvents lets the table lay out the slider first; if layout left it
                        // narrower than 110 px, the width is forced back and the slider repainted.
                        Application.DoEvents();
                        if (cRollPx1.Width < 110)
                        {
                            cRollPx1.Width = 110;
                            cRollPx1.Refresh();
                        }
                    }
                    else
                    {
                        // Compact pen layout: rows of 30, 5 and 30 px put the slider row on top
                        // and the colors at the bottom, with panelframe painted ScreenColor.
                        Width = 150;
                        Height = 70;
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        tblaout.RowCount = 3;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        cRollPx1.Size = new Size(110, 17);
                        panelframe.BackColor = ScreenColor;
                        panelframe.Dock = DockStyle.Fill;
                        panelframe.Controls.Clear();
                        panelframe.Controls.Add(cRollPx1);
                        panelframe.Controls.Add(Lframe);
                        cRollPx1.Location = new Point(0, (panelframe.Height - cRollPx1.Height) / 2);
                        Lframe.Location = new Point(111, ((panelframe.Height - Lframe.Height) / 2) - 2);
                        tblaout.Controls.Add(panelframe, 0, 0);
                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        tblaout.Controls.Add(panel2, 0, 2);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);

                        cRollPx1.Visible = true;
                        Application.DoEvents();
                    }
                    break;
                case PaletteStyle.Touch:
                    if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    {
                        Width = 150;
                        Height = 125;
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        tblaout.RowCount = 5;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 16));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));

                        lblBrush.Text = " " + DatabaseHelper.Instance.GetUILanguage("FrmPalette_Brush_Touch", NormalConfig.Current.UILanguage);
                        tblaout.Controls.Add(lblBrush, 0, 1);
                        // Invisible label that only fills the 16 px row; a new one is created on
                        // each call, and earlier ones are removed from the table when
                        // tblaout.Controls is cleared.
                        var s1 = new Label
                        {
                            Font = Font,
                            Visible = false,
                            BackColor = Color.Transparent,
                            Dock = DockStyle.Fill,
                            ForeColor = Color.FromArgb(172, 172, 172)
                        };
                        tblaout.Controls.Add(s1, 0, 2);
                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        panel2.BackColor = Color.Transparent;
                        tblaout.Controls.Add(panel2, 0, 3);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);
                        Application.DoEvents();
                    }
                    else
                    {
                        // Compact touch layout fills only the bottom color row; rows 0 and 1 stay
                        // empty.
                        Width = 150;
                        Height = 70;
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        tblaout.RowCount = 3;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        tblaout.Controls.Add(panel2, 0, 2);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);

                        cRollPx1.Visible = true;
                        Application.DoEvents();
                    }
                    break;
                case PaletteStyle.Marker:
                    if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    {
                        // Marker layout in drawing-palette recording matches the Touch layout
                        // except for the brush caption.
                        Width = 150;
                        Height = 125;
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        tblaout.RowCount = 5;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 16));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));

                        lblBrush.Text = " " + DatabaseHelper.Instance.GetUILanguage("FrmPalette_Brush_Brush", NormalConfig.Current.UILanguage);
                        tblaout.Controls.Add(lblBrush, 0, 1);
                        var s1 = new Label
                        {
                            Font = Font,
                            Visible = false,
                            BackColor = Color.Transparent,
                            Dock = DockStyle.Fill,
                            ForeColor = Color.FromArgb(172, 172, 172)
                        };
                        tblaout.Controls.Add(s1, 0, 2);
                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        panel2.BackColor = Color.Transparent;
                        tblaout.Controls.Add(panel2, 0, 3);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);
                        Application.DoEvents();
                    }
                    else
                    {
                        // Compact marker layout, like compact touch, places only the color row at
                        // the bottom.
                        Width = 150;
                        Height = 70;
                        tblaout.Dock = DockStyle.Fill;
                        tblaout.Controls.Clear();
                        tblaout.ColumnStyles.Clear();
                        tblaout.RowStyles.Clear();
                        tblaout.ColumnCount = 1;
                        tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        tblaout.RowCount = 3;
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                        tblaout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                        panel2.Name = "pcolors";
                        panel2.Dock = DockStyle.Fill;
                        tblaout.Controls.Add(panel2, 0, 2);
                        panel2.Controls.Clear();
                        panel2.Controls.Add(bWht);
                        panel2.Controls.Add(bRed);
                        panel2.Controls.Add(bOrg);
                        panel2.Controls.Add(bGrn);
                        panel2.Controls.Add(bBlue);
                        panel2.Controls.Add(bBlk);

                        bWht.Bounds = new Rectangle(2, 2, 22, 22);
                        bRed.Bounds = new Rectangle(26, 2, 22, 22);
                        bOrg.Bounds = new Rectangle(50, 2, 22, 22);
                        bGrn.Bounds = new Rectangle(74, 2, 22, 22);
                        bBlue.Bounds = new Rectangle(98, 2, 22, 22);
                        bBlk.Bounds = new Rectangle(122, 2, 22, 22);

                        cRollPx1.Visible = true;
                        Application.DoEvents();
                    }
                    break;
                case PaletteStyle.Default:
                    // Horizontal strip: column 1 holds the caption, 2 the font name, 3 to 8 the
                    // color buttons in Tag order, 9 the thickness label, 10 the slider and 11 the
                    // font size; columns 0 and 12 stay empty and the last column takes any
                    // remaining width.
                    Width = 600;
                    Height = 40;
                    tblaout.ColumnCount = 13;
                    tblaout.Controls.Clear();
                    tblaout.ColumnStyles.Clear();
                    tblaout.RowStyles.Clear();
                    tblaout.RowCount = 1;
                    tblaout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
                    tblaout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                    tblaout.Controls.Add(lblBrush, 1, 0);
                    tblaout.Controls.Add(bWht, 3, 0);
                    tblaout.Controls.Add(bRed, 4, 0);
                    tblaout.Controls.Add(bOrg, 5, 0);
                    tblaout.Controls.Add(bGrn, 6, 0);
                    tblaout.Controls.Add(bBlue, 7, 0);
                    tblaout.Controls.Add(bBlk, 8, 0);
                    tblaout.Controls.Add(Lframe, 9, 0);
                    cRollPx1.Width = 110;
                    tblaout.Controls.Add(cRollPx1, 10, 0);

                    tblaout.Controls.Add(this.cFontH, 11, 0);
                    tblaout.Controls.Add(this.cFontsName, 2, 0);

                    Application.DoEvents();
                    if (cRollPx1.Width < 110)
                    {
                        cRollPx1.Width = 110;
                        cRollPx1.Refresh();
                    }
                    break;
                case PaletteStyle.FullScreen:
                    // FullScreen only recolors: drawing-palette recording gets a light background
                    // with black text; otherwise the form is painted in the TransparencyKey color
                    // so only the ScreenColor panels stay visible, and the table copies that color
                    // to turn transparent too.
                    if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                    {
                        BackColor = Color.FromArgb(241, 241, 241);
                        // An exception while pumping messages here is written to the console and
                        // the recoloring continues.
                        try
                        {
                            Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Console.Write(e.Message);
                        }

                        Lframe.ForeColor = Color.Black;
                        lblBrush.ForeColor = Color.Black;
                        tblaout.BackColor = Color.Transparent;
                        panelframe.BackColor = Color.Transparent;
                        panel2.BackColor = Color.Transparent;
                    }
                    else
                    {
                        BackColor = Color.FromArgb(128, 120, 128);
                        try
                        {
                            Application.DoEvents();
                        }
                        catch (Exception e)
                        {
                            Console.Write(e.Message);
                        }

                        Lframe.ForeColor = Color.White;
                        lblBrush.ForeColor = Color.White;
                        panelframe.BackColor = ScreenColor;
                        panel2.BackColor = ScreenColor;
                        tblaout.BackColor = BackColor;
                    }

                    break;
            }
        }
        #endregion

        #region 窗口事件

        /// <summary>
        /// ORs two extra flags into the extended and normal window styles on top of the base
        /// values, so the styles the base Form sets are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                cp.Style = cp.Style | 0x00020000;
                return cp;
            }
        }

        /// <summary>
        /// Message 0x0014 is returned before it reaches the base handler; any exception the base
        /// throws while handling other messages is caught and discarded, so it never leaves
        /// WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0014) // 禁掉清除背景消息  
                return;
            try
            {
                base.WndProc(ref m);
            }
            catch
            {
                // ignored
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// In screen recording the palette draws a 1 px gray border; using Width - 1 and Height - 1
        /// keeps the right and bottom edges inside the client area, so a 150 px wide form gets its
        /// right edge on pixel column 149.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (RecordCom.Type == RecordType.ScreenRecording)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                using (var p = new Pen(Color.FromArgb(111, 111, 111), 1))
                {
                    g.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
                }
            }
        }

        /// <summary>
        /// Acts only when the palette becomes visible: for each draw type except the marker it
        /// restores the slider from the active draw type's stored thickness and replays the slider
        /// handler so label and font boxes match; for the marker it hides the slider and its label.
        /// </summary>
        private void CPicDrawSet_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                //全屏画笔界面不需要
                if (!(InsertImg.DrawType == DrawPointerType.DrawMarker))
                {
                    Lframe.Visible = true;
                    cRollPx1.Visible = true;
                    // This is the value last written by PenFrame or by the font size handler for
                    // the active draw type.
                    int v = RecordCtrl.recordModal.drawModal.CurDrawSource[InsertImg.DrawType].Thickness;
                    cRollPx1.SetValue(v);
                    CRollPx1_E_ValueChHandler(v, null);
                }
                else
                {
                    ShowNormal();
                    Lframe.Visible = false;
                    cRollPx1.Visible = false;
                }
            }
        }


        /// <summary>
        /// Receives the slider value boxed in sender, both from cRollPx1 and from direct calls with
        /// a null EventArgs. A call from another thread is re-sent through Invoke and the original
        /// call returns. Any exception, including a sender that is not an int, is swallowed.
        /// </summary>
        private void CRollPx1_E_ValueChHandler(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => { CRollPx1_E_ValueChHandler(sender, e); }));
                    return;
                }
                // Non-marker types store the value as their thickness through PenFrame; text mode
                // then shows the font boxes, other types hide them and show the value as a label,
                // so 5 becomes "5px".
                if (!(InsertImg.DrawType == DrawPointerType.DrawMarker))
                {
                    PenFrame = (int)sender;
                    if (!(InsertImg.DrawType == DrawPointerType.DrawText))
                    {
                        ShowNormal();
                        if (RecordCom.Type == RecordType.DrawingPaletteRecording)
                        {
                            Lframe.Text = string.Format("{0}px", (int)sender);
                        }
                        else
                        {
                            Lframe.Text = string.Format("{0}px", (int)sender);
                            // Outside drawing-palette recording listeners are told about the width
                            // change with a null font.
                            ChangeWidthEvent?.Invoke(null);
                        }
                    }
                    else
                    {
                        ShowFont();
                        // Text mode stores the font size itself as the thickness, so the value is
                        // used as the font size directly. For example, a value of 14 gives a
                        // 14-point font.
                        var s = (int)sender;
                        Lframe.Text = "字高：";
                        var font = new Font("微软雅黑", s);
                        ChangeWidthEvent?.Invoke(font);
                    }
                }
                else
                {
                    // The marker stores no thickness here and shows "20px" in both recording
                    // modes.
                    ShowNormal();
                    Lframe.Text = RecordCom.Type == RecordType.DrawingPaletteRecording ? string.Format("{0}px", 20) : string.Format("{0}px", 20);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 颜色选择

        /// <summary>
        ///     所有颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tmp_Click(object sender, EventArgs e)
        {
            // A click clears each highlight, selects the clicked button, and then sets ColorIndex
            // from its Tag before SltColor so the stored index matches the color; Tag "3" selects
            // SelectDrawClrs[3].
            var b = sender as CbuttonColor;
            Butredraw();
            b.Setsl();
            ColorIndex = Convert.ToInt32(b.Tag);
            SltColor = GLobalRecord.SelectDrawClrs[ColorIndex];
        }

        #endregion

        #region 字高和字体的改变

        private void CFontH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TryParse leaves fontH at 0 when the text is not a number, and the clamp then raises
            // it to 9; values are held within 9..40, so "50" becomes 40. An unknown font name is
            // replaced by "微软雅黑" before the Font is built.
            int fontH = 9;
            int.TryParse(this.cFontH.Text, out fontH);
            fontH = Math.Max(9, fontH);
            fontH = Math.Min(40, fontH);
            if (!this.IsNameRight(this.cFontsName.Text))
            {
                this.cFontsName.Text = "微软雅黑";
            }
            Font font = new Font(this.cFontsName.Text, fontH);
            // Only the size handler stores the size as the text draw source's thickness; the name
            // handler below updates just GLobalRecord.Font and raises the event.
            RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText].Thickness = fontH;
            GLobalRecord.Font = font;
            this.ChangeWidthEvent?.Invoke(font);
        }

        /// <summary>
        /// Uses the same parsing, clamping and name fallback as the size handler, so a name change
        /// keeps the current size.
        /// </summary>
        private void CFontsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            int fontH = 9;
            int.TryParse(this.cFontH.Text, out fontH);
            fontH = Math.Max(9, fontH);
            fontH = Math.Min(40, fontH);
            if (!this.IsNameRight(this.cFontsName.Text))
            {
                this.cFontsName.Text = "微软雅黑";
            }

            Font font = new Font(this.cFontsName.Text, fontH);
            GLobalRecord.Font = font;
            this.ChangeWidthEvent?.Invoke(font);
        }
        #endregion

        #region 各种控件的颜色及状态

        /// <summary>
        /// Runs once from the constructor while the six buttons still sit directly in tblaout: each
        /// button is colored from SelectDrawClrs by its Tag, the one tagged 5 is selected, and
        /// Tmp_Click is attached. Later layouts move the buttons into panel2, but the handlers stay
        /// with the buttons.
        /// </summary>
        private void Intial()
        {
            // This also stores ColorIndex, default 5, on the active draw source; during
            // construction no outside code can have subscribed to ChangeColorEvent yet.
            SltColor = GLobalRecord.SelectDrawClrs[5];
            cRollPx1.Maxvalue = 40;
            cRollPx1.Minvalue = 1;
            foreach (var c in tblaout.Controls)
            {
                if (c is CbuttonColor)
                {
                    var cc = c as CbuttonColor;
                    var i = Convert.ToInt32(cc.Tag);
                    var s = GLobalRecord.SelectDrawClrs[i];
                    cc.Intial(s);
                    if (i == 5)
                        cc.Setsl();
                    else
                        cc.SetUnsel();
                    cc.Click += Tmp_Click;
                }
            }
        }

        /// <summary>
        /// Clears the highlight on each color button, whether it sits directly in tblaout, as in
        /// the Default layout, or inside the "pcolors" panel of the vertical layouts.
        /// </summary>
        private void Butredraw()
        {
            foreach (var c in tblaout.Controls)
            {
                if (c is CbuttonColor)
                {
                    ((CbuttonColor)c).SetUnsel();
                }
                else if (((Control)c).Name.Equals("pcolors"))
                {
                    foreach (var o in ((Control)c).Controls)
                    {
                        if (o is CbuttonColor)
                        {
                            ((CbuttonColor)o).SetUnsel();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the font boxes; used for each draw type except text.
        /// </summary>
        private void ShowNormal()
        {
            cFontH.Visible = false;
            cFontsName.Visible = false;
        }

        private void ShowFont()
        {
            cFontH.Visible = true;
            cFontsName.Visible = true;
        }

        /// <summary>
        /// Exact, case-sensitive match against the installed font names in the list; an empty list
        /// gives false.
        /// </summary>
        private bool IsNameRight(string fname)
        {
            bool result = false;
            foreach (var item in this.cFontsName.Items)
            {
                if (item.Equals(fname))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Selects the first button whose Tag equals index, walking tblaout's children in order and
        /// looking inside a "pcolors" panel when it meets one; if no button matches, the current
        /// highlight is left as it was.
        /// </summary>
        private void ShowSubColor(int index)
        {
            foreach (var c in tblaout.Controls)
            {
                if (c is CbuttonColor)
                {
                    var s = c as CbuttonColor;
                    if (Convert.ToInt32(s.Tag, CultureInfo.CurrentCulture) == index)
                    {
                        Butredraw();
                        s.Setsl();
                        return;
                    }
                }
                else if (((Control)c).Name.Equals("pcolors"))
                {
                    foreach (var o in ((Control)c).Controls)
                    {
                        if (o is CbuttonColor)
                        {
                            var s = o as CbuttonColor;
                            if (Convert.ToInt32(s.Tag, CultureInfo.CurrentCulture) == index)
                            {
                                Butredraw();
                                s.Setsl();
                                return;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 基础

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer layout: the same horizontal strip as the Default style but with slightly
        /// different column widths, 70 and 26 px where Default uses 60 and 30. The Tags assigned
        /// here are the color indexes used throughout the class, and the form is topmost and kept
        /// off the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmPalette));
            this.tblaout = new System.Windows.Forms.TableLayoutPanel();
            this.lblBrush = new System.Windows.Forms.Label();
            this.bRed = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bOrg = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bGrn = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bBlue = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bBlk = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.Lframe = new System.Windows.Forms.Label();
            this.bWht = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.cRollPx1 = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CRollPx();
            this.cFontH = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CComboBox();
            this.cFontsName = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CComboBox();
            this.tblaout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bGrn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bBlk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bWht)).BeginInit();
            this.SuspendLayout();
            // 
            // tblaout
            // 
            this.tblaout.BackColor = System.Drawing.Color.Transparent;
            this.tblaout.ColumnCount = 13;
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.Controls.Add(this.lblBrush, 1, 0);
            this.tblaout.Controls.Add(this.bRed, 4, 0);
            this.tblaout.Controls.Add(this.bOrg, 5, 0);
            this.tblaout.Controls.Add(this.bGrn, 6, 0);
            this.tblaout.Controls.Add(this.bBlue, 7, 0);
            this.tblaout.Controls.Add(this.bBlk, 8, 0);
            this.tblaout.Controls.Add(this.Lframe, 9, 0);
            this.tblaout.Controls.Add(this.bWht, 3, 0);
            this.tblaout.Controls.Add(this.cRollPx1, 10, 0);
            this.tblaout.Controls.Add(this.cFontH, 11, 0);
            this.tblaout.Controls.Add(this.cFontsName, 2, 0);
            this.tblaout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblaout.Location = new System.Drawing.Point(0, 0);
            this.tblaout.Margin = new System.Windows.Forms.Padding(0);
            this.tblaout.Name = "tblaout";
            this.tblaout.RowCount = 1;
            this.tblaout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.Size = new System.Drawing.Size(821, 41);
            this.tblaout.TabIndex = 1;
            // 
            // lblBrush
            // 
            this.lblBrush.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBrush.AutoSize = true;
            this.lblBrush.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBrush.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.lblBrush.ForeColor = System.Drawing.Color.Black;
            this.lblBrush.Location = new System.Drawing.Point(32, 12);
            this.lblBrush.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBrush.Name = "lblBrush";
            this.lblBrush.Size = new System.Drawing.Size(66, 17);
            this.lblBrush.TabIndex = 0;
            this.lblBrush.Tag = "0";
            this.lblBrush.Text = " 画笔";
            this.lblBrush.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bRed
            // 
            this.bRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bRed.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.bRed.ForeColor = System.Drawing.Color.White;
            this.bRed.Location = new System.Drawing.Point(263, 9);
            this.bRed.Margin = new System.Windows.Forms.Padding(2);
            this.bRed.Name = "bRed";
            this.bRed.Size = new System.Drawing.Size(22, 22);
            this.bRed.TabIndex = 8;
            this.bRed.TabStop = false;
            this.bRed.Tag = "1";
            // 
            // bOrg
            // 
            this.bOrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bOrg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bOrg.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.bOrg.ForeColor = System.Drawing.Color.White;
            this.bOrg.Location = new System.Drawing.Point(289, 9);
            this.bOrg.Margin = new System.Windows.Forms.Padding(2);
            this.bOrg.Name = "bOrg";
            this.bOrg.Size = new System.Drawing.Size(22, 22);
            this.bOrg.TabIndex = 9;
            this.bOrg.TabStop = false;
            this.bOrg.Tag = "2";
            // 
            // bGrn
            // 
            this.bGrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bGrn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bGrn.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.bGrn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(214)))), ((int)(((byte)(100)))));
            this.bGrn.Location = new System.Drawing.Point(315, 9);
            this.bGrn.Margin = new System.Windows.Forms.Padding(2);
            this.bGrn.Name = "bGrn";
            this.bGrn.Size = new System.Drawing.Size(22, 22);
            this.bGrn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bGrn.TabIndex = 10;
            this.bGrn.TabStop = false;
            this.bGrn.Tag = "3";
            // 
            // bBlue
            // 
            this.bBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bBlue.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.bBlue.Location = new System.Drawing.Point(341, 9);
            this.bBlue.Margin = new System.Windows.Forms.Padding(2);
            this.bBlue.Name = "bBlue";
            this.bBlue.Size = new System.Drawing.Size(22, 22);
            this.bBlue.TabIndex = 11;
            this.bBlue.TabStop = false;
            this.bBlue.Tag = "4";
            // 
            // bBlk
            // 
            this.bBlk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bBlk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bBlk.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.bBlk.ForeColor = System.Drawing.Color.White;
            this.bBlk.Location = new System.Drawing.Point(367, 9);
            this.bBlk.Margin = new System.Windows.Forms.Padding(2);
            this.bBlk.Name = "bBlk";
            this.bBlk.Size = new System.Drawing.Size(22, 22);
            this.bBlk.TabIndex = 12;
            this.bBlk.TabStop = false;
            this.bBlk.Tag = "5";
            // 
            // Lframe
            // 
            this.Lframe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lframe.AutoSize = true;
            this.Lframe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Lframe.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Lframe.ForeColor = System.Drawing.Color.Black;
            this.Lframe.Location = new System.Drawing.Point(393, 12);
            this.Lframe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Lframe.Name = "Lframe";
            this.Lframe.Size = new System.Drawing.Size(101, 17);
            this.Lframe.TabIndex = 13;
            this.Lframe.Tag = "0";
            this.Lframe.Text = "1px";
            this.Lframe.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bWht
            // 
            this.bWht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bWht.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bWht.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.bWht.ForeColor = System.Drawing.Color.White;
            this.bWht.Location = new System.Drawing.Point(237, 9);
            this.bWht.Margin = new System.Windows.Forms.Padding(2);
            this.bWht.Name = "bWht";
            this.bWht.Size = new System.Drawing.Size(22, 22);
            this.bWht.TabIndex = 14;
            this.bWht.TabStop = false;
            this.bWht.Tag = "0";
            // 
            // cRollPx1
            // 
            this.cRollPx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cRollPx1.BackColor = System.Drawing.Color.Transparent;
            this.cRollPx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cRollPx1.BackgroundImage")));
            this.cRollPx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cRollPx1.Location = new System.Drawing.Point(498, 12);
            this.cRollPx1.Margin = new System.Windows.Forms.Padding(2);
            this.cRollPx1.Name = "cRollPx1";
            this.cRollPx1.Size = new System.Drawing.Size(120, 17);
            this.cRollPx1.TabIndex = 15;
            this.cRollPx1.Value = 1;
            // 
            // cFontH
            // 
            this.cFontH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cFontH.BackColor = System.Drawing.Color.White;
            this.cFontH.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.cFontH.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cFontH.Items")));
            this.cFontH.Location = new System.Drawing.Point(623, 8);
            this.cFontH.Name = "cFontH";
            this.cFontH.Size = new System.Drawing.Size(44, 24);
            this.cFontH.TabIndex = 17;
            // 
            // cFontsName
            // 
            this.cFontsName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cFontsName.BackColor = System.Drawing.Color.White;
            this.cFontsName.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.cFontsName.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cFontsName.Items")));
            this.cFontsName.Location = new System.Drawing.Point(103, 8);
            this.cFontsName.Name = "cFontsName";
            this.cFontsName.Size = new System.Drawing.Size(129, 24);
            this.cFontsName.TabIndex = 16;
            // 
            // FrmPalette
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(821, 41);
            this.Controls.Add(this.tblaout);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmPalette";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Lime;
            this.tblaout.ResumeLayout(false);
            this.tblaout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bGrn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bBlk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bWht)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
