namespace EvdaVo.Cotrols.DealPage
{
    partial class UcRecordMainView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TlpContents = new System.Windows.Forms.TableLayoutPanel();
            this.PanCri = new System.Windows.Forms.Panel();
            this.CriDrawingPalette = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CrecordItem();
            this.CriFullScreen = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CrecordItem();
            this.CriPPT = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CrecordItem();
            this.PicMsg = new System.Windows.Forms.PictureBox();
            this.PanTag = new System.Windows.Forms.Panel();
            this.lblTag = new System.Windows.Forms.Label();
            this.PanMsg = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.TlpContents.SuspendLayout();
            this.PanCri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicMsg)).BeginInit();
            this.PanTag.SuspendLayout();
            this.PanMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpContents
            // 
            this.TlpContents.ColumnCount = 3;
            this.TlpContents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpContents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 926F));
            this.TlpContents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpContents.Controls.Add(this.PanCri, 1, 1);
            this.TlpContents.Controls.Add(this.PicMsg, 1, 4);
            this.TlpContents.Controls.Add(this.PanTag, 1, 2);
            this.TlpContents.Controls.Add(this.PanMsg, 1, 6);
            this.TlpContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpContents.Location = new System.Drawing.Point(0, 0);
            this.TlpContents.Name = "TlpContents";
            this.TlpContents.RowCount = 8;
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 296F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpContents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.TlpContents.Size = new System.Drawing.Size(1155, 660);
            this.TlpContents.TabIndex = 5;
            // 
            // PanCri
            // 
            this.PanCri.Controls.Add(this.CriDrawingPalette);
            this.PanCri.Controls.Add(this.CriFullScreen);
            this.PanCri.Controls.Add(this.CriPPT);
            this.PanCri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanCri.Location = new System.Drawing.Point(117, 9);
            this.PanCri.Name = "PanCri";
            this.PanCri.Size = new System.Drawing.Size(920, 214);
            this.PanCri.TabIndex = 0;
            // 
            // CriDrawingPalette
            // 
            this.CriDrawingPalette.BackColor = System.Drawing.Color.White;
            this.CriDrawingPalette.Location = new System.Drawing.Point(614, 3);
            this.CriDrawingPalette.Name = "CriDrawingPalette";
            this.CriDrawingPalette.Size = new System.Drawing.Size(306, 208);
            this.CriDrawingPalette.TabIndex = 2;
            // 
            // CriFullScreen
            // 
            this.CriFullScreen.BackColor = System.Drawing.Color.White;
            this.CriFullScreen.Location = new System.Drawing.Point(307, 3);
            this.CriFullScreen.Name = "CriFullScreen";
            this.CriFullScreen.Size = new System.Drawing.Size(306, 208);
            this.CriFullScreen.TabIndex = 1;
            // 
            // CriPPT
            // 
            this.CriPPT.BackColor = System.Drawing.Color.White;
            this.CriPPT.Location = new System.Drawing.Point(0, 3);
            this.CriPPT.Name = "CriPPT";
            this.CriPPT.Size = new System.Drawing.Size(306, 208);
            this.CriPPT.TabIndex = 0;
            // 
            // PicMsg
            // 
            this.PicMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PicMsg.Location = new System.Drawing.Point(117, 279);
            this.PicMsg.Name = "PicMsg";
            this.PicMsg.Size = new System.Drawing.Size(920, 290);
            this.PicMsg.TabIndex = 4;
            this.PicMsg.TabStop = false;
            // 
            // PanTag
            // 
            this.PanTag.BackColor = System.Drawing.Color.White;
            this.PanTag.Controls.Add(this.lblTag);
            this.PanTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanTag.Location = new System.Drawing.Point(117, 229);
            this.PanTag.Name = "PanTag";
            this.PanTag.Size = new System.Drawing.Size(920, 34);
            this.PanTag.TabIndex = 7;
            // 
            // lblTag
            // 
            this.lblTag.BackColor = System.Drawing.Color.Transparent;
            this.lblTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTag.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(146)))), ((int)(((byte)(255)))));
            this.lblTag.Image = EvdaVo.Properties.Resources.Action;
            this.lblTag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTag.Location = new System.Drawing.Point(179, 7);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(583, 21);
            this.lblTag.TabIndex = 7;
            this.lblTag.Text = "     请注意，仅支持45分钟内微课视频录制，如录制超过45分钟，请您分段录制。";
            this.lblTag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanMsg
            // 
            this.PanMsg.BackColor = System.Drawing.Color.White;
            this.PanMsg.Controls.Add(this.lblMsg);
            this.PanMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanMsg.Location = new System.Drawing.Point(117, 585);
            this.PanMsg.Name = "PanMsg";
            this.PanMsg.Size = new System.Drawing.Size(920, 34);
            this.PanMsg.TabIndex = 8;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(146)))), ((int)(((byte)(255)))));
            this.lblMsg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(920, 34);
            this.lblMsg.TabIndex = 7;
            this.lblMsg.Text = "录制完成后，请在【微课同步】中将本地微课同步至云端，方可生效。";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcRecordMainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.TlpContents);
            this.Name = "UcRecordMainView";
            this.Size = new System.Drawing.Size(1155, 660);
            this.TlpContents.ResumeLayout(false);
            this.PanCri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicMsg)).EndInit();
            this.PanTag.ResumeLayout(false);
            this.PanMsg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel TlpContents;
        private System.Windows.Forms.Panel PanCri;
        private System.Windows.Forms.PictureBox PicMsg;
        private System.Windows.Forms.Panel PanTag;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CrecordItem CriDrawingPalette;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CrecordItem CriFullScreen;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CrecordItem CriPPT;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Panel PanMsg;
        private System.Windows.Forms.Label lblMsg;
    }
}
