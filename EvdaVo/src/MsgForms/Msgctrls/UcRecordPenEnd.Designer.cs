namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcRecordPenEnd
    {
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
            this.lblUploadSave = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // CountDownTimer
            // 
            this.CountDownTimer.Enabled = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(29, 85);
            // 
            // lblCancel
            // 
            this.lblCancel.Location = new System.Drawing.Point(470, 52);
            // 
            // lblContinueRecord
            // 
            this.lblContinueRecord.Location = new System.Drawing.Point(27, 141);
            // 
            // lblSaveLocation
            // 
            this.lblSaveLocation.Image = global::EvdaVo.Properties.Resources.Msg_S1;
            this.lblSaveLocation.Location = new System.Drawing.Point(196, 141);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(175, 209);
            this.lblInfo.Size = new System.Drawing.Size(0, 17);
            this.lblInfo.Text = "";
            // 
            // lblUploadSave
            // 
            this.lblUploadSave.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblUploadSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblUploadSave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUploadSave.ForeColor = System.Drawing.Color.White;
            this.lblUploadSave.Image = global::EvdaVo.Properties.Resources.Msg_S1;
            this.lblUploadSave.Location = new System.Drawing.Point(370, 141);
            this.lblUploadSave.Margin = new System.Windows.Forms.Padding(2);
            this.lblUploadSave.Name = "lblUploadSave";
            this.lblUploadSave.Size = new System.Drawing.Size(129, 48);
            this.lblUploadSave.TabIndex = 9;
            this.lblUploadSave.Text = "保存上传";
            this.lblUploadSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUploadSave.Click += new System.EventHandler(this.LblUploadSaveClick);
            // 
            // UcRecordPenEnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblUploadSave);
            this.Name = "UcRecordPenEnd";
            this.Controls.SetChildIndex(this.lblRecordEnd, 0);
            this.Controls.SetChildIndex(this.lblCancel, 0);
            this.Controls.SetChildIndex(this.lblContinueRecord, 0);
            this.Controls.SetChildIndex(this.lblSaveLocation, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.lblUploadSave, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblUploadSave;
    }
}
