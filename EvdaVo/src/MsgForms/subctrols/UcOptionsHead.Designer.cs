namespace EvdaVo.MsgForms.subctrols
{
    partial class UcOptionsHead
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer 
            components = null;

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
            this.tlpClose = new System.Windows.Forms.TableLayoutPanel();
            this.Close = new System.Windows.Forms.Button();
            this.tlpFrame = new System.Windows.Forms.TableLayoutPanel();
            this.lblGeneralOptions = new System.Windows.Forms.Label();
            this.lblRecordOptions = new System.Windows.Forms.Label();
            this.tlpClose.SuspendLayout();
            this.tlpFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpClose
            // 
            this.tlpClose.ColumnCount = 2;
            this.tlpClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpClose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpClose.Controls.Add(this.Close, 0, 0);
            this.tlpClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.tlpClose.Location = new System.Drawing.Point(717, 0);
            this.tlpClose.Margin = new System.Windows.Forms.Padding(2);
            this.tlpClose.Name = "tlpClose";
            this.tlpClose.RowCount = 1;
            this.tlpClose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpClose.Size = new System.Drawing.Size(43, 60);
            this.tlpClose.TabIndex = 2;
            // 
            // Close
            // 
            this.Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Close.BackgroundImage = global::EvdaVo.Properties.Resources.guanbi_2_2x;
            this.Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Close.FlatAppearance.BorderSize = 0;
            this.Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Close.Location = new System.Drawing.Point(2, 16);
            this.Close.Margin = new System.Windows.Forms.Padding(2);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(26, 27);
            this.Close.TabIndex = 2;
            this.Close.TabStop = false;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // tlpFrame
            // 
            this.tlpFrame.BackColor = System.Drawing.Color.Transparent;
            this.tlpFrame.ColumnCount = 5;
            this.tlpFrame.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpFrame.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpFrame.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpFrame.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpFrame.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpFrame.Controls.Add(this.lblGeneralOptions, 1, 1);
            this.tlpFrame.Controls.Add(this.lblRecordOptions, 3, 1);
            this.tlpFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFrame.Location = new System.Drawing.Point(0, 0);
            this.tlpFrame.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFrame.Name = "tlpFrame";
            this.tlpFrame.RowCount = 2;
            this.tlpFrame.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpFrame.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpFrame.Size = new System.Drawing.Size(717, 60);
            this.tlpFrame.TabIndex = 3;
            // 
            // lblGeneralOptions
            // 
            this.lblGeneralOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGeneralOptions.AutoSize = true;
            this.lblGeneralOptions.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.lblGeneralOptions.ForeColor = System.Drawing.Color.Black;
            this.lblGeneralOptions.Location = new System.Drawing.Point(40, 28);
            this.lblGeneralOptions.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGeneralOptions.Name = "lblGeneralOptions";
            this.lblGeneralOptions.Size = new System.Drawing.Size(78, 20);
            this.lblGeneralOptions.TabIndex = 0;
            this.lblGeneralOptions.Tag = "0";
            this.lblGeneralOptions.Text = "General";
            this.lblGeneralOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecordOptions
            // 
            this.lblRecordOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordOptions.AutoSize = true;
            this.lblRecordOptions.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.lblRecordOptions.ForeColor = System.Drawing.Color.Black;
            this.lblRecordOptions.Location = new System.Drawing.Point(160, 18);
            this.lblRecordOptions.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRecordOptions.Name = "lblRecordOptions";
            this.lblRecordOptions.Size = new System.Drawing.Size(78, 40);
            this.lblRecordOptions.TabIndex = 1;
            this.lblRecordOptions.Tag = "1";
            this.lblRecordOptions.Text = "Recording";
            this.lblRecordOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcOptionsHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpFrame);
            this.Controls.Add(this.tlpClose);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcOptionsHead";
            this.Size = new System.Drawing.Size(760, 60);
            this.tlpClose.ResumeLayout(false);
            this.tlpFrame.ResumeLayout(false);
            this.tlpFrame.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpClose;
        private System.Windows.Forms.TableLayoutPanel tlpFrame;
        private System.Windows.Forms.Label lblGeneralOptions;
        private System.Windows.Forms.Label lblRecordOptions;
        private System.Windows.Forms.Button Close;
    }
}
