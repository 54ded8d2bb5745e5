namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    partial class UcLukeStatus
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.FlpStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.LblOccupied = new System.Windows.Forms.Label();
            this.LblClassSutdents = new System.Windows.Forms.Label();
            this.LblAnd2 = new System.Windows.Forms.Label();
            this.LblStudentReturn = new System.Windows.Forms.Label();
            this.LblStudentPass = new System.Windows.Forms.Label();
            this.LblStudentWait = new System.Windows.Forms.Label();
            this.LblAnd1 = new System.Windows.Forms.Label();
            this.LblTeacherReturn = new System.Windows.Forms.Label();
            this.LblTeacherPass = new System.Windows.Forms.Label();
            this.LblTeacherWait = new System.Windows.Forms.Label();
            this.LblPrivate = new System.Windows.Forms.Label();
            this.Lblstatus = new System.Windows.Forms.Label();
            this.FlpStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlpStatus
            // 
            this.FlpStatus.AutoSize = true;
            this.FlpStatus.BackColor = System.Drawing.Color.Transparent;
            this.FlpStatus.Controls.Add(this.LblOccupied);
            this.FlpStatus.Controls.Add(this.LblClassSutdents);
            this.FlpStatus.Controls.Add(this.LblAnd2);
            this.FlpStatus.Controls.Add(this.LblStudentReturn);
            this.FlpStatus.Controls.Add(this.LblStudentPass);
            this.FlpStatus.Controls.Add(this.LblStudentWait);
            this.FlpStatus.Controls.Add(this.LblAnd1);
            this.FlpStatus.Controls.Add(this.LblTeacherReturn);
            this.FlpStatus.Controls.Add(this.LblTeacherPass);
            this.FlpStatus.Controls.Add(this.LblTeacherWait);
            this.FlpStatus.Controls.Add(this.LblPrivate);
            this.FlpStatus.Controls.Add(this.Lblstatus);
            this.FlpStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FlpStatus.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.FlpStatus.Location = new System.Drawing.Point(0, 10);
            this.FlpStatus.Margin = new System.Windows.Forms.Padding(0);
            this.FlpStatus.Name = "FlpStatus";
            this.FlpStatus.Size = new System.Drawing.Size(410, 76);
            this.FlpStatus.TabIndex = 0;
            // 
            // LblOccupied
            // 
            this.LblOccupied.Location = new System.Drawing.Point(359, 0);
            this.LblOccupied.Name = "LblOccupied";
            this.LblOccupied.Size = new System.Drawing.Size(48, 17);
            this.LblOccupied.TabIndex = 23;
            // 
            // LblClassSutdents
            // 
            this.LblClassSutdents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblClassSutdents.AutoSize = true;
            this.LblClassSutdents.BackColor = System.Drawing.Color.Transparent;
            this.LblClassSutdents.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblClassSutdents.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblClassSutdents.Location = new System.Drawing.Point(283, 2);
            this.LblClassSutdents.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblClassSutdents.Name = "LblClassSutdents";
            this.LblClassSutdents.Size = new System.Drawing.Size(71, 17);
            this.LblClassSutdents.TabIndex = 21;
            this.LblClassSutdents.Text = "My classes";
            // 
            // LblAnd2
            // 
            this.LblAnd2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblAnd2.AutoSize = true;
            this.LblAnd2.BackColor = System.Drawing.Color.Transparent;
            this.LblAnd2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblAnd2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblAnd2.Location = new System.Drawing.Point(268, 2);
            this.LblAnd2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblAnd2.Name = "LblAnd2";
            this.LblAnd2.Size = new System.Drawing.Size(11, 17);
            this.LblAnd2.TabIndex = 22;
            this.LblAnd2.Text = "|";
            // 
            // LblStudentReturn
            // 
            this.LblStudentReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblStudentReturn.AutoSize = true;
            this.LblStudentReturn.BackColor = System.Drawing.Color.Transparent;
            this.LblStudentReturn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblStudentReturn.ForeColor = System.Drawing.Color.White;
            this.LblStudentReturn.Location = new System.Drawing.Point(120, 2);
            this.LblStudentReturn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblStudentReturn.Name = "LblStudentReturn";
            this.LblStudentReturn.Size = new System.Drawing.Size(144, 17);
            this.LblStudentReturn.TabIndex = 19;
            this.LblStudentReturn.Text = "校园微课(学生)(审核退回)";
            this.LblStudentReturn.Paint += new System.Windows.Forms.PaintEventHandler(this.LblStudentReturn_Paint);
            // 
            // LblStudentPass
            // 
            this.LblStudentPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblStudentPass.AutoSize = true;
            this.LblStudentPass.BackColor = System.Drawing.Color.Transparent;
            this.LblStudentPass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblStudentPass.ForeColor = System.Drawing.Color.White;
            this.LblStudentPass.Location = new System.Drawing.Point(266, 21);
            this.LblStudentPass.Margin = new System.Windows.Forms.Padding(0);
            this.LblStudentPass.Name = "LblStudentPass";
            this.LblStudentPass.Size = new System.Drawing.Size(144, 17);
            this.LblStudentPass.TabIndex = 18;
            this.LblStudentPass.Text = "校园微课(学生)(审核通过)";
            this.LblStudentPass.Paint += new System.Windows.Forms.PaintEventHandler(this.LblStudentPass_Paint);
            // 
            // LblStudentWait
            // 
            this.LblStudentWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblStudentWait.AutoSize = true;
            this.LblStudentWait.BackColor = System.Drawing.Color.Transparent;
            this.LblStudentWait.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblStudentWait.ForeColor = System.Drawing.Color.White;
            this.LblStudentWait.Location = new System.Drawing.Point(132, 21);
            this.LblStudentWait.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblStudentWait.Name = "LblStudentWait";
            this.LblStudentWait.Size = new System.Drawing.Size(132, 17);
            this.LblStudentWait.TabIndex = 17;
            this.LblStudentWait.Text = "校园微课(学生)(待审核)";
            this.LblStudentWait.Paint += new System.Windows.Forms.PaintEventHandler(this.LblStudentWait_Paint);
            // 
            // LblAnd1
            // 
            this.LblAnd1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblAnd1.AutoSize = true;
            this.LblAnd1.BackColor = System.Drawing.Color.Transparent;
            this.LblAnd1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblAnd1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblAnd1.Location = new System.Drawing.Point(117, 21);
            this.LblAnd1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblAnd1.Name = "LblAnd1";
            this.LblAnd1.Size = new System.Drawing.Size(11, 17);
            this.LblAnd1.TabIndex = 20;
            this.LblAnd1.Text = "|";
            // 
            // LblTeacherReturn
            // 
            this.LblTeacherReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTeacherReturn.AutoSize = true;
            this.LblTeacherReturn.BackColor = System.Drawing.Color.Transparent;
            this.LblTeacherReturn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblTeacherReturn.ForeColor = System.Drawing.Color.White;
            this.LblTeacherReturn.Location = new System.Drawing.Point(264, 40);
            this.LblTeacherReturn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblTeacherReturn.Name = "LblTeacherReturn";
            this.LblTeacherReturn.Size = new System.Drawing.Size(144, 17);
            this.LblTeacherReturn.TabIndex = 16;
            this.LblTeacherReturn.Text = "校园微课(老师)(审核退回)";
            this.LblTeacherReturn.Paint += new System.Windows.Forms.PaintEventHandler(this.LblTeacherReturn_Paint);
            // 
            // LblTeacherPass
            // 
            this.LblTeacherPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTeacherPass.AutoSize = true;
            this.LblTeacherPass.BackColor = System.Drawing.Color.Transparent;
            this.LblTeacherPass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblTeacherPass.ForeColor = System.Drawing.Color.White;
            this.LblTeacherPass.Location = new System.Drawing.Point(118, 40);
            this.LblTeacherPass.Margin = new System.Windows.Forms.Padding(0);
            this.LblTeacherPass.Name = "LblTeacherPass";
            this.LblTeacherPass.Size = new System.Drawing.Size(144, 17);
            this.LblTeacherPass.TabIndex = 15;
            this.LblTeacherPass.Text = "校园微课(老师)(审核通过)";
            this.LblTeacherPass.Paint += new System.Windows.Forms.PaintEventHandler(this.LblTeacherPass_Paint);
            // 
            // LblTeacherWait
            // 
            this.LblTeacherWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTeacherWait.AutoSize = true;
            this.LblTeacherWait.BackColor = System.Drawing.Color.Transparent;
            this.LblTeacherWait.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblTeacherWait.ForeColor = System.Drawing.Color.White;
            this.LblTeacherWait.Location = new System.Drawing.Point(276, 59);
            this.LblTeacherWait.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblTeacherWait.Name = "LblTeacherWait";
            this.LblTeacherWait.Size = new System.Drawing.Size(132, 17);
            this.LblTeacherWait.TabIndex = 14;
            this.LblTeacherWait.Text = "校园微课(老师)(待审核)";
            this.LblTeacherWait.Paint += new System.Windows.Forms.PaintEventHandler(this.LblTeacherWait_Paint);
            // 
            // LblPrivate
            // 
            this.LblPrivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPrivate.AutoSize = true;
            this.LblPrivate.BackColor = System.Drawing.Color.Transparent;
            this.LblPrivate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblPrivate.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblPrivate.Location = new System.Drawing.Point(236, 59);
            this.LblPrivate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.LblPrivate.Name = "LblPrivate";
            this.LblPrivate.Size = new System.Drawing.Size(36, 17);
            this.LblPrivate.TabIndex = 13;
            this.LblPrivate.Text = " 私有";
            // 
            // Lblstatus
            // 
            this.Lblstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lblstatus.AutoSize = true;
            this.Lblstatus.BackColor = System.Drawing.Color.Transparent;
            this.Lblstatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lblstatus.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Lblstatus.Location = new System.Drawing.Point(173, 59);
            this.Lblstatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.Lblstatus.Name = "Lblstatus";
            this.Lblstatus.Size = new System.Drawing.Size(59, 17);
            this.Lblstatus.TabIndex = 12;
            this.Lblstatus.Text = "谁可以看:";
            // 
            // UcLukeStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.FlpStatus);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcLukeStatus";
            this.Size = new System.Drawing.Size(410, 86);
            this.FlpStatus.ResumeLayout(false);
            this.FlpStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel FlpStatus;
        private System.Windows.Forms.Label LblAnd2;
        private System.Windows.Forms.Label LblClassSutdents;
        private System.Windows.Forms.Label LblAnd1;
        private System.Windows.Forms.Label LblStudentReturn;
        private System.Windows.Forms.Label LblStudentPass;
        private System.Windows.Forms.Label LblStudentWait;
        private System.Windows.Forms.Label LblTeacherReturn;
        private System.Windows.Forms.Label LblTeacherPass;
        private System.Windows.Forms.Label LblTeacherWait;
        private System.Windows.Forms.Label LblPrivate;
        private System.Windows.Forms.Label Lblstatus;
        private System.Windows.Forms.Label LblOccupied;
    }
}
