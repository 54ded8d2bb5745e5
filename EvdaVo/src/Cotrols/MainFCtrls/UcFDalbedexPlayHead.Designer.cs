namespace EvdaVo.Cotrols.MainFCtrls
{
    partial class UcFDalbedexPlayHead
    {
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.TableLayoutPanel tblaout;
        private System.Windows.Forms.Button lMin;
        private System.Windows.Forms.Button lMid;
        private System.Windows.Forms.Button lCls;
        private System.Windows.Forms.PictureBox pluke;
        private System.Windows.Forms.Label lblCaption;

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
            this.components = new System.ComponentModel.Container();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.tblaout = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lCls = new System.Windows.Forms.Button();
            this.lMid = new System.Windows.Forms.Button();
            this.lMin = new System.Windows.Forms.Button();
            this.pluke = new System.Windows.Forms.PictureBox();
            this.tblaout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pluke)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Text = "notifyIcon1";
            this.notifyIcon.Visible = true;
            // 
            // tblaout
            // 
            this.tblaout.BackColor = System.Drawing.Color.Transparent;
            this.tblaout.ColumnCount = 11;
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblaout.Controls.Add(this.lblCaption, 4, 0);
            this.tblaout.Controls.Add(this.lCls, 9, 0);
            this.tblaout.Controls.Add(this.lMid, 7, 0);
            this.tblaout.Controls.Add(this.lMin, 5, 0);
            this.tblaout.Controls.Add(this.pluke, 1, 0);
            this.tblaout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblaout.Location = new System.Drawing.Point(0, 0);
            this.tblaout.Margin = new System.Windows.Forms.Padding(0);
            this.tblaout.Name = "tblaout";
            this.tblaout.RowCount = 1;
            this.tblaout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.Size = new System.Drawing.Size(1182, 80);
            this.tblaout.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(255, 218, 96);
            this.lblCaption.Location = new System.Drawing.Point(283, 29);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(776, 22);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Tag = "0";
            this.lblCaption.Text = "微课名称";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lCls
            // 
            this.lCls.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lCls.BackgroundImage = global::EvdaVo.Properties.Resources.max;
            this.lCls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lCls.FlatAppearance.BorderSize = 0;
            this.lCls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lCls.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lCls.ForeColor = System.Drawing.Color.White;
            this.lCls.Location = new System.Drawing.Point(1115, 25);
            this.lCls.Name = "lCls";
            this.lCls.Size = new System.Drawing.Size(24, 30);
            this.lCls.TabIndex = 7;
            this.lCls.Click += new System.EventHandler(this.lCls_Click);
            // 
            // lMid
            // 
            this.lMid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid;
            this.lMid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lMid.FlatAppearance.BorderSize = 0;
            this.lMid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lMid.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lMid.ForeColor = System.Drawing.Color.White;
            this.lMid.Location = new System.Drawing.Point(1115, 25);
            this.lMid.Name = "lMid";
            this.lMid.Size = new System.Drawing.Size(1, 30);
            this.lMid.TabIndex = 7;
            this.lMid.Click += new System.EventHandler(this.lMid_Click);
            // 
            // lMin
            // 
            this.lMin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lMin.BackgroundImage = global::EvdaVo.Properties.Resources.min1;
            this.lMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lMin.FlatAppearance.BorderSize = 0;
            this.lMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lMin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lMin.ForeColor = System.Drawing.Color.White;
            this.lMin.Location = new System.Drawing.Point(1065, 25);
            this.lMin.Name = "lMin";
            this.lMin.Size = new System.Drawing.Size(24, 30);
            this.lMin.TabIndex = 7;
            this.lMin.Visible = false;
            this.lMin.Click += new System.EventHandler(this.lMin_Click);
            // 
            // pluke
            // 
            this.pluke.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pluke.Image = global::EvdaVo.Properties.Resources.Lukefont1;
            this.pluke.Location = new System.Drawing.Point(43, 21);
            this.pluke.Name = "pluke";
            this.pluke.Size = new System.Drawing.Size(104, 38);
            this.pluke.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pluke.TabIndex = 9;
            this.pluke.TabStop = false;
            // 
            // UcFDalbedexPlayHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tblaout);
            this.DoubleBuffered = true;
            this.Name = "UcFDalbedexPlayHead";
            this.Size = new System.Drawing.Size(1182, 80);
            this.tblaout.ResumeLayout(false);
            this.tblaout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pluke)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
