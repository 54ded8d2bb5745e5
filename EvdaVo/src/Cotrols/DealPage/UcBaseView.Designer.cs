namespace EvdaVo.Cotrols.DealPage
{
    partial class UcBaseView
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DalbedexBase";
            this.Size = new System.Drawing.Size(386, 311);
            this.ResumeLayout(false);
        }
    }
}
