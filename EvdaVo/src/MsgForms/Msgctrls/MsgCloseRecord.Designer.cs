namespace EvdaVo.MsgForms.Msgctrls
{
    partial class MsgCloseRecord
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
            this.cSave = new System.Windows.Forms.Label();
            this.cReCord = new System.Windows.Forms.Label();
            this.lReCord = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // cSave
            // 
            this.cSave.BackColor = System.Drawing.Color.Transparent;
            this.cSave.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S3;
            this.cSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cSave.ForeColor = System.Drawing.Color.White;
            this.cSave.Location = new System.Drawing.Point(239, 112);
            this.cSave.Margin = new System.Windows.Forms.Padding(2);
            this.cSave.Name = "cSave";
            this.cSave.Size = new System.Drawing.Size(100, 36);
            this.cSave.TabIndex = 6;
            this.cSave.Text = "确定";
            this.cSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cSave.Click += new System.EventHandler(this.cSave_Click);
            // 
            // cReCord
            // 
            this.cReCord.BackColor = System.Drawing.Color.Transparent;
            this.cReCord.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S1;
            this.cReCord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cReCord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cReCord.ForeColor = System.Drawing.Color.White;
            this.cReCord.Location = new System.Drawing.Point(69, 112);
            this.cReCord.Margin = new System.Windows.Forms.Padding(2);
            this.cReCord.Name = "cReCord";
            this.cReCord.Size = new System.Drawing.Size(100, 36);
            this.cReCord.TabIndex = 7;
            this.cReCord.Text = "取消";
            this.cReCord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cReCord.Click += new System.EventHandler(this.cReCord_Click);
            // 
            // lReCord
            // 
            this.lReCord.AutoSize = true;
            this.lReCord.Font = new System.Drawing.Font("宋体", 11F);
            this.lReCord.Location = new System.Drawing.Point(90, 64);
            this.lReCord.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lReCord.Name = "lReCord";
            this.lReCord.Size = new System.Drawing.Size(233, 15);
            this.lReCord.TabIndex = 8;
            this.lReCord.Text = "微课正在录制中,确定退出录制吗?";
            // 
            // MsgCloseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lReCord);
            this.Controls.Add(this.cSave);
            this.Controls.Add(this.cReCord);
            this.Name = "MsgCloseRecord";
            this.Size = new System.Drawing.Size(420, 200);
            this.Controls.SetChildIndex(this.cReCord, 0);
            this.Controls.SetChildIndex(this.cSave, 0);
            this.Controls.SetChildIndex(this.lReCord, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lReCord;
        protected System.Windows.Forms.Label cSave;
        protected System.Windows.Forms.Label cReCord;
    }
}
