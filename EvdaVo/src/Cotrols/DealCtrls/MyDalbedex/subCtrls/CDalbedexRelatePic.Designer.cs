namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    partial class CDalbedexRelatePic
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ltime = new System.Windows.Forms.Label();
            this.bShow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ltime
            // 
            this.ltime.AutoSize = true;
            this.ltime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ltime.ForeColor = System.Drawing.Color.White;
            this.ltime.Image = global::EvdaVo.Properties.Resources.My_relateplay;
            this.ltime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ltime.Location = new System.Drawing.Point(94, 72);
            this.ltime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ltime.Name = "ltime";
            this.ltime.Size = new System.Drawing.Size(11, 12);
            this.ltime.TabIndex = 2;
            this.ltime.Text = "p";
            this.ltime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bShow
            // 
            this.bShow.BackgroundImage = global::EvdaVo.Properties.Resources.Playpause0;
            this.bShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bShow.FlatAppearance.BorderSize = 0;
            this.bShow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bShow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bShow.Location = new System.Drawing.Point(56, 26);
            this.bShow.Margin = new System.Windows.Forms.Padding(2);
            this.bShow.Name = "bShow";
            this.bShow.Size = new System.Drawing.Size(26, 28);
            this.bShow.TabIndex = 3;
            this.bShow.UseVisualStyleBackColor = true;
            this.bShow.Click += new System.EventHandler(this.bShow_Click);
            // 
            // CDalbedexRelatePic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.NoSee;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.bShow);
            this.Controls.Add(this.ltime);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CDalbedexRelatePic";
            this.Size = new System.Drawing.Size(139, 86);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label ltime;
        public System.Windows.Forms.Button bShow;
    }
}
