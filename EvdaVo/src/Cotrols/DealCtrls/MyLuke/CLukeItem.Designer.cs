namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    partial class CLukeItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private subCtrls.CPicMvPrew cPicMvPrew1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public subCtrls.CLukeInfos cLukeInfos1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private subCtrls.CLukeStatus cLukeStatus1;
        private subCtrls.CLukeOptMenuLocalDraft cLukeOptMenuLocalDraft1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLukeItem));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cPicMvPrew1 = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CPicMvPrew();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cLukeStatus1 = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeStatus();
            this.cLukeInfos1 = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeInfos();
            this.cLukeOptMenuLocalDraft1 = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeOptMenuLocalDraft();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 222F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeInfos1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(822, 170);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cPicMvPrew1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(218, 166);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // cPicMvPrew1
            // 
            this.cPicMvPrew1.BackColor = System.Drawing.Color.Transparent;
            this.cPicMvPrew1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cPicMvPrew1.BackgroundImage")));
            this.cPicMvPrew1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cPicMvPrew1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cPicMvPrew1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPicMvPrew1.IsShow = false;
            this.cPicMvPrew1.Location = new System.Drawing.Point(2, 10);
            this.cPicMvPrew1.Margin = new System.Windows.Forms.Padding(2);
            this.cPicMvPrew1.Name = "cPicMvPrew1";
            this.cPicMvPrew1.Size = new System.Drawing.Size(214, 146);
            this.cPicMvPrew1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cLukeStatus1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cLukeOptMenuLocalDraft1, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(524, 2);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(296, 166);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // cLukeStatus1
            // 
            this.cLukeStatus1.BackColor = System.Drawing.Color.Transparent;
            this.cLukeStatus1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cLukeStatus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cLukeStatus1.Location = new System.Drawing.Point(2, 63);
            this.cLukeStatus1.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeStatus1.Name = "cLukeStatus1";
            this.cLukeStatus1.Size = new System.Drawing.Size(292, 101);
            this.cLukeStatus1.TabIndex = 2;
            // 
            // cLukeInfos1
            // 
            this.cLukeInfos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cLukeInfos1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cLukeInfos1.Location = new System.Drawing.Point(232, 2);
            this.cLukeInfos1.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeInfos1.Name = "cLukeInfos1";
            this.cLukeInfos1.Size = new System.Drawing.Size(288, 166);
            this.cLukeInfos1.TabIndex = 3;
            // 
            // cLukeOptMenuLocalDraft1
            // 
            this.cLukeOptMenuLocalDraft1.BackColor = System.Drawing.Color.Transparent;
            this.cLukeOptMenuLocalDraft1.Location = new System.Drawing.Point(2, 10);
            this.cLukeOptMenuLocalDraft1.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeOptMenuLocalDraft1.Name = "cLukeOptMenuLocalDraft1";
            this.cLukeOptMenuLocalDraft1.Size = new System.Drawing.Size(292, 49);
            this.cLukeOptMenuLocalDraft1.TabIndex = 3;
            // 
            // CLukeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CLukeItem";
            this.Size = new System.Drawing.Size(822, 170);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
