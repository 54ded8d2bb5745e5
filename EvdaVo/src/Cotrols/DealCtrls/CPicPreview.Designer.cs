using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls
{
    partial class CPicPreview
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
            this.splie = new System.Windows.Forms.Panel();
            this.pCenter = new System.Windows.Forms.Panel();
            this.cpicChPg1 = new CpicChPg();
            this.SuspendLayout();
            // 
            // splie
            // 
            this.splie.BackColor = System.Drawing.Color.LightGray;
            this.splie.Dock = System.Windows.Forms.DockStyle.Top;
            this.splie.Location = new System.Drawing.Point(0, 60);
            this.splie.Name = "splie";
            this.splie.Size = new System.Drawing.Size(200, 3);
            this.splie.TabIndex = 1;
            // 
            // pCenter
            // 
            this.pCenter.BackColor = System.Drawing.Color.Transparent;
            this.pCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCenter.Location = new System.Drawing.Point(0, 63);
            this.pCenter.Name = "pCenter";
            this.pCenter.Size = new System.Drawing.Size(200, 584);
            this.pCenter.TabIndex = 2;
            // 
            // cpicChPg1
            // 
            this.cpicChPg1.BackColor = System.Drawing.Color.Transparent;
            this.cpicChPg1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpicChPg1.Location = new System.Drawing.Point(0, 0);
            this.cpicChPg1.Name = "cpicChPg1";
            this.cpicChPg1.Size = new System.Drawing.Size(200, 60);
            this.cpicChPg1.TabIndex = 0;
            // 
            // CPicPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pCenter);
            this.Controls.Add(this.splie);
            this.Controls.Add(this.cpicChPg1);
            this.Name = "CPicPreview";
            this.Size = new System.Drawing.Size(200, 647);
            this.ResumeLayout(false);
        }

        private CpicChPg cpicChPg1;
        private System.Windows.Forms.Panel splie;
        private System.Windows.Forms.Panel pCenter;
    }
}
