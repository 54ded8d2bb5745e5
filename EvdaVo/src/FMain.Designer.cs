namespace EvdaVo
{
    partial class FMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.pDlCenter = new System.Windows.Forms.Panel();
            this.userinfopanel = new System.Windows.Forms.Panel();
            this.logoutmenu = new System.Windows.Forms.Label();
            this.passwordmenu = new System.Windows.Forms.Label();
            this.userinfomenu = new System.Windows.Forms.Label();
            this.pHeader = new System.Windows.Forms.PictureBox();
            this.fRecordHead1 = new EvdaVo.Cotrols.MainFCtrls.FRecordHead();
            this.userinfopanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pHeader)).BeginInit();
            this.pHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDlCenter
            // 
            this.pDlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDlCenter.Location = new System.Drawing.Point(0, 66);
            this.pDlCenter.Margin = new System.Windows.Forms.Padding(2);
            this.pDlCenter.Name = "pDlCenter";
            this.pDlCenter.Size = new System.Drawing.Size(900, 484);
            this.pDlCenter.TabIndex = 4;
            // 
            // userinfopanel
            // 
            this.userinfopanel.BackColor = System.Drawing.Color.Transparent;
            this.userinfopanel.BackgroundImage = global::EvdaVo.Properties.Resources.userinfobg;
            this.userinfopanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userinfopanel.Controls.Add(this.logoutmenu);
            this.userinfopanel.Controls.Add(this.passwordmenu);
            this.userinfopanel.Controls.Add(this.userinfomenu);
            this.userinfopanel.Location = new System.Drawing.Point(645, 40);
            this.userinfopanel.Margin = new System.Windows.Forms.Padding(0);
            this.userinfopanel.Name = "userinfopanel";
            this.userinfopanel.Size = new System.Drawing.Size(110, 135);
            this.userinfopanel.TabIndex = 2;
            this.userinfopanel.Visible = false;
            // 
            // logoutmenu
            // 
            this.logoutmenu.AutoSize = true;
            this.logoutmenu.BackColor = System.Drawing.Color.Transparent;
            this.logoutmenu.ForeColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.logoutmenu.Location = new System.Drawing.Point(30, 107);
            this.logoutmenu.Name = "logoutmenu";
            this.logoutmenu.Size = new System.Drawing.Size(53, 12);
            this.logoutmenu.TabIndex = 2;
            this.logoutmenu.Text = "退出登录";
            this.logoutmenu.Click += new System.EventHandler(this.logoutmenu_Click);
            // 
            // passwordmenu
            // 
            this.passwordmenu.AutoSize = true;
            this.passwordmenu.BackColor = System.Drawing.Color.Transparent;
            this.passwordmenu.ForeColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.passwordmenu.Location = new System.Drawing.Point(30, 65);
            this.passwordmenu.Name = "passwordmenu";
            this.passwordmenu.Size = new System.Drawing.Size(53, 12);
            this.passwordmenu.TabIndex = 1;
            this.passwordmenu.Text = "修改密码";
            this.passwordmenu.Click += new System.EventHandler(this.passwordmenu_Click);
            // 
            // userinfomenu
            // 
            this.userinfomenu.AutoSize = true;
            this.userinfomenu.BackColor = System.Drawing.Color.Transparent;
            this.userinfomenu.ForeColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.userinfomenu.Location = new System.Drawing.Point(30, 26);
            this.userinfomenu.Name = "userinfomenu";
            this.userinfomenu.Size = new System.Drawing.Size(53, 12);
            this.userinfomenu.TabIndex = 0;
            this.userinfomenu.Text = "个人信息";
            this.userinfomenu.Click += new System.EventHandler(this.userinfomenu_Click);
            // 
            // pHeader
            // 
            this.pHeader.Controls.Add(this.fRecordHead1);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Margin = new System.Windows.Forms.Padding(2);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(900, 66);
            this.pHeader.TabIndex = 0;
            this.pHeader.TabStop = false;
            // 
            // fRecordHead1
            // 
            this.fRecordHead1.BackColor = System.Drawing.Color.FromArgb(100, 169, 255);
            this.fRecordHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fRecordHead1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fRecordHead1.Location = new System.Drawing.Point(0, 0);
            this.fRecordHead1.Margin = new System.Windows.Forms.Padding(2);
            this.fRecordHead1.Name = "fRecordHead1";
            this.fRecordHead1.Size = new System.Drawing.Size(900, 66);
            this.fRecordHead1.TabIndex = 1;
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.userinfopanel);
            this.Controls.Add(this.pDlCenter);
            this.Controls.Add(this.pHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FMain";
            this.Text = "鹿课.Look";
            this.TransparencyKey = System.Drawing.Color.FromArgb(110, 255, 128);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.userinfopanel.ResumeLayout(false);
            this.userinfopanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pHeader)).EndInit();
            this.pHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.PictureBox pHeader;
        public EvdaVo.Cotrols.MainFCtrls.FRecordHead fRecordHead1;
        private System.Windows.Forms.Label logoutmenu;
        private System.Windows.Forms.Label passwordmenu;
        private System.Windows.Forms.Label userinfomenu;
        public System.Windows.Forms.Panel userinfopanel;
        public System.Windows.Forms.Panel pDlCenter;
    }
}
