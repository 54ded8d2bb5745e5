namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    partial class CPicMvPrew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPicMvPrew));
            this.lfileSize = new System.Windows.Forms.Label();
            this.ltime = new System.Windows.Forms.Label();
            this.bShow = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cLukeTypeLabel1 = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeTypeLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lfileSize
            // 
            this.lfileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lfileSize.AutoSize = true;
            this.lfileSize.BackColor = System.Drawing.Color.Transparent;
            this.lfileSize.Font = new System.Drawing.Font("黑体", 9F);
            this.lfileSize.ForeColor = System.Drawing.Color.White;
            this.lfileSize.Image = global::EvdaVo.Properties.Resources.My_m_Size;
            this.lfileSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lfileSize.Location = new System.Drawing.Point(2, 12);
            this.lfileSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lfileSize.Name = "lfileSize";
            this.lfileSize.Size = new System.Drawing.Size(65, 12);
            this.lfileSize.TabIndex = 1;
            this.lfileSize.Text = "  文件大小";
            this.lfileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ltime
            // 
            this.ltime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ltime.AutoSize = true;
            this.ltime.BackColor = System.Drawing.Color.Transparent;
            this.ltime.Font = new System.Drawing.Font("黑体", 9F);
            this.ltime.ForeColor = System.Drawing.Color.White;
            this.ltime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ltime.Location = new System.Drawing.Point(108, 12);
            this.ltime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ltime.Name = "ltime";
            this.ltime.Size = new System.Drawing.Size(29, 12);
            this.ltime.TabIndex = 2;
            this.ltime.Text = "time";
            this.ltime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bShow
            // 
            this.bShow.BackgroundImage = global::EvdaVo.Properties.Resources.M_stt;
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackgroundImage = global::EvdaVo.Properties.Resources.wkitemshadow;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lfileSize, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ltime, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 62);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(139, 24);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // cLukeTypeLabel1
            // 
            this.cLukeTypeLabel1.AutoSize = true;
            this.cLukeTypeLabel1.ForeColor = System.Drawing.Color.White;
            this.cLukeTypeLabel1.Image = ((System.Drawing.Image)(resources.GetObject("cLukeTypeLabel1.Image")));
            this.cLukeTypeLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel1.Location = new System.Drawing.Point(64, 8);
            this.cLukeTypeLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cLukeTypeLabel1.Name = "cLukeTypeLabel1";
            this.cLukeTypeLabel1.Size = new System.Drawing.Size(53, 12);
            this.cLukeTypeLabel1.TabIndex = 0;
            this.cLukeTypeLabel1.Text = "        ";
            this.cLukeTypeLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CPicMvPrew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.NoSee;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.bShow);
            this.Controls.Add(this.cLukeTypeLabel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CPicMvPrew";
            this.Size = new System.Drawing.Size(139, 86);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lfileSize;
        private System.Windows.Forms.Label ltime;
        private CLukeTypeLabel cLukeTypeLabel1;
        public System.Windows.Forms.Button bShow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
