/*
 * A compact language picker. It shows the current language name in a label and, when clicked,
 * opens a LanForm drop-down placed just below itself on screen. Choosing an entry goes through
 * ItemSelectHand, which updates SimpleText and the label, clears the selection border, raises
 * SelectItemChgHandler with the short code and closes the drop-down. CheckedbyStr sets the display
 * from a code without the drop-down. In single-language style it records the code in simpleback,
 * and after a double-language pass has set ischangedble it restores that code. While the drop-down
 * is open it follows the main form when that form moves or resizes.
 */
using EvreDor;
using SytaRo;
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public class CCommbinSel : UserControl
    {
        #region 字段属性
        public TableLayoutPanel TlpLanguage;
        public Label LblLanguage;
        public Label ldown;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Last short code kept while the single-language style was active; CheckedbyStr puts it
        /// back into SimpleText once ischangedble has been set by a double-language call.
        /// </summary>
        private string simpleback = "";
        /// <summary>
        /// Set by CheckedbyStr when the style is not single-language; the next single-language call
        /// restores simpleback and clears it, and a single-language pick in ItemSelectHand also
        /// clears it.
        /// </summary>
        private bool ischangedble = false;
        public bool IsSel { get; set; } = false; // 声明是否选中
        public int ItemWidth { get; set; } = 150; // 声明下拉框选项宽度
        public int ItemHeight { get; set; } = 20; // 声明下拉框选项高度
        /// <summary>
        /// Short language code passed to SelectItemChgHandler and used as the key into
        /// LanguageData.LanNames for the label text.
        /// </summary>
        public string SimpleText { get; set; } = "Ch"; // 声明选中的简称代码
        public Color CmbBackground { get; set; } = ColorTranslator.FromHtml("#FFFFFF"); // 声明下拉框背景色
        public Color CmbForeground { get; set; } = ColorTranslator.FromHtml("#333333"); // 声明下拉框前景色
        public Color CmbUnSelColor { get; set; } = ColorTranslator.FromHtml("#DADADA"); // 声明边框未选中颜色
        internal Color CmbSelColor { get; set; } = Color.FromArgb(230, 242, 255); // 声明边框选中颜色
        /// <summary>
        /// Null while the drop-down is closed; the click handler uses this to decide whether to
        /// open a new form or close the current one.
        /// </summary>
        private LanForm lanForm = null; // 鼠标选择下来表单
        /// <summary>
        /// 声明项选中执行的委托事件
        /// </summary>
        public event Action<string> SelectItemChgHandler = null;
        /// <summary>
        /// When false, the drop-down always gets TreeDatas[0] and CheckedbyStr ignores the language
        /// show style.
        /// </summary>
        public bool IsSupportDlan = true;
        #endregion

        #region 构造函数
        public CCommbinSel()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            // simpleback still holds its empty initializer here, so each construction sets the
            // shared configuration language to "Ch".
            if (this.simpleback != "")
                RecordConfig.Current.Language = this.simpleback;
            else
                RecordConfig.Current.Language = "Ch";
        }
        /// <summary>
        /// 项选择响应事件
        /// </summary>
        public void ItemSelectHand(TreeData child)
        {
            // A null child skips the text update and the event, but the border is still cleared
            // and the drop-down still closed below.
            if (child != null)
            {
                if (child.SimpleText != "")
                {
                    // In single-language style the pick is remembered so a later CheckedbyStr call
                    // can restore it.
                    if ((E_LANSHOWSTYLE)ProjectConfig.Instance.LanShowStyle == E_LANSHOWSTYLE.SINGLE_LAN)
                    {
                        this.ischangedble = false;
                        this.simpleback = child.SimpleText;
                    }
                    this.SimpleText = child.SimpleText;
                }
                else
                {
                    // An entry with an empty code falls back to the configured language; when that
                    // is "En" the configuration is reloaded first and its language field read.
                    if (RecordConfig.Current.Language == "En")
                    {
                        RecordConfig.Current.Load();
                        this.SimpleText = RecordConfig.Current.language;
                    }
                    else
                    {
                        this.SimpleText = RecordConfig.Current.language;
                    }
                }
                // The label change is marshalled through Invoke onto the control's own thread.
                this.Invoke(new Action(() =>
                {
                    this.LblLanguage.Text = child.Text;
                }));
                // Subscribers receive the short code, not the display text.
                this.SelectItemChgHandler?.Invoke(this.SimpleText); // 触发响应改变方法
            }
            this.IsSel = false;
            this.Invalidate(); // 进行重绘
            // Nulling the reference makes the next click build a fresh drop-down instead of
            // closing this one.
            if (this.lanForm != null)
            {
                this.lanForm.Close();
                this.lanForm = null;
            }
        }

        /// <summary>
        /// 根据标识对选择语言内容进行处理
        /// </summary>
        internal void CheckedbyStr(string lan = "En")
        {
            // An empty code becomes "Ch" before any branch runs.
            if (lan == "")
            {
                lan = "Ch";
            }
            this.SimpleText = lan;
            if (this.IsSupportDlan)
            {
                // Double-language style shows a fixed combined label. Otherwise the label comes
                // from LanNames keyed by SimpleText, which may have been swapped for simpleback:
                // with ischangedble set and simpleback "Ch", a call with "En" shows the name for
                // "Ch".
                if (lan == "En")
                {
                    if ((E_LANSHOWSTYLE)ProjectConfig.Instance.LanShowStyle == E_LANSHOWSTYLE.DOUBLE_LAN)
                    {
                        this.LblLanguage.Text = "English-中文";
                    }
                    else
                    {
                        if (this.ischangedble)
                        {
                            if (this.simpleback != "")
                                this.SimpleText = this.simpleback;
                            this.ischangedble = false;
                        }
                        else
                        {
                            this.LblLanguage.Text = "English";
                        }
                        LanguageData.GetData();
                        this.LblLanguage.Text = LanguageData.LanNames[this.SimpleText];
                    }
                }
                else
                {
                    if (lan == string.Empty)
                    {
                        lan = "Ch";
                        this.SimpleText = lan;

                    }

                    if ((E_LANSHOWSTYLE)ProjectConfig.Instance.LanShowStyle == E_LANSHOWSTYLE.DOUBLE_LAN)
                        this.LblLanguage.Text = "中文-English";
                    else
                    {
                        if (ischangedble)
                        {
                            if (simpleback != "")
                                this.SimpleText = this.simpleback;
                            this.ischangedble = false;
                        }
                        LanguageData.GetData();
                        this.LblLanguage.Text = LanguageData.LanNames[this.SimpleText];
                    }

                }
                // Bookkeeping for the next call: single-language style stores the resulting code,
                // any other style arms the restore flag.
                if ((E_LANSHOWSTYLE)ProjectConfig.Instance.LanShowStyle == E_LANSHOWSTYLE.SINGLE_LAN)
                {

                    this.simpleback = this.SimpleText;
                }
                else
                {
                    this.ischangedble = true;
                }
            }
            else
            {
                // Without double-language support the label is either the literal "English" or the
                // LanNames entry for the code itself, and no bookkeeping is done.
                if (lan == "En")
                    this.LblLanguage.Text = "English";
                else
                {
                    if (lan == string.Empty)
                    {
                        lan = "Ch";

                        this.SimpleText = lan;
                    }
                    LanguageData.GetData();
                    this.LblLanguage.Text = LanguageData.LanNames[lan];
                }
            }
        }
        /// <summary>
        /// Updates only the label; SimpleText, simpleback and ischangedble are left as they are.
        /// </summary>
        internal void CheckedByStrSave(string lan = "En")
        {
            LanguageData.GetData();
            this.LblLanguage.Text = LanguageData.LanNames[lan];
        }
        #endregion

        #region 内置方法
        /// <summary>
        /// Draws the selection frame: blue when IsSel, else CmbUnSelColor, on a rounded path inset
        /// 2 px, over a background fill inset 3 px.
        /// </summary>
        private void DrawControl(Graphics g, float width = 1)
        {
            using (Pen p = new Pen(this.IsSel ? Color.FromArgb(16, 129, 255) : this.CmbUnSelColor, width))
            {
                var r = new Rectangle(0, 0, Width, Height);
                r.Inflate(-2, -2);
                var path = ControlsStyle.GetRoundedRectPath(r, 2);
                ControlsStyle.SetGraphicsStyle(g); // 设置画笔样式
                // 填充绘图矩形
                g.FillRectangle(new SolidBrush(this.CmbBackground), 3, 3, this.Width - 6, this.Height - 6);
                g.DrawPath(p, path);
            }
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 控件点击响应事件
        /// </summary>
        internal void CCommbinSel_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while recording is in progress.
            if (RecordCom.IsRecording) return;
            this.IsSel = true;
            this.Invalidate();
            // 构建下拉框弹出
            if (this.lanForm == null)
            {
                // Each click toggles the drop-down: with none open, a new LanForm is built, styled
                // from this control, filled with tree data and shown; otherwise the open one is
                // closed.
                Point location = this.PointToScreen(new Point());// 记录当前坐标在屏幕位置
                this.lanForm = new LanForm();
                this.lanForm.ItemSelectHandler += new Action<TreeData>(this.ItemSelectHand);
                this.lanForm.CmbBackground = this.CmbBackground;
                this.lanForm.CmbForeground = this.CmbForeground;
                this.lanForm.CmbSelBackground = this.CmbSelColor;
                this.lanForm.Font = this.LblLanguage.Font;
                // The tree data set is chosen by the language show style cast to an index.
                if (this.IsSupportDlan)
                    this.lanForm.Initial(TreeData.TreeDatas[(int)ProjectConfig.Instance.LanShowStyle]);
                else
                    this.lanForm.Initial(TreeData.TreeDatas[0]);
                // Owned by the main form and topmost, so it stays above the main window.
                this.lanForm.Owner = CenterCtrl.Instance.FrmMain;
                this.lanForm.TopMost = true;
                // Kept hidden until SetWindowPos places it 2 px below the bottom edge; a control
                // at screen (100,50) with height 34 lands the form at (100,86).
                this.lanForm.Visible = false;
                WindowAPI.SetWindowPos(this.lanForm.Handle, IntPtr.Zero, location.X, (location.Y + this.Height + 2), this.lanForm.Width,
                    this.lanForm.Height, 0u);
                this.lanForm.Show();
            }
            else
            {
                this.lanForm.Close();
                this.lanForm = null;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 控件加载前，先确定下拉框的宽度
            TreeData.GetStaticDatas(this.ItemWidth, this.ItemHeight, 2); // 设置下拉框默认参数
            // With no main form, the drop-down is not repositioned when the window moves.
            if (CenterCtrl.Instance.FrmMain != null)
            {
                CenterCtrl.Instance.FrmMain.LocationChanged += this._fmain_LocationChanged;
                CenterCtrl.Instance.FrmMain.SizeChanged += this._fmain_LocationChanged;
            }
            this.LblLanguage.ForeColor = this.CmbForeground;
        }
        /// <summary>
        /// 重绘事件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The frame is painted only while selected.
            if (this.IsSel) this.DrawControl(e.Graphics, 1); // 选中边框显示
        }
        protected override void WndProc(ref Message m)
        {
            // Message 0x0014 is dropped before the base handler sees it.
            if(m.Msg == 0x0014) return;
            try
            {
                // Colours are reapplied on every other message, and any exception from base
                // handling is swallowed.
                this.LblLanguage.ForeColor = this.CmbForeground;
                this.BackColor = this.CmbBackground;
                base.WndProc(ref m);
            }
            catch
            { }
        }
        /// <summary>
        /// 窗体尺寸改变时，自动刷新下拉框位置
        /// </summary>
        private void _fmain_LocationChanged(object sender, EventArgs e)
        {
            // Uses the same 2 px offset below the control as the click handler.
            if (this.lanForm != null)
            {

                var pt = this.PointToScreen(new Point());// 记录当前坐标在屏幕位置
                this.lanForm.Location = new Point(pt.X, pt.Y + this.Height + 2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.TlpLanguage = new TableLayoutPanel();
            this.LblLanguage = new Label();
            this.ldown = new Label();
            this.TlpLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpLanguage
            // 
            this.TlpLanguage.ColumnCount = 2;
            this.TlpLanguage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpLanguage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.TlpLanguage.Controls.Add(this.LblLanguage, 0, 0);
            this.TlpLanguage.Controls.Add(this.ldown, 1, 0);
            this.TlpLanguage.Dock = DockStyle.Fill;
            this.TlpLanguage.Location = new Point(0, 0);
            this.TlpLanguage.Name = "TlpLanguage";
            this.TlpLanguage.RowCount = 1;
            this.TlpLanguage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpLanguage.Size = new Size(150, 34);
            this.TlpLanguage.TabIndex = 0;
            // 
            // LblLanguage
            // 
            this.LblLanguage.Dock = DockStyle.Fill;
            this.LblLanguage.FlatStyle = FlatStyle.Flat;
            this.LblLanguage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblLanguage.Location = new Point(3, 0);
            this.LblLanguage.Name = "LblLanguage";
            this.LblLanguage.Size = new Size(124, 34);
            this.LblLanguage.TabIndex = 0;
            this.LblLanguage.Text = "中文(普通话)";
            this.LblLanguage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ldown
            // 
            this.ldown.Dock = DockStyle.Fill;
            this.ldown.FlatStyle = FlatStyle.Flat;
            this.ldown.Image = EvdaVo.Properties.Resources.cmbdown;
            this.ldown.Location = new Point(133, 0);
            this.ldown.Name = "ldown";
            this.ldown.Size = new Size(14, 34);
            this.ldown.TabIndex = 1;
            this.ldown.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CCommbinSel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.TlpLanguage);
            this.Name = "CCommbinSel";
            this.Size = new Size(150, 34);
            this.TlpLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
