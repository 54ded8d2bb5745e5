namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	partial class CpicChPg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tPgShow = new System.Windows.Forms.TextBox();
			this.lSt = new System.Windows.Forms.Label();
			this.lEnd = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.tPgShow, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.lSt, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lEnd, 3, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 48);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// tPgShow
			// 
			this.tPgShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tPgShow.Enabled = false;
			this.tPgShow.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.tPgShow.Location = new System.Drawing.Point(42, 12);
			this.tPgShow.Margin = new System.Windows.Forms.Padding(2);
			this.tPgShow.Name = "tPgShow";
			this.tPgShow.Size = new System.Drawing.Size(66, 24);
			this.tPgShow.TabIndex = 1;
			this.tPgShow.Text = "1/1";
			this.tPgShow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lSt
			// 
			this.lSt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lSt.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lSt.Image = global::EvdaVo.Properties.Resources.P_Left0;
			this.lSt.Location = new System.Drawing.Point(22, 12);
			this.lSt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lSt.Name = "lSt";
			this.lSt.Size = new System.Drawing.Size(16, 24);
			this.lSt.TabIndex = 2;
			this.lSt.Click += new System.EventHandler(this.lSt_Click);
			// 
			// lEnd
			// 
			this.lEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lEnd.Image = global::EvdaVo.Properties.Resources.P_Right0;
			this.lEnd.Location = new System.Drawing.Point(112, 12);
			this.lEnd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lEnd.Name = "lEnd";
			this.lEnd.Size = new System.Drawing.Size(16, 24);
			this.lEnd.TabIndex = 3;
			this.lEnd.Click += new System.EventHandler(this.lEnd_Click);
			// 
			// CpicChPg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "CpicChPg";
			this.Size = new System.Drawing.Size(150, 48);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox tPgShow;
		private System.Windows.Forms.Label lSt;
		private System.Windows.Forms.Label lEnd;
	}
}
