namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcMic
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
            this.lblOK = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOK
            // 
            this.lblOK.BackColor = System.Drawing.Color.Transparent;
            this.lblOK.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S3;
            this.lblOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblOK.ForeColor = System.Drawing.Color.White;
            this.lblOK.Location = new System.Drawing.Point(159, 116);
            this.lblOK.Margin = new System.Windows.Forms.Padding(2);
            this.lblOK.Name = "btnOK";
            this.lblOK.Size = new System.Drawing.Size(100, 36);
            this.lblOK.TabIndex = 7;
            this.lblOK.Text = "确定";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOK.Click += new System.EventHandler(this.BtnReCordClick);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblInfo.Location = new System.Drawing.Point(88, 64);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(250, 21);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "未找到麦克风，无法进行微课录制";
            // 
            // UcMic
            // 
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblOK);
            this.Name = "UcMic";
            this.Size = new System.Drawing.Size(420, 200);
            this.Controls.SetChildIndex(this.lblOK, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblInfo;
        protected System.Windows.Forms.Label lblOK;
    }
}
