namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcActivate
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
            this.lblContact = new System.Windows.Forms.Label();
            this.lblActivate = new System.Windows.Forms.Label();
            this.lblSkip = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblContact
            // 
            this.lblContact.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblContact.Location = new System.Drawing.Point(0, 152);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(440, 20);
            this.lblContact.TabIndex = 11;
            this.lblContact.Text = "没有激活码？联系我们：400-555-0100 转 9";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivate
            // 
            this.lblActivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblActivate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblActivate.ForeColor = System.Drawing.Color.White;
            this.lblActivate.Location = new System.Drawing.Point(263, 183);
            this.lblActivate.Margin = new System.Windows.Forms.Padding(2);
            this.lblActivate.Name = "lblActivate";
            this.lblActivate.Size = new System.Drawing.Size(100, 36);
            this.lblActivate.TabIndex = 12;
            this.lblActivate.Text = "去激活";
            this.lblActivate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblActivate.Click += new System.EventHandler(this.cSave_Click);
            // 
            // lblSkip
            // 
            this.lblSkip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSkip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSkip.ForeColor = System.Drawing.Color.White;
            this.lblSkip.Location = new System.Drawing.Point(77, 183);
            this.lblSkip.Margin = new System.Windows.Forms.Padding(2);
            this.lblSkip.Name = "lblSkip";
            this.lblSkip.Size = new System.Drawing.Size(100, 36);
            this.lblSkip.TabIndex = 13;
            this.lblSkip.Text = "跳过";
            this.lblSkip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSkip.Click += new System.EventHandler(this.cReCord_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblInfo.Location = new System.Drawing.Point(0, 121);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(440, 20);
            this.lblInfo.TabIndex = 14;
            this.lblInfo.Text = "激活产品可进行微课录制～";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcActivate
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Close;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblSkip);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.lblActivate);
            this.DoubleBuffered = true;
            this.Name = "UcActivate";
            this.Size = new System.Drawing.Size(440, 245);
            this.Controls.SetChildIndex(this.lblActivate, 0);
            this.Controls.SetChildIndex(this.lblContact, 0);
            this.Controls.SetChildIndex(this.lblSkip, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblActivate;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.Label lblInfo;
    }
}
