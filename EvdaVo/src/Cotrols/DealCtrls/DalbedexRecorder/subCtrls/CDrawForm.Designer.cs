namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    partial class CDrawForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDrawForm));
            this.button1 = new System.Windows.Forms.Button();
            this.Lst = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            // 
            // Lst
            // 
            this.Lst.BackColor = System.Drawing.Color.FromArgb(125, 0, 0);
            this.Lst.Location = new System.Drawing.Point(0, 0);
            this.Lst.Name = "Lst";
            this.Lst.Size = new System.Drawing.Size(2, 2);
            this.Lst.TabIndex = 6;
            // 
            // CDrawForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(254, 253, 250);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(930, 595);
            this.Controls.Add(this.Lst);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CDrawForm";
            this.Opacity = 0.8D;
            this.Text = "CDrawForm";
            this.TransparencyKey = System.Drawing.Color.FromArgb(254, 253, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label Lst;
    }
}
