namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    partial class CDalbedexStatus
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.lImg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lImg
            // 
            this.lImg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lImg.Image = global::EvdaVo.Properties.Resources.My_caogao;
            this.lImg.Location = new System.Drawing.Point(35, 0);
            this.lImg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lImg.Name = "lImg";
            this.lImg.Size = new System.Drawing.Size(65, 45);
            this.lImg.TabIndex = 0;
            // 
            // CDalbedexStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.lImg);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CDalbedexStatus";
            this.Size = new System.Drawing.Size(107, 86);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lImg;
    }
}
