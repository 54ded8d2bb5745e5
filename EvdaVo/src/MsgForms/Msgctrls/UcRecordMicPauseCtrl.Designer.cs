namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcRecordMicPause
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
        private void InitializeComponent()
        {
            this.ulcContinue = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.UcLabelColor();
            this.ulcEnd = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.UcLabelColor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // picTop
            // 
            this.picTop.Location = new System.Drawing.Point(93, 2);
            // 
            // ulcContinue
            // 
            this.ulcContinue.AutoSize = true;
            this.ulcContinue.BackColor = System.Drawing.Color.Transparent;
            this.ulcContinue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ulcContinue.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.ulcContinue.Location = new System.Drawing.Point(40, 213);
            this.ulcContinue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ulcContinue.Name = "ulcContinue";
            this.ulcContinue.Size = new System.Drawing.Size(56, 17);
            this.ulcContinue.TabIndex = 1;
            this.ulcContinue.Text = "继续录制";
            this.ulcContinue.Click += new System.EventHandler(this.CLbGoon_Click);
            // 
            // ulcEnd
            // 
            this.ulcEnd.AutoSize = true;
            this.ulcEnd.BackColor = System.Drawing.Color.Transparent;
            this.ulcEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ulcEnd.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.ulcEnd.Location = new System.Drawing.Point(144, 213);
            this.ulcEnd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ulcEnd.Name = "ulcEnd";
            this.ulcEnd.Size = new System.Drawing.Size(56, 17);
            this.ulcEnd.TabIndex = 1;
            this.ulcEnd.Text = "狠心结束";
            this.ulcEnd.Click += new System.EventHandler(this.CLbEnd_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Stop;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(50, 45);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 120);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // UcRecordMicPause
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ulcEnd);
            this.Controls.Add(this.ulcContinue);
            this.Name = "UcRecordMicPause";
            this.Size = new System.Drawing.Size(240, 260);
            this.Controls.SetChildIndex(this.ulcContinue, 0);
            this.Controls.SetChildIndex(this.ulcEnd, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.UcLabelColor ulcContinue;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.UcLabelColor ulcEnd;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion
    }
}
