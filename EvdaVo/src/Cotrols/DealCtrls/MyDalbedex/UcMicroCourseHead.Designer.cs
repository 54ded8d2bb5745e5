namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    partial class UcMicroCourseHead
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
            this.LblMicroCourseCount = new System.Windows.Forms.Label();
            this.RdbDrf = new System.Windows.Forms.RadioButton();
            this.RdbAll = new System.Windows.Forms.RadioButton();
            this.LblInfo = new System.Windows.Forms.Label();
            this.UtiCouldMicroCourse = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTabItem();
            this.UtiLocalMicroCourse = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTabItem();
            this.SuspendLayout();
            // 
            // LblMicroCourseCount
            // 
            this.LblMicroCourseCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblMicroCourseCount.AutoSize = true;
            this.LblMicroCourseCount.ForeColor = System.Drawing.SystemColors.GrayText;
            this.LblMicroCourseCount.Location = new System.Drawing.Point(631, 10);
            this.LblMicroCourseCount.Name = "LblMicroCourseCount";
            this.LblMicroCourseCount.Size = new System.Drawing.Size(83, 20);
            this.LblMicroCourseCount.TabIndex = 2;
            this.LblMicroCourseCount.Text = "微课：2911";
            this.LblMicroCourseCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RdbDrf
            // 
            this.RdbDrf.AutoSize = true;
            this.RdbDrf.BackColor = System.Drawing.Color.Transparent;
            this.RdbDrf.ForeColor = System.Drawing.SystemColors.GrayText;
            this.RdbDrf.Location = new System.Drawing.Point(199, 14);
            this.RdbDrf.Name = "RdbDrf";
            this.RdbDrf.Size = new System.Drawing.Size(14, 13);
            this.RdbDrf.TabIndex = 4;
            this.RdbDrf.UseVisualStyleBackColor = false;
            this.RdbDrf.Visible = false;
            this.RdbDrf.CheckedChanged += new System.EventHandler(this.RdDrf_CheckedChanged);
            // 
            // RdbAll
            // 
            this.RdbAll.AutoSize = true;
            this.RdbAll.BackColor = System.Drawing.Color.Transparent;
            this.RdbAll.Checked = true;
            this.RdbAll.ForeColor = System.Drawing.SystemColors.GrayText;
            this.RdbAll.Location = new System.Drawing.Point(199, 3);
            this.RdbAll.Name = "RdbAll";
            this.RdbAll.Size = new System.Drawing.Size(14, 13);
            this.RdbAll.TabIndex = 3;
            this.RdbAll.TabStop = true;
            this.RdbAll.UseVisualStyleBackColor = false;
            this.RdbAll.Visible = false;
            this.RdbAll.CheckedChanged += new System.EventHandler(this.RdAll_CheckedChanged);
            // 
            // LblInfo
            // 
            this.LblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfo.AutoSize = true;
            this.LblInfo.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.LblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
            this.LblInfo.Location = new System.Drawing.Point(289, 14);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(327, 16);
            this.LblInfo.TabIndex = 5;
            this.LblInfo.Text = "您还有本地文件未同步至云端，需完成【微课同步】后方可生效！";
            this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UtiCouldMicroCourse
            // 
            this.UtiCouldMicroCourse.BackColor = System.Drawing.Color.White;
            this.UtiCouldMicroCourse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UtiCouldMicroCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UtiCouldMicroCourse.Dock = System.Windows.Forms.DockStyle.Left;
            this.UtiCouldMicroCourse.FlatAppearance.BorderSize = 0;
            this.UtiCouldMicroCourse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UtiCouldMicroCourse.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UtiCouldMicroCourse.ForeColor = System.Drawing.SystemColors.GrayText;
            this.UtiCouldMicroCourse.IsSel = false;
            this.UtiCouldMicroCourse.Location = new System.Drawing.Point(96, 0);
            this.UtiCouldMicroCourse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.UtiCouldMicroCourse.Name = "UtiCouldMicroCourse";
            this.UtiCouldMicroCourse.Size = new System.Drawing.Size(96, 40);
            this.UtiCouldMicroCourse.TabIndex = 1;
            this.UtiCouldMicroCourse.Text = "云端微课";
            this.UtiCouldMicroCourse.UseVisualStyleBackColor = false;
            this.UtiCouldMicroCourse.Click += new System.EventHandler(this.CPageTabCloud_Click);
            // 
            // UtiLocalMicroCourse
            // 
            this.UtiLocalMicroCourse.BackColor = System.Drawing.Color.White;
            this.UtiLocalMicroCourse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UtiLocalMicroCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UtiLocalMicroCourse.Dock = System.Windows.Forms.DockStyle.Left;
            this.UtiLocalMicroCourse.FlatAppearance.BorderSize = 0;
            this.UtiLocalMicroCourse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UtiLocalMicroCourse.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.UtiLocalMicroCourse.ForeColor = System.Drawing.SystemColors.GrayText;
            this.UtiLocalMicroCourse.IsSel = false;
            this.UtiLocalMicroCourse.Location = new System.Drawing.Point(0, 0);
            this.UtiLocalMicroCourse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.UtiLocalMicroCourse.Name = "UtiLocalMicroCourse";
            this.UtiLocalMicroCourse.Size = new System.Drawing.Size(96, 40);
            this.UtiLocalMicroCourse.TabIndex = 0;
            this.UtiLocalMicroCourse.Text = "本地微课";
            this.UtiLocalMicroCourse.UseVisualStyleBackColor = false;
            this.UtiLocalMicroCourse.Click += new System.EventHandler(this.CPageTabLoc_Click);
            // 
            // UcMicroCourseHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LblInfo);
            this.Controls.Add(this.RdbDrf);
            this.Controls.Add(this.RdbAll);
            this.Controls.Add(this.LblMicroCourseCount);
            this.Controls.Add(this.UtiCouldMicroCourse);
            this.Controls.Add(this.UtiLocalMicroCourse);
            this.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UcMicroCourseHead";
            this.Size = new System.Drawing.Size(729, 40);
            this.Load += new System.EventHandler(this.UcMicrocourseHead_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private subCtrls.CDalbedexTabItem UtiLocalMicroCourse;
        private subCtrls.CDalbedexTabItem UtiCouldMicroCourse;
        private System.Windows.Forms.Label LblMicroCourseCount;
        private System.Windows.Forms.RadioButton RdbDrf;
        private System.Windows.Forms.RadioButton RdbAll;
        private System.Windows.Forms.Label LblInfo;
    }
}
