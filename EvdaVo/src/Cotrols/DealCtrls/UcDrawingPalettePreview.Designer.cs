namespace EvdaVo.Cotrols.DealCtrls
{
    partial class UcDrawingPalettePreview
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cpicChPg1 = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CpicChPg();
            this.pUpsize = new System.Windows.Forms.Panel();
            this.phead = new System.Windows.Forms.Panel();
            this.lAdd = new System.Windows.Forms.Label();
            this.lblSlide = new System.Windows.Forms.Label();
            this.pCenter = new System.Windows.Forms.Panel();
            this.phead.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpicChPg1
            // 
            this.cpicChPg1.BackColor = System.Drawing.Color.Transparent;
            this.cpicChPg1.Location = new System.Drawing.Point(0, 0);
            this.cpicChPg1.Margin = new System.Windows.Forms.Padding(2);
            this.cpicChPg1.Name = "cpicChPg1";
            this.cpicChPg1.Size = new System.Drawing.Size(150, 48);
            this.cpicChPg1.TabIndex = 0;
            this.cpicChPg1.Visible = false;
            // 
            // pUpsize
            // 
            this.pUpsize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.pUpsize.Dock = System.Windows.Forms.DockStyle.Top;
            this.pUpsize.Location = new System.Drawing.Point(0, 0);
            this.pUpsize.Name = "pUpsize";
            this.pUpsize.Size = new System.Drawing.Size(150, 46);
            this.pUpsize.TabIndex = 3;
            // 
            // phead
            // 
            this.phead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.phead.Controls.Add(this.lAdd);
            this.phead.Controls.Add(this.lblSlide);
            this.phead.Dock = System.Windows.Forms.DockStyle.Top;
            this.phead.Location = new System.Drawing.Point(0, 46);
            this.phead.Name = "phead";
            this.phead.Size = new System.Drawing.Size(150, 31);
            this.phead.TabIndex = 5;
            // 
            // lAdd
            // 
            this.lAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lAdd.Image = global::EvdaVo.Properties.Resources.C_Add;
            this.lAdd.Location = new System.Drawing.Point(110, 4);
            this.lAdd.Name = "lAdd";
            this.lAdd.Size = new System.Drawing.Size(25, 23);
            this.lAdd.TabIndex = 1;
            this.lAdd.Click += new System.EventHandler(this.lAdd_Click);
            // 
            // lblSlide
            // 
            this.lblSlide.AutoSize = true;
            this.lblSlide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSlide.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.lblSlide.Location = new System.Drawing.Point(12, 7);
            this.lblSlide.Name = "lblSlide";
            this.lblSlide.Size = new System.Drawing.Size(32, 17);
            this.lblSlide.TabIndex = 0;
            this.lblSlide.Text = "画板";
            // 
            // pCenter
            // 
            this.pCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCenter.Location = new System.Drawing.Point(0, 77);
            this.pCenter.Margin = new System.Windows.Forms.Padding(2);
            this.pCenter.Name = "pCenter";
            this.pCenter.Size = new System.Drawing.Size(150, 531);
            this.pCenter.TabIndex = 6;
            // 
            // UcDrawingPalettePreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.pCenter);
            this.Controls.Add(this.phead);
            this.Controls.Add(this.pUpsize);
            this.Controls.Add(this.cpicChPg1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcDrawingPalettePreview";
            this.Size = new System.Drawing.Size(150, 608);
            this.phead.ResumeLayout(false);
            this.phead.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DalbedexRecorder.subCtrls.CpicChPg cpicChPg1;
        private System.Windows.Forms.Panel pUpsize;
        private System.Windows.Forms.Panel phead;
        private System.Windows.Forms.Panel pCenter;
        private System.Windows.Forms.Label lblSlide;
        private System.Windows.Forms.Label lAdd;

    }
}
