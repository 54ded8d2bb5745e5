namespace PririTia
{
    using System;
    using System.Windows.Forms;

    public partial class FrmUpdate
    {
        private System.Windows.Forms.TableLayoutPanel TlpLayout;
        private System.Windows.Forms.TableLayoutPanel TlpButton;
        private System.Windows.Forms.TableLayoutPanel TlpContent;
        private System.Windows.Forms.Label BtnUpdate;
        private System.Windows.Forms.Label BtnCancel;
        private System.Windows.Forms.Label LblUpdateTitle;
        private System.Windows.Forms.Label lblProInfo;
        private System.Windows.Forms.Label LblUpdateInfo;
        private System.Windows.Forms.TableLayoutPanel TlpUpdate;
        private System.Windows.Forms.PictureBox PicTitle;
        private StartCtrl StartCtrl { get; set; }
#pragma warning disable IDE1006
        private System.Windows.Forms.ProgressBar ProUpdate;
#pragma warning restore IDE1006
        public FrmUpdate()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            StartCtrl.SetControlFont(this);
        }

        public void Initial(StartCtrl startCtrl)
        {
            this.StartCtrl = startCtrl;
            this.LblUpdateTitle.Text = this.StartCtrl.UpdateInfo.data;
            this.LblUpdateTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.StartCtrl.UpdateSchedule += this.UpdateSchedule;
            string[] str = this.StartCtrl.UpdateInfo.configDownload.Split(';');
            if (str.Length == 1)
            {
                this.LblUpdateInfo.Text = str[0];
            }
            else
            {
                switch (str[0])
                {
                    case "MiddleCenter":
                        this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        break;
                    case "MiddleLeft":
                        this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        break;
                    case "TopLeft":
                        this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        break;
                    case "TopCenter":
                        this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                        break;
                }
                this.LblUpdateInfo.Text = str[1];
            }

            if (this.StartCtrl.UpdateInfo.status.Contains("991"))
            {
                this.BtnCancel.Visible = false;
            }
            else if (this.StartCtrl.UpdateInfo.status.Contains("992"))
            {
                this.BtnCancel.Visible = true;
            }
            this.TlpLayout.RowStyles[2].Height = 30;
            this.TlpLayout.RowStyles[3].Height = 0;
            this.TlpLayout.Height = this.LblUpdateInfo.Height + 20 + 20 + 30;
            this.Width = (int)(this.LblUpdateInfo.Width / 8 * 10.0);
            this.PicTitle.Height = (this.Width * 86) / 300;
            this.Height = this.TlpLayout.Height + this.PicTitle.Height;
            this.TlpLayout.Dock = DockStyle.Fill;
            this.TlpUpdate.Dock = DockStyle.Fill;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0014) return;
            base.WndProc(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
        }

        private void BtnUpdateClick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(() => { BtnUpdateClick(sender, e); });
                return;
            }
            try
            {
                this.TlpLayout.RowStyles[2].Height = 0F;
                this.TlpLayout.RowStyles[3].Height = 20F;
                this.BtnCancel.Visible = false;
                this.BtnUpdate.Visible = false;
                this.ProUpdate.Visible = true;
                this.Enabled = false;
                this.BtnUpdate.Text = "正在更新";
                Application.DoEvents();
                this.StartCtrl.UpdateFile(() => CloseFrmUpdate());
                this.Enabled = true;
            }
            catch
            {
                CloseFrmUpdate();
            }
        }

        private void CloseFrmUpdate()
        {
            this.Invoke(new Action(() =>
            {
                this.StartCtrl.StartExe(this.StartCtrl.IsUpdatePririTia);
                this.Owner.Close();
                this.Close();
            }));
        }
        private void BtnCancelClick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(() => { BtnCancelClick(sender, e); });
                return;
            }
            this.StartCtrl.StartExe(false);
            this.Owner.Close();
            this.Close();
        }

        private void UpdateSchedule(int i, string tag)
        {
            if (this.ProUpdate.InvokeRequired)
            {
                this.ProUpdate.Invoke(() => { UpdateSchedule(i, tag); });
                return;
            }
            this.ProUpdate.Value = i; this.lblProInfo.Text = tag;
            Application.DoEvents();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.TlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ProUpdate = new System.Windows.Forms.ProgressBar();
            this.TlpButton = new System.Windows.Forms.TableLayoutPanel();
            this.BtnUpdate = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Label();
            this.LblUpdateTitle = new System.Windows.Forms.Label();
            this.TlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.LblUpdateInfo = new System.Windows.Forms.Label();
            this.lblProInfo = new System.Windows.Forms.Label();
            this.TlpUpdate = new System.Windows.Forms.TableLayoutPanel();
            this.PicTitle = new System.Windows.Forms.PictureBox();
            this.TlpLayout.SuspendLayout();
            this.TlpButton.SuspendLayout();
            this.TlpContent.SuspendLayout();
            this.TlpUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpLayout
            // 
            this.TlpLayout.AutoSize = true;
            this.TlpLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TlpLayout.BackColor = System.Drawing.Color.White;
            this.TlpLayout.ColumnCount = 1;
            this.TlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpLayout.Controls.Add(this.ProUpdate, 0, 3);
            this.TlpLayout.Controls.Add(this.TlpButton, 0, 2);
            this.TlpLayout.Controls.Add(this.LblUpdateTitle, 0, 0);
            this.TlpLayout.Controls.Add(this.TlpContent, 0, 1);
            this.TlpLayout.Controls.Add(this.lblProInfo, 0, 4);
            this.TlpLayout.Location = new System.Drawing.Point(0, 168);
            this.TlpLayout.Margin = new System.Windows.Forms.Padding(0);
            this.TlpLayout.Name = "TlpLayout";
            this.TlpLayout.RowCount = 5;
            this.TlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpLayout.Size = new System.Drawing.Size(600, 170);
            this.TlpLayout.TabIndex = 0;
            // 
            // ProUpdate
            // 
            this.ProUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ProUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(239)))), ((int)(((byte)(242)))));
            this.ProUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(199)))), ((int)(((byte)(65)))));
            this.ProUpdate.Location = new System.Drawing.Point(3, 123);
            this.ProUpdate.Name = "ProUpdate";
            this.ProUpdate.Size = new System.Drawing.Size(594, 14);
            this.ProUpdate.Step = 1;
            this.ProUpdate.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProUpdate.TabIndex = 14;
            this.ProUpdate.Visible = false;
            // 
            // TlpButton
            // 
            this.TlpButton.AutoSize = true;
            this.TlpButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TlpButton.ColumnCount = 5;
            this.TlpButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.TlpButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TlpButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TlpButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TlpButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.TlpButton.Controls.Add(this.BtnUpdate, 3, 0);
            this.TlpButton.Controls.Add(this.BtnCancel, 1, 0);
            this.TlpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpButton.Location = new System.Drawing.Point(0, 90);
            this.TlpButton.Margin = new System.Windows.Forms.Padding(0);
            this.TlpButton.Name = "TlpButton";
            this.TlpButton.RowCount = 1;
            this.TlpButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpButton.Size = new System.Drawing.Size(600, 30);
            this.TlpButton.TabIndex = 13;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.BtnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUpdate.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.BtnUpdate.ForeColor = System.Drawing.Color.White;
            this.BtnUpdate.Image = global::PririTia.Properties.Resources.FrmUpdate_BtnUpdate;
            this.BtnUpdate.Location = new System.Drawing.Point(363, 0);
            this.BtnUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(90, 30);
            this.BtnUpdate.TabIndex = 10;
            this.BtnUpdate.Text = "立即更新";
            this.BtnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.BtnCancel.Location = new System.Drawing.Point(147, 0);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 30);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Text = "稍后再说";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // LblUpdateTitle
            // 
            this.LblUpdateTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblUpdateTitle.AutoSize = true;
            this.LblUpdateTitle.BackColor = System.Drawing.Color.Transparent;
            this.LblUpdateTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.LblUpdateTitle.Location = new System.Drawing.Point(0, 4);
            this.LblUpdateTitle.Margin = new System.Windows.Forms.Padding(0);
            this.LblUpdateTitle.Name = "LblUpdateTitle";
            this.LblUpdateTitle.Size = new System.Drawing.Size(600, 22);
            this.LblUpdateTitle.TabIndex = 11;
            this.LblUpdateTitle.Text = "V2.0.3.4 Release发布";
            this.LblUpdateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlpContent
            // 
            this.TlpContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpContent.AutoSize = true;
            this.TlpContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TlpContent.ColumnCount = 3;
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpContent.Controls.Add(this.LblUpdateInfo, 1, 0);
            this.TlpContent.Location = new System.Drawing.Point(0, 30);
            this.TlpContent.Margin = new System.Windows.Forms.Padding(0);
            this.TlpContent.Name = "TlpContent";
            this.TlpContent.RowCount = 1;
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpContent.Size = new System.Drawing.Size(600, 60);
            this.TlpContent.TabIndex = 16;
            // 
            // LblUpdateInfo
            // 
            this.LblUpdateInfo.AutoSize = true;
            this.LblUpdateInfo.BackColor = System.Drawing.Color.Transparent;
            this.LblUpdateInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblUpdateInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LblUpdateInfo.Location = new System.Drawing.Point(216, 10);
            this.LblUpdateInfo.Margin = new System.Windows.Forms.Padding(3, 10, 3, 16);
            this.LblUpdateInfo.Name = "LblUpdateInfo";
            this.LblUpdateInfo.Size = new System.Drawing.Size(168, 34);
            this.LblUpdateInfo.TabIndex = 16;
            this.LblUpdateInfo.Text = "性能体验优化，已知问题修复!\r\n马上升级体验更多功能!";
            this.LblUpdateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProInfo
            // 
            this.lblProInfo.AutoSize = true;
            this.lblProInfo.Location = new System.Drawing.Point(3, 140);
            this.lblProInfo.Name = "lblProInfo";
            this.lblProInfo.Size = new System.Drawing.Size(0, 12);
            this.lblProInfo.TabIndex = 17;
            // 
            // TlpUpdate
            // 
            this.TlpUpdate.AutoSize = true;
            this.TlpUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TlpUpdate.ColumnCount = 1;
            this.TlpUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpUpdate.Controls.Add(this.TlpLayout, 0, 1);
            this.TlpUpdate.Controls.Add(this.PicTitle, 0, 0);
            this.TlpUpdate.Location = new System.Drawing.Point(0, 0);
            this.TlpUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.TlpUpdate.Name = "TlpUpdate";
            this.TlpUpdate.RowCount = 2;
            this.TlpUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpUpdate.Size = new System.Drawing.Size(600, 338);
            this.TlpUpdate.TabIndex = 1;
            // 
            // PicTitle
            // 
            this.PicTitle.BackgroundImage = global::PririTia.Properties.Resources.FrmUpdate;
            this.PicTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PicTitle.Location = new System.Drawing.Point(0, 0);
            this.PicTitle.Margin = new System.Windows.Forms.Padding(0);
            this.PicTitle.Name = "PicTitle";
            this.PicTitle.Size = new System.Drawing.Size(600, 168);
            this.PicTitle.TabIndex = 1;
            this.PicTitle.TabStop = false;
            // 
            // FrmUpdate
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.TlpUpdate);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 220);
            this.Name = "FrmUpdate";
            this.Text = "鹿课升级";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.TlpLayout.ResumeLayout(false);
            this.TlpLayout.PerformLayout();
            this.TlpButton.ResumeLayout(false);
            this.TlpContent.ResumeLayout(false);
            this.TlpContent.PerformLayout();
            this.TlpUpdate.ResumeLayout(false);
            this.TlpUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
