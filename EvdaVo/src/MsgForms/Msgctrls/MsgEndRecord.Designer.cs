namespace EvdaVo.MsgForms.Msgctrls
{
    partial class MsgEndRecord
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
            this.lReCord = new System.Windows.Forms.Label();
            this.lCancel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TInput = new EvdaVo.Cotrols.LogCtrls.CTextBox();
            this.cReCord = new System.Windows.Forms.Button();
            this.cSave = new System.Windows.Forms.Button();
            this.linfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picTop
            // 
            this.picTop.Location = new System.Drawing.Point(188, 0);
            this.picTop.Size = new System.Drawing.Size(75, 23);
            // 
            // lReCord
            // 
            this.lReCord.AutoSize = true;
            this.lReCord.Font = new System.Drawing.Font("宋体", 11F);
            this.lReCord.Location = new System.Drawing.Point(223, 50);
            this.lReCord.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lReCord.Name = "lReCord";
            this.lReCord.Size = new System.Drawing.Size(82, 15);
            this.lReCord.TabIndex = 3;
            this.lReCord.Text = "结束录制？";
            // 
            // lCancel
            // 
            this.lCancel.AutoSize = true;
            this.lCancel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lCancel.Location = new System.Drawing.Point(470, 54);
            this.lCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lCancel.Name = "lCancel";
            this.lCancel.Size = new System.Drawing.Size(29, 12);
            this.lCancel.TabIndex = 4;
            this.lCancel.Text = "放弃";
            this.lCancel.Click += new System.EventHandler(this.lCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.panel1.Controls.Add(this.TInput);
            this.panel1.Location = new System.Drawing.Point(29, 84);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 41);
            this.panel1.TabIndex = 6;
            // 
            // TInput
            // 
            this.TInput.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TInput.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold);
            this.TInput.GrayShowStr = null;
            this.TInput.Location = new System.Drawing.Point(11, 10);
            this.TInput.Margin = new System.Windows.Forms.Padding(2);
            this.TInput.Name = "TInput";
            this.TInput.Size = new System.Drawing.Size(367, 20);
            this.TInput.TabIndex = 3;
            // 
            // cReCord
            // 
            this.cReCord.BackColor = System.Drawing.Color.Transparent;
            this.cReCord.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S2;
            this.cReCord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cReCord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cReCord.ForeColor = System.Drawing.Color.White;
            this.cReCord.Location = new System.Drawing.Point(123, 150);
            this.cReCord.Margin = new System.Windows.Forms.Padding(2);
            this.cReCord.Name = "cReCord";
            this.cReCord.Size = new System.Drawing.Size(100, 36);
            this.cReCord.TabIndex = 5;
            this.cReCord.Text = "继续录制";
            this.cReCord.UseVisualStyleBackColor = false;
            this.cReCord.Click += new System.EventHandler(this.cReCord_Click);
            // 
            // cSave
            // 
            this.cSave.BackColor = System.Drawing.Color.Transparent;
            this.cSave.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S3;
            this.cSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cSave.ForeColor = System.Drawing.Color.White;
            this.cSave.Location = new System.Drawing.Point(298, 150);
            this.cSave.Margin = new System.Windows.Forms.Padding(2);
            this.cSave.Name = "cSave";
            this.cSave.Size = new System.Drawing.Size(100, 36);
            this.cSave.TabIndex = 5;
            this.cSave.Text = "保存微课(9)";
            this.cSave.UseVisualStyleBackColor = false;
            this.cSave.Click += new System.EventHandler(this.cSave_Click);
            // 
            // linfo
            // 
            this.linfo.AutoSize = true;
            this.linfo.Font = new System.Drawing.Font("宋体", 9F);
            this.linfo.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.linfo.Location = new System.Drawing.Point(58, 204);
            this.linfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linfo.Name = "linfo";
            this.linfo.Size = new System.Drawing.Size(413, 12);
            this.linfo.TabIndex = 7;
            this.linfo.Text = "单击小鹿麦克控制按键，可继续录制微课；长按控制按键，将直接保存微课。";
            // 
            // MsgEndRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cSave);
            this.Controls.Add(this.cReCord);
            this.Controls.Add(this.lCancel);
            this.Controls.Add(this.lReCord);
            this.Name = "MsgEndRecord";
            this.Size = new System.Drawing.Size(532, 254);
            this.Controls.SetChildIndex(this.lReCord, 0);
            this.Controls.SetChildIndex(this.lCancel, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.cReCord, 0);
            this.Controls.SetChildIndex(this.cSave, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.linfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Panel panel1;
        protected EvdaVo.Cotrols.LogCtrls.CTextBox TInput;
        protected System.Windows.Forms.Label lReCord;
        protected System.Windows.Forms.Label lCancel;
        protected System.Windows.Forms.Button cReCord;
        protected System.Windows.Forms.Button cSave;
        protected System.Windows.Forms.Label linfo;
    }
}
