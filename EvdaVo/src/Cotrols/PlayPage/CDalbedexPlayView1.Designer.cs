namespace EvdaVo.Cotrols.PlayPage
{
    partial class CDalbedexPlayView1
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDalbedexPlayView1));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.preShow = new System.Windows.Forms.Panel();
            this.lcontent = new System.Windows.Forms.Label();
            this.pimg = new System.Windows.Forms.PictureBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.progressbutton = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.MediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.progressBarp = new EvdaVo.Cotrols.PlayPage.subCtrls.progressBar();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tSBtn_play = new System.Windows.Forms.Button();
            this.tbVideoTime = new System.Windows.Forms.Label();
            this.tSBtn_volumn = new System.Windows.Forms.Button();
            this.tSBtn_max = new System.Windows.Forms.Button();
            this.tSBtn_zm = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.preShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pimg)).BeginInit();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer1)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(651, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.panel1.Controls.Add(this.preShow);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.MediaPlayer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(35, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(579, 354);
            this.panel1.TabIndex = 0;
            // 
            // preShow
            // 
            this.preShow.Controls.Add(this.lcontent);
            this.preShow.Controls.Add(this.pimg);
            this.preShow.Location = new System.Drawing.Point(118, 221);
            this.preShow.Name = "preShow";
            this.preShow.Size = new System.Drawing.Size(164, 130);
            this.preShow.TabIndex = 6;
            // 
            // lcontent
            // 
            this.lcontent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lcontent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcontent.ForeColor = System.Drawing.Color.White;
            this.lcontent.Location = new System.Drawing.Point(3, 96);
            this.lcontent.Name = "lcontent";
            this.lcontent.Size = new System.Drawing.Size(158, 27);
            this.lcontent.TabIndex = 1;
            this.lcontent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pimg
            // 
            this.pimg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pimg.ErrorImage = null;
            this.pimg.InitialImage = null;
            this.pimg.Location = new System.Drawing.Point(3, 3);
            this.pimg.Name = "pimg";
            this.pimg.Size = new System.Drawing.Size(158, 90);
            this.pimg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pimg.TabIndex = 0;
            this.pimg.TabStop = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(64)))), ((int)(((byte)(58)))));
            this.panel11.Controls.Add(this.progressbutton);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Location = new System.Drawing.Point(490, 237);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(37, 117);
            this.panel11.TabIndex = 4;
            // 
            // progressbutton
            // 
            this.progressbutton.BackgroundImage = global::EvdaVo.Properties.Resources.progressbutton;
            this.progressbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.progressbutton.FlatAppearance.BorderSize = 0;
            this.progressbutton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.progressbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.progressbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.progressbutton.Location = new System.Drawing.Point(11, 45);
            this.progressbutton.Name = "progressbutton";
            this.progressbutton.Size = new System.Drawing.Size(15, 15);
            this.progressbutton.TabIndex = 2;
            this.progressbutton.UseVisualStyleBackColor = true;
            this.progressbutton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressbutton_MouseDown);
            this.progressbutton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.progressbutton_MouseMove);
            this.progressbutton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.progressbutton_MouseUp);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Location = new System.Drawing.Point(16, 7);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(5, 100);
            this.panel12.TabIndex = 0;
            this.panel12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel12_MouseClick);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
            this.panel13.Location = new System.Drawing.Point(0, 50);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(5, 50);
            this.panel13.TabIndex = 1;
            this.panel13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel13_MouseClick);
            // 
            // MediaPlayer1
            // 
            this.MediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MediaPlayer1.Enabled = true;
            this.MediaPlayer1.Location = new System.Drawing.Point(0, 0);
            this.MediaPlayer1.Margin = new System.Windows.Forms.Padding(2);
            this.MediaPlayer1.Name = "MediaPlayer1";
            this.MediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MediaPlayer1.OcxState")));
            this.MediaPlayer1.Size = new System.Drawing.Size(579, 354);
            this.MediaPlayer1.TabIndex = 3;
            this.MediaPlayer1.ClickEvent += new AxWMPLib._WMPOCXEvents_ClickEventHandler(this.MediaPlayer1_ClickEvent);
            this.MediaPlayer1.MouseUpEvent += new AxWMPLib._WMPOCXEvents_MouseUpEventHandler(this.MediaPlayer1_MouseUpEvent);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.panel3.Controls.Add(this.progressBarp);
            this.panel3.Controls.Add(this.tableLayoutPanel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(32, 360);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(585, 40);
            this.panel3.TabIndex = 1;
            // 
            // progressBarp
            // 
            this.progressBarp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarp.Location = new System.Drawing.Point(1, 0);
            this.progressBarp.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarp.Name = "progressBarp";
            this.progressBarp.Size = new System.Drawing.Size(582, 15);
            this.progressBarp.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.921655F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.921655F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.80041F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.73194F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.90207F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.90207F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.900109F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.920086F));
            this.tableLayoutPanel2.Controls.Add(this.tSBtn_play, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbVideoTime, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.tSBtn_volumn, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.tSBtn_max, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.tSBtn_zm, 5, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 11);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(579, 30);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel2.Click += new System.EventHandler(this.tableLayoutPanel2_Click);
            this.tableLayoutPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel2_MouseUp);
            // 
            // tSBtn_play
            // 
            this.tSBtn_play.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tSBtn_play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.tSBtn_play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tSBtn_play.FlatAppearance.BorderSize = 0;
            this.tSBtn_play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_play.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tSBtn_play.Location = new System.Drawing.Point(28, 8);
            this.tSBtn_play.Margin = new System.Windows.Forms.Padding(6);
            this.tSBtn_play.Name = "tSBtn_play";
            this.tSBtn_play.Size = new System.Drawing.Size(10, 14);
            this.tSBtn_play.TabIndex = 0;
            this.tSBtn_play.UseVisualStyleBackColor = false;
            this.tSBtn_play.Click += new System.EventHandler(this.tSBtn_play_Click);
            // 
            // tbVideoTime
            // 
            this.tbVideoTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbVideoTime.AutoSize = true;
            this.tbVideoTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbVideoTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.tbVideoTime.Location = new System.Drawing.Point(65, 8);
            this.tbVideoTime.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tbVideoTime.Name = "tbVideoTime";
            this.tbVideoTime.Size = new System.Drawing.Size(32, 17);
            this.tbVideoTime.TabIndex = 2;
            this.tbVideoTime.Text = "时间";
            // 
            // tSBtn_volumn
            // 
            this.tSBtn_volumn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tSBtn_volumn.BackgroundImage = global::EvdaVo.Properties.Resources.play_volumn;
            this.tSBtn_volumn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tSBtn_volumn.FlatAppearance.BorderSize = 0;
            this.tSBtn_volumn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_volumn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_volumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tSBtn_volumn.Location = new System.Drawing.Point(475, 7);
            this.tSBtn_volumn.Margin = new System.Windows.Forms.Padding(6);
            this.tSBtn_volumn.Name = "tSBtn_volumn";
            this.tSBtn_volumn.Size = new System.Drawing.Size(16, 16);
            this.tSBtn_volumn.TabIndex = 3;
            this.tSBtn_volumn.UseVisualStyleBackColor = true;
            this.tSBtn_volumn.Click += new System.EventHandler(this.tSBtn_volumn_Click);
            // 
            // tSBtn_max
            // 
            this.tSBtn_max.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tSBtn_max.BackgroundImage = global::EvdaVo.Properties.Resources.play_max;
            this.tSBtn_max.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tSBtn_max.FlatAppearance.BorderSize = 0;
            this.tSBtn_max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_max.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tSBtn_max.Location = new System.Drawing.Point(531, 8);
            this.tSBtn_max.Margin = new System.Windows.Forms.Padding(6);
            this.tSBtn_max.Name = "tSBtn_max";
            this.tSBtn_max.Size = new System.Drawing.Size(14, 14);
            this.tSBtn_max.TabIndex = 1;
            this.tSBtn_max.UseVisualStyleBackColor = true;
            this.tSBtn_max.Click += new System.EventHandler(this.tSBtn_max_Click);
            // 
            // tSBtn_zm
            // 
            this.tSBtn_zm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tSBtn_zm.BackgroundImage = global::EvdaVo.Properties.Resources.play_zm;
            this.tSBtn_zm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tSBtn_zm.FlatAppearance.BorderSize = 0;
            this.tSBtn_zm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_zm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tSBtn_zm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tSBtn_zm.Location = new System.Drawing.Point(503, 7);
            this.tSBtn_zm.Margin = new System.Windows.Forms.Padding(6);
            this.tSBtn_zm.Name = "tSBtn_zm";
            this.tSBtn_zm.Size = new System.Drawing.Size(16, 16);
            this.tSBtn_zm.TabIndex = 4;
            this.tSBtn_zm.UseVisualStyleBackColor = true;
            this.tSBtn_zm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tSBtn_zm_MouseClick);
            this.tSBtn_zm.MouseEnter += new System.EventHandler(this.tSBtn_zm_MouseEnter);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CDalbedexPlayView1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CDalbedexPlayView1";
            this.Size = new System.Drawing.Size(651, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.preShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pimg)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Button tSBtn_play;
        private System.Windows.Forms.Button tSBtn_max;
        private System.Windows.Forms.Label tbVideoTime;
        private AxWMPLib.AxWindowsMediaPlayer MediaPlayer1;
        private System.Windows.Forms.Button tSBtn_volumn;
        public System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button progressbutton;
        public subCtrls.progressBar progressBarp;
        private System.Windows.Forms.Button tSBtn_zm;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel preShow;
        private System.Windows.Forms.Label lcontent;
        private System.Windows.Forms.PictureBox pimg;
    }
}
