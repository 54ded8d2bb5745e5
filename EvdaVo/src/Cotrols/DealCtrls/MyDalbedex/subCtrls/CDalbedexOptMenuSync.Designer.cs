namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    partial class CDalbedexOptMenuSync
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
            this.bDel = new System.Windows.Forms.Button();
            this.btn_UploadOPT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bShare
            // 
            this.bShare.BackgroundImage = global::EvdaVo.Properties.Resources.syncuploadstart;
            this.bShare.FlatAppearance.BorderSize = 0;
            this.bShare.Location = new System.Drawing.Point(27, 30);
            this.bShare.Size = new System.Drawing.Size(20, 20);
            this.bShare.Tag = "停止";
            this.bShare.Text = "        public event EventHandler DeleteHandler = null;\r\n";
            this.bShare.Visible = false;
            this.bShare.Click += new System.EventHandler(this.bShare_Click);
            // 
            // bDel
            // 
            this.bDel.BackColor = System.Drawing.Color.Transparent;
            this.bDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDel.FlatAppearance.BorderSize = 0;
            this.bDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDel.Location = new System.Drawing.Point(50, 5);
            this.bDel.Margin = new System.Windows.Forms.Padding(2);
            this.bDel.Name = "bDel";
            this.bDel.Size = new System.Drawing.Size(50, 30);
            this.bDel.TabIndex = 8;
            this.bDel.Tag = "删除";
            this.bDel.UseVisualStyleBackColor = false;
            this.bDel.Click += new System.EventHandler(this.bDel_Click);
            this.bDel.Text = "删除";
            this.bDel.Font = new System.Drawing.Font(this.Font.FontFamily, 12F);
            this.bDel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FE5A49");
            // 
            // btn_UploadOPT
            // 
            this.btn_UploadOPT.BackColor = System.Drawing.Color.Transparent;
            this.btn_UploadOPT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_UploadOPT.FlatAppearance.BorderSize = 0;
            this.btn_UploadOPT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_UploadOPT.Location = new System.Drawing.Point(0, 5);
            this.btn_UploadOPT.Margin = new System.Windows.Forms.Padding(2);
            this.btn_UploadOPT.Name = "btn_UploadOPT";
            this.btn_UploadOPT.Size = new System.Drawing.Size(50, 30);
            this.btn_UploadOPT.TabIndex = 9;
            this.btn_UploadOPT.Tag = "stop";
            this.btn_UploadOPT.UseVisualStyleBackColor = false;
            this.btn_UploadOPT.Click += new System.EventHandler(this.btn_UploadOPT_Click);
            this.btn_UploadOPT.Text = "开始";
            this.btn_UploadOPT.Font = new System.Drawing.Font(this.Font.FontFamily, 12F);
            this.btn_UploadOPT.ForeColor = System.Drawing.ColorTranslator.FromHtml("#6492FF");
            // 
            // CDalbedexOptMenuSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn_UploadOPT);
            this.Controls.Add(this.bDel);
            this.Name = "CDalbedexOptMenuSync";
            this.Size = new System.Drawing.Size(179, 60);
            this.Controls.SetChildIndex(this.bShare, 0);
            this.Controls.SetChildIndex(this.bDel, 0);
            this.Controls.SetChildIndex(this.btn_UploadOPT, 0);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Button bDel;
        public System.Windows.Forms.Button btn_UploadOPT;
    }
}
