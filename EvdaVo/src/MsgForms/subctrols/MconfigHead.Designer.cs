namespace EvdaVo.MsgForms.subctrols
{
    partial class MconfigHead
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tblayout;
        private System.Windows.Forms.Label LMenu0;
        private System.Windows.Forms.Label LMenu1;
        private System.Windows.Forms.Button Close;
        private System.ComponentModel.IContainer components = null;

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
            this.Close = new System.Windows.Forms.Button();
            this.tblayout = new System.Windows.Forms.TableLayoutPanel();
            this.LMenu0 = new System.Windows.Forms.Label();
            this.LMenu1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.Close, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(717, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(43, 60);
            this.tableLayoutPanel1.TabIndex = 2;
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
            // tblayout
            // 
            this.tblayout.BackColor = System.Drawing.Color.Transparent;
            this.tblayout.ColumnCount = 5;
            this.tblayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tblayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tblayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblayout.Controls.Add(this.LMenu0, 1, 1);
            this.tblayout.Controls.Add(this.LMenu1, 3, 1);
            this.tblayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblayout.Location = new System.Drawing.Point(0, 0);
            this.tblayout.Margin = new System.Windows.Forms.Padding(0);
            this.tblayout.Name = "tblayout";
            this.tblayout.RowCount = 2;
            this.tblayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblayout.Size = new System.Drawing.Size(717, 60);
            this.tblayout.TabIndex = 3;
            // 
            // LMenu0
            // 
            this.LMenu0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LMenu0.AutoSize = true;
            this.LMenu0.Font = new System.Drawing.Font("宋体", 11F);
            this.LMenu0.ForeColor = System.Drawing.Color.Black;
            this.LMenu0.Location = new System.Drawing.Point(40, 30);
            this.LMenu0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMenu0.Name = "LMenu0";
            this.LMenu0.Size = new System.Drawing.Size(78, 15);
            this.LMenu0.TabIndex = 0;
            this.LMenu0.Tag = "0";
            this.LMenu0.Text = "常规设置";
            this.LMenu0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LMenu1
            // 
            this.LMenu1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LMenu1.AutoSize = true;
            this.LMenu1.Font = new System.Drawing.Font("宋体", 11F);
            this.LMenu1.ForeColor = System.Drawing.Color.Black;
            this.LMenu1.Location = new System.Drawing.Point(160, 30);
            this.LMenu1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMenu1.Name = "LMenu1";
            this.LMenu1.Size = new System.Drawing.Size(78, 15);
            this.LMenu1.TabIndex = 1;
            this.LMenu1.Tag = "1";
            this.LMenu1.Text = "录制设置";
            this.LMenu1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LMenu1.Visible = false;
            // 
            // MconfigHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblayout);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MconfigHead";
            this.Size = new System.Drawing.Size(760, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tblayout.ResumeLayout(false);
            this.tblayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
