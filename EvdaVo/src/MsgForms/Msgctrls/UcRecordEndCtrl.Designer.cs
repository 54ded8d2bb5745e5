namespace EvdaVo.MsgForms.Msgctrls
{
    partial class UcRecordEnd
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 释放所有正在使用的资源。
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
        #endregion
        private void InitializeComponent()
        {
            this.lblRecordEnd = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TInput = new System.Windows.Forms.TextBox();
            this.lblContinueRecord = new System.Windows.Forms.Label();
            this.lblSaveLocation = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picTop
            // 
            this.picTop.Location = new System.Drawing.Point(188, 0);
            this.picTop.Size = new System.Drawing.Size(75, 23);
            // 
            // lblRecordEnd
            // 
            this.lblRecordEnd.AutoSize = true;
            this.lblRecordEnd.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblRecordEnd.Location = new System.Drawing.Point(223, 50);
            this.lblRecordEnd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRecordEnd.Name = "lblRecordEnd";
            this.lblRecordEnd.Size = new System.Drawing.Size(84, 20);
            this.lblRecordEnd.TabIndex = 3;
            this.lblRecordEnd.Text = "结束录制？";
            // 
            // lblCancel
            // 
            this.lblCancel.AutoSize = true;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblCancel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblCancel.Location = new System.Drawing.Point(470, 54);
            this.lblCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(32, 17);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.Text = "放弃";
            this.lblCancel.Click += new System.EventHandler(this.LCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panel1.Controls.Add(this.TInput);
            this.panel1.Location = new System.Drawing.Point(29, 84);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 41);
            this.panel1.TabIndex = 6;
            // 
            // TInput
            // 
            this.TInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TInput.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.TInput.Location = new System.Drawing.Point(11, 10);
            this.TInput.Margin = new System.Windows.Forms.Padding(2);
            this.TInput.Name = "TInput";
            this.TInput.Size = new System.Drawing.Size(447, 23);
            this.TInput.TabIndex = 3;
            // 
            // lblContinueRecord
            // 
            this.lblContinueRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblContinueRecord.Image = global::EvdaVo.Properties.Resources.Msg_S2;
            this.lblContinueRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblContinueRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblContinueRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblContinueRecord.ForeColor = System.Drawing.Color.White;
            this.lblContinueRecord.Location = new System.Drawing.Point(97, 142);
            this.lblContinueRecord.Margin = new System.Windows.Forms.Padding(2);
            this.lblContinueRecord.Name = "lblContinueRecord";
            this.lblContinueRecord.Size = new System.Drawing.Size(129, 48);
            this.lblContinueRecord.TabIndex = 5;
            this.lblContinueRecord.Text = "继续录制";
            this.lblContinueRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContinueRecord.Click += new System.EventHandler(this.CReCord_Click);
            // 
            // lblSaveLocation
            // 
            this.lblSaveLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveLocation.Image = global::EvdaVo.Properties.Resources.Msg_S1;
            this.lblSaveLocation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblSaveLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSaveLocation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSaveLocation.ForeColor = System.Drawing.Color.White;
            this.lblSaveLocation.Location = new System.Drawing.Point(298, 142);
            this.lblSaveLocation.Margin = new System.Windows.Forms.Padding(2);
            this.lblSaveLocation.Name = "lblSaveLocation";
            this.lblSaveLocation.Size = new System.Drawing.Size(134, 48);
            this.lblSaveLocation.TabIndex = 5;
            this.lblSaveLocation.Text = "保存本地(9)";
            this.lblSaveLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSaveLocation.Click += new System.EventHandler(this.CSave_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblInfo.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblInfo.Location = new System.Drawing.Point(58, 204);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(416, 17);
            this.lblInfo.TabIndex = 7;
            this.lblInfo.Text = "单击小鹿麦克控制按键，可继续录制微课；长按控制按键，将直接保存微课。";
            // 
            // UcRecordEnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblSaveLocation);
            this.Controls.Add(this.lblContinueRecord);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblRecordEnd);
            this.Name = "UcRecordEnd";
            this.Size = new System.Drawing.Size(532, 254);
            this.Load += new System.EventHandler(this.UcRecordEnd_Load);
            this.Controls.SetChildIndex(this.lblRecordEnd, 0);
            this.Controls.SetChildIndex(this.lblCancel, 0);
            this.Controls.SetChildIndex(this.lblContinueRecord, 0);
            this.Controls.SetChildIndex(this.lblSaveLocation, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.TextBox TInput;
        protected System.Windows.Forms.Label lblRecordEnd;
        protected System.Windows.Forms.Label lblCancel;
        protected System.Windows.Forms.Label lblContinueRecord;
        protected System.Windows.Forms.Label lblSaveLocation;
        protected System.Windows.Forms.Label lblInfo;
    }
}
