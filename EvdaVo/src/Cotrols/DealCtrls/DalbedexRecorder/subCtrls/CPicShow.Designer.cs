namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	partial class CPicShow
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
			this.Pnum = new System.Windows.Forms.Label();
			this.bdel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Pnum
			// 
			this.Pnum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.Pnum.AutoSize = true;
			this.Pnum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Pnum.Location = new System.Drawing.Point(2, 18);
			this.Pnum.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Pnum.Name = "Pnum";
			this.Pnum.Size = new System.Drawing.Size(16, 16);
			this.Pnum.TabIndex = 1;
			this.Pnum.Text = "1";
			this.Pnum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bdel
			// 
			this.bdel.BackColor = System.Drawing.Color.Transparent;
			this.bdel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bdel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bdel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bdel.Location = new System.Drawing.Point(107, 0);
			this.bdel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.bdel.Name = "bdel";
			this.bdel.Size = new System.Drawing.Size(16, 17);
			this.bdel.TabIndex = 1;
			this.bdel.Click += new System.EventHandler(this.bdel_Click);
			// 
			// CPicShow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
			this.Controls.Add(this.Pnum);
			this.Controls.Add(this.bdel);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "CPicShow";
			this.Size = new System.Drawing.Size(150, 60);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label Pnum;
		public System.Windows.Forms.Label bdel;
	}
}
