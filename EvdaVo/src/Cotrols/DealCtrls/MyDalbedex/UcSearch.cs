/*
 * Draws a pill-shaped search box: a text box with a localized gray placeholder, and a search label
 * over an orange strip on the right. The control's Region is cut to a rounded rectangle whose
 * corner radius is half its height. This makes the ends semicircles, and the Region is rebuilt
 * whenever the size changes. Clicking the label passes the typed text, or an empty string, to the
 * course search.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    public class UcSearch : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel TlpSearch;
        private System.Windows.Forms.Label LblSearch;
        private EvdaVo.Cotrols.LoginCtrls.CTextBox TxtInput;
        /// <summary>
        /// Fill colour of the strip painted behind the search label; mouse leave resets it to this
        /// same orange.
        /// </summary>
        Color color = Color.FromArgb(255, 187, 0);
        /// <summary>
        /// Localized placeholder text; Nsrh_Click treats input equal to it as empty.
        /// </summary>
        string InputText { get; set; } = string.Empty;
        public UcSearch()
        {
            InitializeComponent();
            // User painting with double buffering lets OnPaint draw the strip and border without
            // flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            ControlsStyle.SetSubControlsFont(this);
            this.SizeChanged += new EventHandler(CSearch_SizeChanged);
            TlpSearch.MouseEnter += Nsrh_MouseEnter;
            LblSearch.MouseEnter += Nsrh_MouseEnter;
            TlpSearch.MouseLeave+= Nsrh_MouseLeave;
            // The leading spaces push the text past the label's image, because both the image and
            // the text are left-aligned.
            LblSearch.Text = "    "+ DatabaseHelper.Instance.GetUILanguage("UcSearch_Search", NormalConfig.Current.UILanguage);
            InputText = DatabaseHelper.Instance.GetUILanguage("UcSearch_Input", NormalConfig.Current.UILanguage);
        }

        private void CSearch_SizeChanged(object sender, EventArgs e)
        {
            // Example: at 573x40 the clip radius is 20, so both ends become half circles.
            this.Region = new Region(ControlsStyle.GetRoundedRectPath(new Rectangle(0, 0, this.Width, this.Height), this.Height / 2));
            this.Invalidate();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Region = new Region(ControlsStyle.GetRoundedRectPath(new Rectangle(0, 0, this.Width, this.Height), this.Height / 2));
            TxtInput.GrayShowStr = InputText;
            TxtInput.ShowGrayStr(TxtInput.GrayShowStr);
            // Focus goes to the label so the text box does not start focused while the placeholder
            // is shown.
            LblSearch.Focus();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            // The strip is a plain 90 px rectangle; the rounded Region clips its right corners.
            g.FillRectangle(new SolidBrush(color), new Rectangle(this.Width - 90, 0, 90, this.Height));

            using (Pen p = new Pen(Color.FromArgb(255, 232, 232, 232), 2f))
            {
                // Inset by 1 px so the 2 px pen stays inside the clip; at height 40 the path is
                // 571x38 with radius 19.
                g.DrawPath(p, ControlsStyle.GetRoundedRectPath(new Rectangle(1, 1, this.Width - 2, this.Height - 2), (this.Height - 2) / 2));
            }
        }

        private void Nsrh_MouseLeave(object sender, EventArgs e)
        {
            color = Color.FromArgb(255,187,0);
            this.Invalidate();
        }

        private void Nsrh_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void Nsrh_Click(object sender, EventArgs e)
        {
            // Placeholder text and empty input both search with an empty string.
            if (TxtInput.Text != InputText && !string.IsNullOrEmpty(TxtInput.Text)) MicroCourseCtrl.Instance.SearchMyWk(TxtInput.Text, true); else MicroCourseCtrl.Instance.SearchMyWk("", true);
        }

        #region INitializeComponent
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearch));
            this.TlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.LblSearch = new System.Windows.Forms.Label();
            this.TxtInput = new EvdaVo.Cotrols.LoginCtrls.CTextBox();
            this.TlpSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpSearch
            // 
            this.TlpSearch.BackColor = System.Drawing.Color.Transparent;
            this.TlpSearch.ColumnCount = 5;
            this.TlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.TlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TlpSearch.Controls.Add(this.LblSearch, 3, 0);
            this.TlpSearch.Controls.Add(this.TxtInput, 1, 0);
            this.TlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpSearch.Location = new System.Drawing.Point(0, 0);
            this.TlpSearch.Margin = new System.Windows.Forms.Padding(2);
            this.TlpSearch.Name = "TlpSearch";
            this.TlpSearch.RowCount = 1;
            this.TlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpSearch.Size = new System.Drawing.Size(573, 40);
            this.TlpSearch.TabIndex = 0;
            // 
            // LblSearch
            // 
            this.LblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblSearch.AutoSize = true;
            this.LblSearch.BackColor = System.Drawing.Color.Transparent;
            this.TlpSearch.SetColumnSpan(this.LblSearch, 2);
            this.LblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.LblSearch.ForeColor = System.Drawing.Color.White;
            this.LblSearch.Image = ((System.Drawing.Image)(resources.GetObject("LblSearch.Image")));
            this.LblSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSearch.Location = new System.Drawing.Point(497, 10);
            this.LblSearch.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblSearch.Name = "LblSearch";
            this.LblSearch.Size = new System.Drawing.Size(74, 20);
            this.LblSearch.TabIndex = 5;
            this.LblSearch.Text = "   Search";
            this.LblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSearch.Click += new System.EventHandler(this.Nsrh_Click);
            // 
            // TxtInput
            // 
            this.TxtInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtInput.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtInput.GrayShowStr = null;
            this.TxtInput.Location = new System.Drawing.Point(32, 11);
            this.TxtInput.Margin = new System.Windows.Forms.Padding(2);
            this.TxtInput.Name = "TxtInput";
            this.TxtInput.Size = new System.Drawing.Size(439, 18);
            this.TxtInput.TabIndex = 6;
            // 
            // UcSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.TlpSearch);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcSearch";
            this.Size = new System.Drawing.Size(573, 40);
            this.TlpSearch.ResumeLayout(false);
            this.TlpSearch.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
