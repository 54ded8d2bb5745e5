namespace EvdaVo.MsgForms
{
    partial class WordForm
    {
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CEditWord lword;
        private System.Windows.Forms.Label wordshow;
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
            this.lword = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CEditWord();
            this.wordshow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lword
            // 
            this.lword.BackColor = System.Drawing.Color.Transparent;
            this.lword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lword.Location = new System.Drawing.Point(775, 13);
            this.lword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lword.Name = "lword";
            this.lword.Size = new System.Drawing.Size(28, 29);
            this.lword.TabIndex = 5;
            this.lword.Visible = false;
            // 
            // wordshow
            // 
            this.wordshow.BackColor = System.Drawing.Color.Transparent;
            this.wordshow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wordshow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wordshow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wordshow.Location = new System.Drawing.Point(0, 0);
            this.wordshow.Margin = new System.Windows.Forms.Padding(2);
            this.wordshow.Name = "wordshow";
            this.wordshow.Size = new System.Drawing.Size(814, 53);
            this.wordshow.TabIndex = 4;
            this.wordshow.Text = "            ";
            this.wordshow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wordshow.Visible = false;
            // 
            // WordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(814, 53);
            this.Controls.Add(this.lword);
            this.Controls.Add(this.wordshow);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "WordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "WordForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
