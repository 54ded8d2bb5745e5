namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    partial class UcSyncInfos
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
            this.TlpSyncInfo = new System.Windows.Forms.TableLayoutPanel();
            this.TlpSyncInfoData = new System.Windows.Forms.TableLayoutPanel();
            this.LblSyncSize = new System.Windows.Forms.Label();
            this.PanCaption = new System.Windows.Forms.Panel();
            this.LblCaption = new System.Windows.Forms.Label();
            this.CtlDescription = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.PgbSync = new System.Windows.Forms.ProgressBar();
            this.TlpSyncInfo.SuspendLayout();
            this.TlpSyncInfoData.SuspendLayout();
            this.PanCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpSyncInfo
            // 
            this.TlpSyncInfo.ColumnCount = 1;
            this.TlpSyncInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpSyncInfo.Controls.Add(this.TlpSyncInfoData, 0, 4);
            this.TlpSyncInfo.Controls.Add(this.PanCaption, 0, 1);
            this.TlpSyncInfo.Controls.Add(this.PgbSync, 0, 3);
            this.TlpSyncInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpSyncInfo.Location = new System.Drawing.Point(0, 0);
            this.TlpSyncInfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TlpSyncInfo.Name = "TlpSyncInfo";
            this.TlpSyncInfo.RowCount = 6;
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.66667F));
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.TlpSyncInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpSyncInfo.Size = new System.Drawing.Size(482, 330);
            this.TlpSyncInfo.TabIndex = 0;
            // 
            // TlpSyncInfoData
            // 
            this.TlpSyncInfoData.ColumnCount = 3;
            this.TlpSyncInfoData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpSyncInfoData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpSyncInfoData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpSyncInfoData.Controls.Add(this.LblSyncSize, 1, 0);
            this.TlpSyncInfoData.Controls.Add(this.CtlDescription, 0, 0);
            this.TlpSyncInfoData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpSyncInfoData.Location = new System.Drawing.Point(2, 195);
            this.TlpSyncInfoData.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TlpSyncInfoData.Name = "TlpSyncInfoData";
            this.TlpSyncInfoData.RowCount = 1;
            this.TlpSyncInfoData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpSyncInfoData.Size = new System.Drawing.Size(478, 116);
            this.TlpSyncInfoData.TabIndex = 2;
            // 
            // LblSyncSize
            // 
            this.LblSyncSize.BackColor = System.Drawing.Color.Transparent;
            this.LblSyncSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblSyncSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblSyncSize.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblSyncSize.Location = new System.Drawing.Point(152, 12);
            this.LblSyncSize.Margin = new System.Windows.Forms.Padding(2, 12, 2, 0);
            this.LblSyncSize.Name = "LblSyncSize";
            this.LblSyncSize.Size = new System.Drawing.Size(146, 104);
            this.LblSyncSize.TabIndex = 2;
            this.LblSyncSize.Text = "100M/431M";
            // 
            // PanCaption
            // 
            this.PanCaption.Controls.Add(this.LblCaption);
            this.PanCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanCaption.Location = new System.Drawing.Point(2, 18);
            this.PanCaption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PanCaption.Name = "PanCaption";
            this.PanCaption.Size = new System.Drawing.Size(478, 140);
            this.PanCaption.TabIndex = 4;
            // 
            // LblCaption
            // 
            this.LblCaption.BackColor = System.Drawing.Color.Transparent;
            this.LblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCaption.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LblCaption.ForeColor = System.Drawing.Color.Black;
            this.LblCaption.Location = new System.Drawing.Point(0, 0);
            this.LblCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblCaption.Name = "LblCaption";
            this.LblCaption.Size = new System.Drawing.Size(478, 140);
            this.LblCaption.TabIndex = 1;
            this.LblCaption.Text = "微课名称";
            this.LblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlDescription
            // 
            this.CtlDescription.AutoSize = true;
            this.CtlDescription.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CtlDescription.ForeColor = System.Drawing.Color.Gray;
            this.CtlDescription.Image = global::EvdaVo.Properties.Resources.syncupload;
            this.CtlDescription.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CtlDescription.Location = new System.Drawing.Point(2, 12);
            this.CtlDescription.Margin = new System.Windows.Forms.Padding(2, 12, 2, 0);
            this.CtlDescription.Name = "CtlDescription";
            this.CtlDescription.Size = new System.Drawing.Size(80, 17);
            this.CtlDescription.TabIndex = 3;
            this.CtlDescription.Text = "      同步停止";
            // 
            // PgbSync
            // 
            this.PgbSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PgbSync.Location = new System.Drawing.Point(3, 186);
            this.PgbSync.Name = "PgbSync";
            this.PgbSync.Size = new System.Drawing.Size(476, 4);
            this.PgbSync.TabIndex = 5;
            // 
            // UcSyncInfos
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.TlpSyncInfo);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UcSyncInfos";
            this.Size = new System.Drawing.Size(482, 330);
            this.TlpSyncInfo.ResumeLayout(false);
            this.TlpSyncInfoData.ResumeLayout(false);
            this.TlpSyncInfoData.PerformLayout();
            this.PanCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TlpSyncInfo;
        private System.Windows.Forms.Label LblCaption;
        private System.Windows.Forms.TableLayoutPanel TlpSyncInfoData;
        private System.Windows.Forms.Panel PanCaption;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel CtlDescription;
        private System.Windows.Forms.ProgressBar PgbSync;
        private System.Windows.Forms.Label LblSyncSize;
    }
}
