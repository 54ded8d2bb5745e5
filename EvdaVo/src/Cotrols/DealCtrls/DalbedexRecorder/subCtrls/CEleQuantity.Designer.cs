namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    partial class CEleQuantity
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pImg = new System.Windows.Forms.PictureBox();
            this.lMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pImg
            // 
            this.pImg.BackgroundImage = global::EvdaVo.Properties.Resources.dianchi;
            this.pImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pImg.Location = new System.Drawing.Point(1, 3);
            this.pImg.Name = "pImg";
            this.pImg.Size = new System.Drawing.Size(53, 19);
            this.pImg.TabIndex = 0;
            this.pImg.TabStop = false;
            // 
            // lMsg
            // 
            this.lMsg.AutoSize = true;
            this.lMsg.BackColor = System.Drawing.Color.Transparent;
            this.lMsg.Location = new System.Drawing.Point(52, 2);
            this.lMsg.Name = "lMsg";
            this.lMsg.Size = new System.Drawing.Size(39, 15);
            this.lMsg.TabIndex = 1;
            this.lMsg.Text = "100%";
            this.lMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CEleQuantity
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lMsg);
            this.Controls.Add(this.pImg);
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.Name = "CEleQuantity";
            this.Size = new System.Drawing.Size(100, 22);
            ((System.ComponentModel.ISupportInitialize)(this.pImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pImg;
        private System.Windows.Forms.Label lMsg;
    }
}
