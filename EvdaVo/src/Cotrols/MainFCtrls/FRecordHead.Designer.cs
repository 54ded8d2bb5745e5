namespace EvdaVo.Cotrols.MainFCtrls
{
    partial class FRecordHead
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.NotifyIcon notifyIcon;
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
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRecordHead));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tblaout = new System.Windows.Forms.TableLayoutPanel();
            this.LMenu0 = new System.Windows.Forms.Label();
            this.LMenu1 = new System.Windows.Forms.Label();
            this.LMenu2 = new System.Windows.Forms.Label();
            this.lUser = new System.Windows.Forms.Button();
            this.lSet = new System.Windows.Forms.Button();
            this.lCls = new System.Windows.Forms.Button();
            this.lMid = new System.Windows.Forms.Button();
            this.lMin = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pluke = new System.Windows.Forms.PictureBox();
            this.lHelp = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.tblaout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pluke)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "微课.Look";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.打开ToolStripMenuItem.Text = "打开";
            this.打开ToolStripMenuItem.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::EvdaVo.Properties.Resources.Shutoff;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // tblaout
            // 
            this.tblaout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.tblaout.ColumnCount = 22;
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblaout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblaout.Controls.Add(this.LMenu0, 4, 0);
            this.tblaout.Controls.Add(this.LMenu1, 6, 0);
            this.tblaout.Controls.Add(this.LMenu2, 8, 0);
            this.tblaout.Controls.Add(this.lUser, 10, 0);
            this.tblaout.Controls.Add(this.lSet, 12, 0);
            this.tblaout.Controls.Add(this.lCls, 20, 0);
            this.tblaout.Controls.Add(this.lMid, 18, 0);
            this.tblaout.Controls.Add(this.lMin, 16, 0);
            this.tblaout.Controls.Add(this.pictureBox3, 8, 1);
            this.tblaout.Controls.Add(this.pictureBox2, 6, 1);
            this.tblaout.Controls.Add(this.pictureBox1, 4, 1);
            this.tblaout.Controls.Add(this.pluke, 1, 0);
            this.tblaout.Controls.Add(this.lHelp, 14, 0);
            this.tblaout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblaout.Location = new System.Drawing.Point(0, 0);
            this.tblaout.Margin = new System.Windows.Forms.Padding(0);
            this.tblaout.Name = "tblaout";
            this.tblaout.RowCount = 2;
            this.tblaout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblaout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tblaout.Size = new System.Drawing.Size(886, 64);
            this.tblaout.TabIndex = 0;
            // 
            // LMenu0
            // 
            this.LMenu0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LMenu0.AutoSize = true;
            this.LMenu0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LMenu0.Font = new System.Drawing.Font("宋体", 13F);
            this.LMenu0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(96)))));
            this.LMenu0.Location = new System.Drawing.Point(219, 19);
            this.LMenu0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMenu0.Name = "LMenu0";
            this.LMenu0.Size = new System.Drawing.Size(80, 18);
            this.LMenu0.TabIndex = 0;
            this.LMenu0.Tag = "0";
            this.LMenu0.Text = "微课录制";
            this.LMenu0.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.LMenu0.Click += new System.EventHandler(this.LMenu0_Click);
            // 
            // LMenu1
            // 
            this.LMenu1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LMenu1.AutoSize = true;
            this.LMenu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LMenu1.Font = new System.Drawing.Font("宋体", 13F);
            this.LMenu1.ForeColor = System.Drawing.Color.White;
            this.LMenu1.Location = new System.Drawing.Point(325, 19);
            this.LMenu1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMenu1.Name = "LMenu1";
            this.LMenu1.Size = new System.Drawing.Size(80, 18);
            this.LMenu1.TabIndex = 1;
            this.LMenu1.Tag = "1";
            this.LMenu1.Text = "我的微课";
            this.LMenu1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.LMenu1.Click += new System.EventHandler(this.LMenu0_Click);
            // 
            // LMenu2
            // 
            this.LMenu2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LMenu2.AutoSize = true;
            this.LMenu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LMenu2.Font = new System.Drawing.Font("宋体", 13F);
            this.LMenu2.ForeColor = System.Drawing.Color.White;
            this.LMenu2.Location = new System.Drawing.Point(431, 19);
            this.LMenu2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LMenu2.Name = "LMenu2";
            this.LMenu2.Size = new System.Drawing.Size(80, 18);
            this.LMenu2.TabIndex = 2;
            this.LMenu2.Tag = "2";
            this.LMenu2.Text = "微课同步";
            this.LMenu2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.LMenu2.Click += new System.EventHandler(this.LMenu0_Click);
            // 
            // lUser
            // 
            this.lUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lUser.BackColor = System.Drawing.Color.Transparent;
            this.lUser.BackgroundImage = global::EvdaVo.Properties.Resources.user;
            this.lUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lUser.FlatAppearance.BorderSize = 0;
            this.lUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lUser.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lUser.ForeColor = System.Drawing.Color.White;
            this.lUser.Location = new System.Drawing.Point(615, 16);
            this.lUser.Margin = new System.Windows.Forms.Padding(2);
            this.lUser.Name = "lUser";
            this.lUser.Size = new System.Drawing.Size(23, 24);
            this.lUser.TabIndex = 5;
            this.lUser.UseVisualStyleBackColor = false;
            this.lUser.Click += new System.EventHandler(this.lUser_Click);
            // 
            // lSet
            // 
            this.lSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lSet.BackColor = System.Drawing.Color.Transparent;
            this.lSet.BackgroundImage = global::EvdaVo.Properties.Resources.setting;
            this.lSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lSet.FlatAppearance.BorderSize = 0;
            this.lSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lSet.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lSet.ForeColor = System.Drawing.Color.White;
            this.lSet.Location = new System.Drawing.Point(664, 16);
            this.lSet.Margin = new System.Windows.Forms.Padding(2);
            this.lSet.Name = "lSet";
            this.lSet.Size = new System.Drawing.Size(23, 24);
            this.lSet.TabIndex = 6;
            this.lSet.UseVisualStyleBackColor = false;
            this.lSet.Click += new System.EventHandler(this.lSet_Click);
            // 
            // lCls
            // 
            this.lCls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lCls.BackColor = System.Drawing.Color.Transparent;
            this.lCls.BackgroundImage = global::EvdaVo.Properties.Resources.max;
            this.lCls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lCls.FlatAppearance.BorderSize = 0;
            this.lCls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lCls.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lCls.ForeColor = System.Drawing.Color.White;
            this.lCls.Location = new System.Drawing.Point(836, 16);
            this.lCls.Margin = new System.Windows.Forms.Padding(2);
            this.lCls.Name = "lCls";
            this.lCls.Size = new System.Drawing.Size(18, 24);
            this.lCls.TabIndex = 7;
            this.lCls.UseVisualStyleBackColor = false;
            this.lCls.Click += new System.EventHandler(this.lCls_Click);
            // 
            // lMid
            // 
            this.lMid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lMid.BackColor = System.Drawing.Color.Transparent;
            this.lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid;
            this.lMid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lMid.FlatAppearance.BorderSize = 0;
            this.lMid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lMid.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMid.ForeColor = System.Drawing.Color.White;
            this.lMid.Location = new System.Drawing.Point(799, 16);
            this.lMid.Margin = new System.Windows.Forms.Padding(2);
            this.lMid.Name = "lMid";
            this.lMid.Size = new System.Drawing.Size(18, 24);
            this.lMid.TabIndex = 7;
            this.lMid.UseVisualStyleBackColor = false;
            this.lMid.Click += new System.EventHandler(this.lMid_Click);
            // 
            // lMin
            // 
            this.lMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lMin.BackColor = System.Drawing.Color.Transparent;
            this.lMin.BackgroundImage = global::EvdaVo.Properties.Resources.min1;
            this.lMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lMin.FlatAppearance.BorderSize = 0;
            this.lMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lMin.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMin.ForeColor = System.Drawing.Color.White;
            this.lMin.Location = new System.Drawing.Point(762, 16);
            this.lMin.Margin = new System.Windows.Forms.Padding(2);
            this.lMin.Name = "lMin";
            this.lMin.Size = new System.Drawing.Size(18, 24);
            this.lMin.TabIndex = 7;
            this.lMin.UseVisualStyleBackColor = false;
            this.lMin.Click += new System.EventHandler(this.lMin_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(428, 60);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(82, 4);
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(322, 60);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(82, 4);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(96)))));
            this.pictureBox1.Location = new System.Drawing.Point(216, 60);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(82, 4);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // pluke
            // 
            this.pluke.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pluke.Image = global::EvdaVo.Properties.Resources.Lukefont1;
            this.pluke.Location = new System.Drawing.Point(32, 14);
            this.pluke.Margin = new System.Windows.Forms.Padding(2);
            this.pluke.Name = "pluke";
            this.pluke.Size = new System.Drawing.Size(84, 28);
            this.pluke.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pluke.TabIndex = 9;
            this.pluke.TabStop = false;
            // 
            // lHelp
            // 
            this.lHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lHelp.BackColor = System.Drawing.Color.Transparent;
            this.lHelp.BackgroundImage = global::EvdaVo.Properties.Resources.jieshi1;
            this.lHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lHelp.FlatAppearance.BorderSize = 0;
            this.lHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lHelp.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lHelp.ForeColor = System.Drawing.Color.White;
            this.lHelp.Location = new System.Drawing.Point(713, 16);
            this.lHelp.Margin = new System.Windows.Forms.Padding(2);
            this.lHelp.Name = "lHelp";
            this.lHelp.Size = new System.Drawing.Size(23, 24);
            this.lHelp.TabIndex = 13;
            this.lHelp.UseVisualStyleBackColor = false;
            this.lHelp.Visible = false;
            this.lHelp.Click += new System.EventHandler(this.lHelp_Click);
            // 
            // FRecordHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tblaout);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FRecordHead";
            this.Size = new System.Drawing.Size(886, 64);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tblaout.ResumeLayout(false);
            this.tblaout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pluke)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblaout;
        private System.Windows.Forms.Label LMenu0;
        private System.Windows.Forms.Label LMenu1;
        private System.Windows.Forms.Label LMenu2;
        private System.Windows.Forms.Button lUser;
        private System.Windows.Forms.Button lSet;
        private System.Windows.Forms.Button lCls;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button lHelp;
        public System.Windows.Forms.Button lMin;
        public System.Windows.Forms.Button lMid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        public System.Windows.Forms.PictureBox pluke;
    }
}
