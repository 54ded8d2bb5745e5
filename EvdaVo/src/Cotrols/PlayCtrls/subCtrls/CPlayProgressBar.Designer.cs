namespace EvdaVo.Cotrols.PlayCtrls.subCtrls
{
    partial class CPlayProgressBar
    {
        public EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor pmove;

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
            this.pmove = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CbuttonColor();
            ((System.ComponentModel.ISupportInitialize)(this.pmove)).BeginInit();
            this.SuspendLayout();
            // 
            // pmove
            // 
            this.pmove.BackColor = System.Drawing.Color.White;
            this.pmove.Location = new System.Drawing.Point(0, 0);
            this.pmove.Name = "pmove";
            this.pmove.Size = new System.Drawing.Size(21, 21);
            this.pmove.TabIndex = 0;
            this.pmove.TabStop = false;
            // 
            // CPlayProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.Controls.Add(this.pmove);
            this.Name = "CPlayProgressBar";
            this.Size = new System.Drawing.Size(775, 21);
            ((System.ComponentModel.ISupportInitialize)(this.pmove)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
