/*
 * A borderless, top-most strip for choosing a drawing colour from six swatch buttons and a line
 * width or font size from a roller control. Both choices are written into
 * RecordCtrl.recordModal.drawModal.DrawSource, in the entry for the draw type held in
 * InsertImg.drawType. Each swatch's Tag indexes GLobalRecord.SelectDrawClrs, and a click stores
 * that index in indexi before applying the colour. Showing the form reloads the stored width for
 * the current type, and ShowColor highlights the swatch stored for any given type.
 */
using System;
using System.Windows.Forms;
using EvdaVo.Global;
using System.Drawing;
using System.ComponentModel;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Protocol;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;


namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CPicDrawSet : Form
    {
        #region 成员
        TableLayoutPanel tblaout;
        Label LMenu0;
        CbuttonColor bRed;
        CbuttonColor bOrg;
        CbuttonColor bGrn;
        CbuttonColor bBlue;
        CbuttonColor bBlk;
        CbuttonColor bWht;
        Label Lframe;
        public event EventHandler ChangeColorEvent;
        public event EventHandler ChangeWidthEvent;
        /// <summary>
        /// Selected swatch index; the default 5 is bBlk (Tag "5"). SltColor saves this value as
        /// ColorIndex, so it must hold the new index before the colour is assigned.
        /// </summary>
        int indexi = 5;
        #endregion
        #region
        /// <summary>
        /// Write-only: stores the colour and indexi in the current type's DrawSource entry. Pen,
        /// marker and text also raise ChangeColorEvent with the index as sender; any other type is
        /// updated without an event.
        /// </summary>
        Color SltColor
        {
            //设置颜色
            set
            {
                if (InsertImg.drawType == DrawType.DrawPen)
                {
                    RecordCtrl.recordModal.drawModal.DrawSource[DrawType.DrawPen].Drawcolor = value;
                    RecordCtrl.recordModal.drawModal.DrawSource[DrawType.DrawPen].ColorIndex = indexi;
                    if (ChangeColorEvent != null)
                    {
                        ChangeColorEvent(indexi,null);
                    }
                }
                else
                    if (InsertImg.drawType == DrawType.DrawMarker)
                    {
                        RecordCtrl.recordModal.drawModal.DrawSource[DrawType.DrawMarker].Drawcolor = value;
                        RecordCtrl.recordModal.drawModal.DrawSource[DrawType.DrawMarker].ColorIndex = indexi;
                        if (ChangeColorEvent != null)
                        {
                            ChangeColorEvent(indexi, null);
                        }
                    }
                    else
                        if (InsertImg.drawType == DrawType.DrawText)
                        {
                            RecordCtrl.recordModal.drawModal.DrawSource[DrawType.DrawText].Drawcolor = value;
                            RecordCtrl.recordModal.drawModal.DrawSource[DrawType.DrawText].ColorIndex = indexi;
                            if (ChangeColorEvent != null)
                            {
                                ChangeColorEvent(indexi, null);
                            }
                        }
                        else
                        {
                            RecordCtrl.recordModal.drawModal.DrawSource[InsertImg.drawType].Drawcolor = value;
                            RecordCtrl.recordModal.drawModal.DrawSource[InsertImg.drawType].ColorIndex = indexi;
                        }
            }
        }
        /// <summary>
        /// Stores the raw roller value as Penframe; for text the +9 font offset reaches only the
        /// label and ChangeWidthEvent.
        /// </summary>
        int PenFrame
        {
            set
            {
                RecordCtrl.recordModal.drawModal.DrawSource[InsertImg.drawType].Penframe = value;
            }
        }
        #endregion
        CRollPx cRollPx1;
        public CPicDrawSet()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            intial();
            cRollPx1.E_ValueChHandler += new EventHandler(CRollPx1_E_ValueChHandler);
            this.VisibleChanged += new EventHandler(CPicDrawSet_VisibleChanged);
        }

        /// <summary>
        /// Highlights the swatch whose Tag equals the ColorIndex stored for drawType. If none
        /// matches, the current highlight stays, because butredraw runs only on a match; indexi and
        /// stored colours are untouched.
        /// </summary>
        public void ShowColor(DrawType drawType)
        {
            int i = RecordCtrl.recordModal.drawModal.DrawSource[drawType].ColorIndex;
            foreach (var item in tblaout.Controls)
            {
                if (item is CbuttonColor)
                {
                    CbuttonColor tmp = item as CbuttonColor;
                    if (Convert.ToInt32( tmp.Tag )== i)
                    {
                        butredraw(); 
                        tmp.setsl();
                        break;
                    }
                }
            }
        }
        #region
        //初始化
        void intial()
        {
            
            // Applies colour 5 to whatever draw type is current at construction, matching indexi's
            // default. It then limits the roller to 1..40 and marks only swatch 5 as selected.
            SltColor = GLobalRecord.SelectDrawClrs[5];
            cRollPx1.Maxvalue = 40;
            cRollPx1.Minvalue = 1;
            
            foreach (var item in tblaout.Controls)
            {
                if (item is CbuttonColor)
                {
                    CbuttonColor tmp = item as CbuttonColor;
                    int i = Convert.ToInt32(tmp.Tag);
                    Color j = GLobalRecord.SelectDrawClrs[i];
                    tmp.intial(j);
                    if (i == 5) tmp.setsl();
                    else tmp.setUnsel();
                    tmp.Click += new EventHandler(Tmp_Click);
                }
            }
        }

        #endregion

        /// <summary>
        /// Acts only when the form becomes visible. For every type except the marker, it loads the
        /// stored Penframe into the roller and calls the value handler directly with the int as
        /// sender, so the label matches. For the marker, the label and roller are hidden.
        /// </summary>
        void CPicDrawSet_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (InsertImg.drawType != DrawType.DrawMarker)
                {
                    Lframe.Visible = true;
                    cRollPx1.Visible = true;
                    int m = RecordCtrl.recordModal.drawModal.DrawSource[InsertImg.drawType].Penframe;
                    cRollPx1.SetValue(m);
                    CRollPx1_E_ValueChHandler(m, null);
                }
                else
                {
                    Lframe.Visible = false;
                    cRollPx1.Visible = false;
                }
            }
            
        }

        /// <summary>
        /// sender is the roller value as a boxed int; the work runs through Lframe.Invoke, and any
        /// exception is swallowed. For text the shown size is value + 9: roller 3 shows "字体：12px"
        /// and raises ChangeWidthEvent with 12, while Penframe keeps 3.
        /// </summary>
        private void CRollPx1_E_ValueChHandler(object sender, EventArgs e)
        {
            try
            {
                Lframe.Invoke(new Action(() =>
                {
                    if (InsertImg.drawType != DrawType.DrawMarker)
                    {
                        PenFrame = (int)sender;
                        if (InsertImg.drawType != DrawType.DrawText)
                         Lframe.Text =  string.Format("粗细：{0}px",(int)sender);
                        else
                         {
                             Lframe.Text = string.Format("字体：{0}px", (int)sender + 9);
                             if (this.ChangeWidthEvent != null)
                             {
                                 this.ChangeWidthEvent((int)sender + 9, null);
                             }
                         }
                    }
                    else
                    {
                        Lframe.Text = string.Format("粗细：{0}px", RecordCom.MarkerWidth);
                    }
                }));
            }
            catch { }
        }
        
        /// <summary>
        /// Order matters: all swatches are cleared and the clicked one selected. Then indexi is
        /// updated, SltColor stores colour and index, and finally RecordCom.DrawColorChg gets the
        /// index.
        /// </summary>
        void Tmp_Click(object sender, EventArgs e)
        {
            CbuttonColor tmp = sender as CbuttonColor;
            butredraw();
            tmp.setsl();
            indexi=Convert.ToInt32(tmp.Tag);
            SltColor = GLobalRecord.SelectDrawClrs[indexi];
            RecordCom.DrawColorChg(indexi);
        }
        void butredraw()
        {
            foreach (var item in tblaout.Controls)
                if (item is CbuttonColor)
                {
                    (item as CbuttonColor).setUnsel();
                }
        }
        #region 界面
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// bWht carries Tag 0 in column 2, and bRed to bBlk carry Tags 1 to 5 in columns 3 to 7;
        /// the Tag, not the name, picks the colour.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPicDrawSet));
            this.tblaout = new System.Windows.Forms.TableLayoutPanel();
            this.LMenu0 = new System.Windows.Forms.Label();
            this.Lframe = new System.Windows.Forms.Label();
            this.bRed = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bOrg = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bGrn = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bBlue = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bBlk = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.bWht = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            this.cRollPx1 = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CRollPx();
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
            this.tblaout.ColumnCount = 12;
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.Controls.Add(this.LMenu0, 1, 0);
            this.tblaout.Controls.Add(this.bRed, 3, 0);
            this.tblaout.Controls.Add(this.bOrg, 4, 0);
            this.tblaout.Controls.Add(this.bGrn, 5, 0);
            this.tblaout.Controls.Add(this.bBlue, 6, 0);
            this.tblaout.Controls.Add(this.bBlk, 7, 0);
            this.tblaout.Controls.Add(this.Lframe, 9, 0);
            this.tblaout.Controls.Add(this.bWht, 2, 0);
            this.tblaout.Controls.Add(this.cRollPx1, 10, 0);
            this.tblaout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblaout.Location = new System.Drawing.Point(0, 0);
            this.tblaout.Margin = new System.Windows.Forms.Padding(0);
            this.tblaout.Name = "tblaout";
            this.tblaout.RowCount = 1;
            this.tblaout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.Size = new System.Drawing.Size(821, 41);
            this.tblaout.TabIndex = 1;
            // 
            // LMenu0
            // 
            this.LMenu0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LMenu0.AutoSize = true;
            this.LMenu0.Font = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LMenu0.ForeColor = System.Drawing.Color.Black;
            this.LMenu0.Location = new System.Drawing.Point(32, 13);
            this.LMenu0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMenu0.Name = "LMenu0";
            this.LMenu0.Size = new System.Drawing.Size(56, 15);
            this.LMenu0.TabIndex = 0;
            this.LMenu0.Tag = "0";
            this.LMenu0.Text = "颜色：";
            this.LMenu0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Lframe
            // 
            this.Lframe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lframe.AutoSize = true;
            this.Lframe.Font = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lframe.ForeColor = System.Drawing.Color.Black;
            this.Lframe.Location = new System.Drawing.Point(317, 13);
            this.Lframe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Lframe.Name = "Lframe";
            this.Lframe.Size = new System.Drawing.Size(101, 15);
            this.Lframe.TabIndex = 13;
            this.Lframe.Tag = "0";
            this.Lframe.Text = "粗细：1px";
            this.Lframe.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bRed
            // 
            this.bRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bRed.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bRed.ForeColor = System.Drawing.Color.White;
            this.bRed.Location = new System.Drawing.Point(122, 7);
            this.bRed.Margin = new System.Windows.Forms.Padding(2);
            this.bRed.Name = "bRed";
            this.bRed.Size = new System.Drawing.Size(26, 27);
            this.bRed.TabIndex = 8;
            this.bRed.TabStop = false;
            this.bRed.Tag = "1";
            // 
            // bOrg
            // 
            this.bOrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bOrg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bOrg.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bOrg.ForeColor = System.Drawing.Color.White;
            this.bOrg.Location = new System.Drawing.Point(152, 7);
            this.bOrg.Margin = new System.Windows.Forms.Padding(2);
            this.bOrg.Name = "bOrg";
            this.bOrg.Size = new System.Drawing.Size(26, 27);
            this.bOrg.TabIndex = 9;
            this.bOrg.TabStop = false;
            this.bOrg.Tag = "2";
            // 
            // bGrn
            // 
            this.bGrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bGrn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bGrn.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bGrn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(214)))), ((int)(((byte)(100))))); 
            this.bGrn.Location = new System.Drawing.Point(182, 7);
            this.bGrn.Margin = new System.Windows.Forms.Padding(2);
            this.bGrn.Name = "bGrn";
            this.bGrn.Size = new System.Drawing.Size(26, 27);
            this.bGrn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bGrn.TabIndex = 10;
            this.bGrn.TabStop = false;
            this.bGrn.Tag = "3";
            // 
            // bBlue
            // 
            this.bBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bBlue.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bBlue.Location = new System.Drawing.Point(212, 7);
            this.bBlue.Margin = new System.Windows.Forms.Padding(2);
            this.bBlue.Name = "bBlue";
            this.bBlue.Size = new System.Drawing.Size(26, 27);
            this.bBlue.TabIndex = 11;
            this.bBlue.TabStop = false;
            this.bBlue.Tag = "4";
            // 
            // bBlk
            // 
            this.bBlk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bBlk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bBlk.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bBlk.ForeColor = System.Drawing.Color.White;
            this.bBlk.Location = new System.Drawing.Point(242, 7);
            this.bBlk.Margin = new System.Windows.Forms.Padding(2);
            this.bBlk.Name = "bBlk";
            this.bBlk.Size = new System.Drawing.Size(26, 27);
            this.bBlk.TabIndex = 12;
            this.bBlk.TabStop = false;
            this.bBlk.Tag = "5";
            // 
            // bWht
            // 
            this.bWht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bWht.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bWht.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bWht.ForeColor = System.Drawing.Color.White;
            this.bWht.Location = new System.Drawing.Point(92, 7);
            this.bWht.Margin = new System.Windows.Forms.Padding(2);
            this.bWht.Name = "bWht";
            this.bWht.Size = new System.Drawing.Size(26, 27);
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
            this.cRollPx1.Location = new System.Drawing.Point(422, 12);
            this.cRollPx1.Margin = new System.Windows.Forms.Padding(2);
            this.cRollPx1.Name = "cRollPx1";
            this.cRollPx1.Size = new System.Drawing.Size(120, 17);
            this.cRollPx1.TabIndex = 15;
            this.cRollPx1.Value = 1;
            // 
            // CPicDrawSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(821, 41);
            this.Controls.Add(this.tblaout);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CPicDrawSet";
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
