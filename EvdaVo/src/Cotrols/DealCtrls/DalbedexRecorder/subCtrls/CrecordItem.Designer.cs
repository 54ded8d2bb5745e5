namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	partial class CrecordItem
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
			this.lTop = new System.Windows.Forms.Label();
			this.lInfo = new System.Windows.Forms.Label();
			this.pImg = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pImg)).BeginInit();
			this.SuspendLayout();
			// 
			// lTop
			// 
			this.lTop.AutoSize = true;
			this.lTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lTop.Font = new System.Drawing.Font("微软雅黑", 13F);
			this.lTop.Location = new System.Drawing.Point(116, 122);
			this.lTop.Name = "lTop";
			this.lTop.Size = new System.Drawing.Size(78, 24);
			this.lTop.TabIndex = 1;
			this.lTop.Text = "PPT录制";
			this.lTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lInfo
			// 
			this.lInfo.BackColor = System.Drawing.Color.Transparent;
			this.lInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lInfo.Location = new System.Drawing.Point(20, 153);
			this.lInfo.Name = "lInfo";
			this.lInfo.Size = new System.Drawing.Size(270, 40);
			this.lInfo.TabIndex = 2;
			this.lInfo.Text = "打开电脑中的PPT课件，开启录制";
			this.lInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pImg
			// 
			this.pImg.Location = new System.Drawing.Point(121, 33);
			this.pImg.Name = "pImg";
			this.pImg.Size = new System.Drawing.Size(68, 68);
			this.pImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pImg.TabIndex = 0;
			this.pImg.TabStop = false;
			// 
			// CrecordItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lInfo);
			this.Controls.Add(this.lTop);
			this.Controls.Add(this.pImg);
			this.Name = "CrecordItem";
			this.Size = new System.Drawing.Size(310, 220);
			this.SizeChanged += new System.EventHandler(this.CrecordItem_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.pImg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
