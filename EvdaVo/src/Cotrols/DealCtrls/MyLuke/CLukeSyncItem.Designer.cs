namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    partial class CLukeSyncItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLukeSyncItem));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cPicMvPrew1 = new subCtrls.CPicMvPrew();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cLukeInfos1 = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeSyncInfos();
            this.cbSyncItem = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 213F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeInfos1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSyncItem, 1, 0);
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(40, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(209, 166);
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
            this.cPicMvPrew1.Size = new System.Drawing.Size(205, 146);
            this.cPicMvPrew1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(702, 2);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(96, 166);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // cLukeInfos1
            // 
            this.cLukeInfos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cLukeInfos1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cLukeInfos1.Location = new System.Drawing.Point(253, 2);
            this.cLukeInfos1.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeInfos1.Name = "cLukeInfos1";
            this.cLukeInfos1.Size = new System.Drawing.Size(445, 166);
            this.cLukeInfos1.TabIndex = 3;
            // 
            // cbSyncItem
            // 
            this.cbSyncItem.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbSyncItem.AutoSize = true;
            this.cbSyncItem.Location = new System.Drawing.Point(15, 78);
            this.cbSyncItem.Name = "cbSyncItem";
            this.cbSyncItem.Size = new System.Drawing.Size(15, 14);
            this.cbSyncItem.TabIndex = 4;
            this.cbSyncItem.UseVisualStyleBackColor = true;
            this.cbSyncItem.CheckedChanged += new System.EventHandler(this.cbSyncItem_CheckedChanged);
            // 
            // CLukeSyncItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CLukeSyncItem";
            this.Size = new System.Drawing.Size(822, 170);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CPicMvPrew cPicMvPrew1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeOptMenuSync cLukeOptMenuBase1;
        public EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLukeSyncInfos cLukeInfos1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox cbSyncItem;
    }
}
