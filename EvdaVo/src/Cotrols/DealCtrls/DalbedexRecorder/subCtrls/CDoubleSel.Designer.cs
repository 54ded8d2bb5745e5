namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	partial class CDoubleSel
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
			this.SuspendLayout();
			// 
			// CDoubleSel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = global::EvdaVo.Properties.Resources.M_unsel;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "CDoubleSel";
			this.Size = new System.Drawing.Size(40, 20);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
