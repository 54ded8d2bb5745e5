namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    partial class CLukeHead
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private subCtrls.CLukeTabItem cPageTabLoc;
        private subCtrls.CLukeTabItem cPageTabCould;
        private System.Windows.Forms.Label lCountShow;
        private System.Windows.Forms.RadioButton rdDrf;
        private System.Windows.Forms.RadioButton rdAll;
        private System.Windows.Forms.Label bdwkalert;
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
            this.lCountShow = new System.Windows.Forms.Label();
            this.rdDrf = new System.Windows.Forms.RadioButton();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.bdwkalert = new System.Windows.Forms.Label();
            this.cPageTabCould = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeTabItem();
            this.cPageTabLoc = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeTabItem();
            this.SuspendLayout();
            // 
            // lCountShow
            // 
            this.lCountShow.AutoSize = true;
            this.lCountShow.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lCountShow.Location = new System.Drawing.Point(613, 12);
            this.lCountShow.Name = "lCountShow";
            this.lCountShow.Size = new System.Drawing.Size(77, 14);
            this.lCountShow.TabIndex = 2;
            this.lCountShow.Text = "共29个微课";
            // 
            // rdDrf
            // 
            this.rdDrf.AutoSize = true;
            this.rdDrf.BackColor = System.Drawing.Color.Transparent;
            this.rdDrf.ForeColor = System.Drawing.SystemColors.GrayText;
            this.rdDrf.Location = new System.Drawing.Point(199, 14);
            this.rdDrf.Name = "rdDrf";
            this.rdDrf.Size = new System.Drawing.Size(14, 13);
            this.rdDrf.TabIndex = 4;
            this.rdDrf.UseVisualStyleBackColor = false;
            this.rdDrf.Visible = false;
            this.rdDrf.CheckedChanged += new System.EventHandler(this.rdDrf_CheckedChanged);
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.BackColor = System.Drawing.Color.Transparent;
            this.rdAll.Checked = true;
            this.rdAll.ForeColor = System.Drawing.SystemColors.GrayText;
            this.rdAll.Location = new System.Drawing.Point(199, 3);
            this.rdAll.Name = "rdAll";
            this.rdAll.Size = new System.Drawing.Size(14, 13);
            this.rdAll.TabIndex = 3;
            this.rdAll.TabStop = true;
            this.rdAll.UseVisualStyleBackColor = false;
            this.rdAll.Visible = false;
            this.rdAll.CheckedChanged += new System.EventHandler(this.rdAll_CheckedChanged);
            // 
            // bdwkalert
            // 
            this.bdwkalert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bdwkalert.AutoSize = true;
            this.bdwkalert.Font = new System.Drawing.Font("黑体", 8F);
            this.bdwkalert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
            this.bdwkalert.Location = new System.Drawing.Point(319, 13);
            this.bdwkalert.Name = "bdwkalert";
            this.bdwkalert.Size = new System.Drawing.Size(353, 11);
            this.bdwkalert.TabIndex = 5;
            this.bdwkalert.Text = "您还有本地文件未同步至云端，需完成【微课同步】后方可生效！";
            this.bdwkalert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cPageTabCould
            // 
            this.cPageTabCould.BackColor = System.Drawing.Color.White;
            this.cPageTabCould.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cPageTabCould.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cPageTabCould.Dock = System.Windows.Forms.DockStyle.Left;
            this.cPageTabCould.FlatAppearance.BorderSize = 0;
            this.cPageTabCould.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageTabCould.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageTabCould.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageTabCould.IsSel = false;
            this.cPageTabCould.Location = new System.Drawing.Point(96, 0);
            this.cPageTabCould.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cPageTabCould.Name = "cPageTabCould";
            this.cPageTabCould.Size = new System.Drawing.Size(96, 40);
            this.cPageTabCould.TabIndex = 1;
            this.cPageTabCould.Text = "云端微课";
            this.cPageTabCould.UseVisualStyleBackColor = false;
            this.cPageTabCould.Click += new System.EventHandler(this.cPageTabCloud_Click);
            // 
            // cPageTabLoc
            // 
            this.cPageTabLoc.BackColor = System.Drawing.Color.White;
            this.cPageTabLoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cPageTabLoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cPageTabLoc.Dock = System.Windows.Forms.DockStyle.Left;
            this.cPageTabLoc.FlatAppearance.BorderSize = 0;
            this.cPageTabLoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageTabLoc.Font = new System.Drawing.Font("黑体", 10.2F);
            this.cPageTabLoc.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageTabLoc.IsSel = false;
            this.cPageTabLoc.Location = new System.Drawing.Point(0, 0);
            this.cPageTabLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cPageTabLoc.Name = "cPageTabLoc";
            this.cPageTabLoc.Size = new System.Drawing.Size(96, 40);
            this.cPageTabLoc.TabIndex = 0;
            this.cPageTabLoc.Text = "本地微课";
            this.cPageTabLoc.UseVisualStyleBackColor = false;
            this.cPageTabLoc.Click += new System.EventHandler(this.cPageTabLoc_Click);
            // 
            // CLukeHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bdwkalert);
            this.Controls.Add(this.rdDrf);
            this.Controls.Add(this.rdAll);
            this.Controls.Add(this.lCountShow);
            this.Controls.Add(this.cPageTabCould);
            this.Controls.Add(this.cPageTabLoc);
            this.Font = new System.Drawing.Font("黑体", 10.2F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "CLukeHead";
            this.Size = new System.Drawing.Size(729, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
