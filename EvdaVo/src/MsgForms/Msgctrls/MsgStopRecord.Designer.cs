namespace EvdaVo.MsgForms.Msgctrls
{
    partial class MsgStopRecord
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
            this.cLbGoon = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CLabelColor();
            this.cLbEnd = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CLabelColor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // picTop
            // 
            this.picTop.Location = new System.Drawing.Point(93, 2);
            // 
            // cLbGoon
            // 
            this.cLbGoon.AutoSize = true;
            this.cLbGoon.BackColor = System.Drawing.Color.Transparent;
            this.cLbGoon.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cLbGoon.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.cLbGoon.Location = new System.Drawing.Point(45, 213);
            this.cLbGoon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cLbGoon.Name = "cLbGoon";
            this.cLbGoon.Size = new System.Drawing.Size(53, 12);
            this.cLbGoon.TabIndex = 1;
            this.cLbGoon.Text = "继续录制";
            this.cLbGoon.Click += new System.EventHandler(this.cLbGoon_Click);
            // 
            // cLbEnd
            // 
            this.cLbEnd.AutoSize = true;
            this.cLbEnd.BackColor = System.Drawing.Color.Transparent;
            this.cLbEnd.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cLbEnd.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.cLbEnd.Location = new System.Drawing.Point(141, 213);
            this.cLbEnd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cLbEnd.Name = "cLbEnd";
            this.cLbEnd.Size = new System.Drawing.Size(53, 12);
            this.cLbEnd.TabIndex = 1;
            this.cLbEnd.Text = "狠心结束";
            this.cLbEnd.Click += new System.EventHandler(this.cLbEnd_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Stop;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(51, 45);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 120);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // MsgStopRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cLbEnd);
            this.Controls.Add(this.cLbGoon);
            this.Name = "MsgStopRecord";
            this.Size = new System.Drawing.Size(240, 260);
            this.Controls.SetChildIndex(this.cLbGoon, 0);
            this.Controls.SetChildIndex(this.cLbEnd, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CLabelColor cLbGoon;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CLabelColor cLbEnd;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
