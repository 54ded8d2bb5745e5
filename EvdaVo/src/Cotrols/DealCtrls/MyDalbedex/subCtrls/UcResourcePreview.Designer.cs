namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    partial class UcResourcePreview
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
            this.LblFileSize = new System.Windows.Forms.Label();
            this.LblTag = new System.Windows.Forms.Label();
            this.BtnPlay = new System.Windows.Forms.Button();
            this.TlpFileInfo = new System.Windows.Forms.TableLayoutPanel();
            this.TlpFileInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblFileSize
            // 
            this.LblFileSize.AutoSize = true;
            this.LblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.LblFileSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblFileSize.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblFileSize.ForeColor = System.Drawing.Color.White;
            this.LblFileSize.Image = global::EvdaVo.Properties.Resources.My_m_Size;
            this.LblFileSize.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.LblFileSize.Location = new System.Drawing.Point(2, 0);
            this.LblFileSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblFileSize.Name = "LblFileSize";
            this.LblFileSize.Size = new System.Drawing.Size(68, 24);
            this.LblFileSize.TabIndex = 1;
            this.LblFileSize.Text = "   文件大小";
            this.LblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblTag
            // 
            this.LblTag.AutoSize = true;
            this.LblTag.BackColor = System.Drawing.Color.Transparent;
            this.LblTag.Dock = System.Windows.Forms.DockStyle.Right;
            this.LblTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblTag.ForeColor = System.Drawing.Color.White;
            this.LblTag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTag.Location = new System.Drawing.Point(102, 0);
            this.LblTag.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblTag.Name = "LblTag";
            this.LblTag.Size = new System.Drawing.Size(35, 24);
            this.LblTag.TabIndex = 2;
            this.LblTag.Text = "Data";
            this.LblTag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnPlay
            // 
            this.BtnPlay.BackgroundImage = global::EvdaVo.Properties.Resources.Playpause0;
            this.BtnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnPlay.FlatAppearance.BorderSize = 0;
            this.BtnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPlay.Location = new System.Drawing.Point(0, 0);
            this.BtnPlay.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPlay.Name = "BtnPlay";
            this.BtnPlay.Size = new System.Drawing.Size(139, 86);
            this.BtnPlay.TabIndex = 3;
            this.BtnPlay.UseVisualStyleBackColor = true;
            this.BtnPlay.Click += new System.EventHandler(this.BShow_Click);
            // 
            // TlpFileInfo
            // 
            this.TlpFileInfo.BackgroundImage = global::EvdaVo.Properties.Resources.wkitemshadow;
            this.TlpFileInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlpFileInfo.ColumnCount = 2;
            this.TlpFileInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpFileInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpFileInfo.Controls.Add(this.LblFileSize, 0, 0);
            this.TlpFileInfo.Controls.Add(this.LblTag, 1, 0);
            this.TlpFileInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TlpFileInfo.Location = new System.Drawing.Point(0, 62);
            this.TlpFileInfo.Margin = new System.Windows.Forms.Padding(0);
            this.TlpFileInfo.Name = "TlpFileInfo";
            this.TlpFileInfo.RowCount = 1;
            this.TlpFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpFileInfo.Size = new System.Drawing.Size(139, 24);
            this.TlpFileInfo.TabIndex = 4;
            // 
            // UcResourcePreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.NoSee;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.TlpFileInfo);
            this.Controls.Add(this.BtnPlay);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcResourcePreview";
            this.Size = new System.Drawing.Size(139, 86);
            this.TlpFileInfo.ResumeLayout(false);
            this.TlpFileInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label LblFileSize;
        private System.Windows.Forms.Label LblTag;
        public System.Windows.Forms.Button BtnPlay;
        private System.Windows.Forms.TableLayoutPanel TlpFileInfo;
    }
}
