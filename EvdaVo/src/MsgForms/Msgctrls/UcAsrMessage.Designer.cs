namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcAsrMessage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAsrMessage));
            this.lblTag = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ulcOK = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.UcLabelColor();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // picTop
            // 
            resources.ApplyResources(this.picTop, "picTop");
            // 
            // lblTag
            // 
            this.lblTag.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTag, "lblTag");
            this.lblTag.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblTag.Image = global::EvdaVo.Properties.Resources.msg_Cs;
            this.lblTag.Name = "lblTag";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Ali;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ulcOK
            // 
            this.ulcOK.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ulcOK, "ulcOK");
            this.ulcOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ulcOK.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.ulcOK.Name = "ulcOK";
            this.ulcOK.Click += new System.EventHandler(this.cReCord_Click);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lblInfo.Name = "lblInfo";
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lblPhone.Name = "lblPhone";
            // 
            // UcAsrMessage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ulcOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTag);
            this.Name = "UcVoiceRecognitionMessage";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.lblTag, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.lblPhone, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.ulcOK, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.PictureBox pictureBox1;
        protected EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.UcLabelColor ulcOK;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblPhone;
    }
}
