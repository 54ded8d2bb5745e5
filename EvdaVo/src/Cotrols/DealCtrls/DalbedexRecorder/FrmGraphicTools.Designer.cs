namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    partial class FrmGraphicTools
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGraphicTools));
            this.UcDrawingPalette = new UcGraphicTools();
            this.SuspendLayout();
            // 
            // UcDrawingPalette
            // 
            this.UcDrawingPalette.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(29)))), ((int)(((byte)(32)))));
            this.UcDrawingPalette.CPicEdite = null;
            this.UcDrawingPalette.Location = new System.Drawing.Point(1, 1);
            this.UcDrawingPalette.Margin = new System.Windows.Forms.Padding(2);
            this.UcDrawingPalette.Name = "UcDrawingPalette";
            this.UcDrawingPalette.Size = new System.Drawing.Size(49, 730);
            this.UcDrawingPalette.TabIndex = 1;
            // 
            // FrmGraphicTools
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(984, 657);
            this.Controls.Add(this.UcDrawingPalette);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmGraphicTools";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Canvas Board";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.VisibleChanged += new System.EventHandler(this.FrmGraphicTools_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        public UcGraphicTools UcDrawingPalette;
    }
}
