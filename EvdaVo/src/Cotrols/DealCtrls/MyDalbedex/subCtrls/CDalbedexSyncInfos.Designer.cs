namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    partial class CDalbedexSyncInfos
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ctlUploadDiscribe = new CDalbedexTypeLabel();
            this.lbFilesize = new System.Windows.Forms.Label();
            this.pcptn = new System.Windows.Forms.Panel();
            this.lCaptn = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pcptn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pcptn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 330);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ctlUploadDiscribe, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbFilesize, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 195);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(478, 116);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // ctlUploadDiscribe
            // 
            this.ctlUploadDiscribe.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctlUploadDiscribe.ForeColor = System.Drawing.Color.Gray;
            this.ctlUploadDiscribe.Image = global::EvdaVo.Properties.Resources.My_i_tubiao_;
            this.ctlUploadDiscribe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctlUploadDiscribe.Location = new System.Drawing.Point(2, 12);
            this.ctlUploadDiscribe.Margin = new System.Windows.Forms.Padding(2, 12, 2, 0);
            this.ctlUploadDiscribe.Name = "ctlUploadDiscribe";
            this.ctlUploadDiscribe.Size = new System.Drawing.Size(65, 20);
            this.ctlUploadDiscribe.TabIndex = 3;
            this.ctlUploadDiscribe.Text = "  同步停止";
            this.ctlUploadDiscribe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbFilesize
            // 
            this.lbFilesize.AutoSize = true;
            this.lbFilesize.BackColor = System.Drawing.Color.Transparent;
            this.lbFilesize.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFilesize.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbFilesize.Location = new System.Drawing.Point(152, 12);
            this.lbFilesize.Margin = new System.Windows.Forms.Padding(2, 12, 2, 0);
            this.lbFilesize.Name = "lbFilesize";
            this.lbFilesize.Size = new System.Drawing.Size(59, 12);
            this.lbFilesize.TabIndex = 2;
            this.lbFilesize.Text = "100M/431M";
            this.lbFilesize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pcptn
            // 
            this.pcptn.Controls.Add(this.lCaptn);
            this.pcptn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcptn.Location = new System.Drawing.Point(2, 18);
            this.pcptn.Margin = new System.Windows.Forms.Padding(2);
            this.pcptn.Name = "pcptn";
            this.pcptn.Size = new System.Drawing.Size(478, 140);
            this.pcptn.TabIndex = 4;
            // 
            // lCaptn
            // 
            this.lCaptn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lCaptn.AutoSize = true;
            this.lCaptn.BackColor = System.Drawing.Color.Transparent;
            this.lCaptn.Font = new System.Drawing.Font("黑体", 12F);
            this.lCaptn.ForeColor = System.Drawing.Color.Black;
            this.lCaptn.Location = new System.Drawing.Point(2, 60);
            this.lCaptn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lCaptn.Name = "lCaptn";
            this.lCaptn.Size = new System.Drawing.Size(72, 16);
            this.lCaptn.TabIndex = 1;
            this.lCaptn.Text = "微课名称";
            this.lCaptn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(3, 186);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(476, 4);
            this.progressBar1.TabIndex = 5;
            // 
            // CDalbedexSyncInfos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CDalbedexSyncInfos";
            this.Size = new System.Drawing.Size(482, 330);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pcptn.ResumeLayout(false);
            this.pcptn.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lCaptn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel pcptn;
        private CDalbedexTypeLabel ctlUploadDiscribe;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbFilesize;
    }
}
