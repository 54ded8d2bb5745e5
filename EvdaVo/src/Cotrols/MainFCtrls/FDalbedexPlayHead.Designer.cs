namespace EvdaVo.Cotrols.MainFCtrls {
    partial class FDalbedexPlayHead {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            components = new global::System.ComponentModel.Container();
            notifyIcon = new global::System.Windows.Forms.NotifyIcon(components);
            tblaout = new global::System.Windows.Forms.TableLayoutPanel();
            LCaption = new global::System.Windows.Forms.Label();
            lCls = new global::System.Windows.Forms.Button();
            lMid = new global::System.Windows.Forms.Button();
            lMin = new global::System.Windows.Forms.Button();
            pluke = new global::System.Windows.Forms.PictureBox();
            tblaout.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(pluke)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            notifyIcon.Text = "notifyIcon1";
            notifyIcon.Visible = true;
            // 
            // tblaout
            // 
            tblaout.BackColor = global::System.Drawing.Color.Transparent;
            tblaout.ColumnCount = 11;
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 110F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 80F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            tblaout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            tblaout.Controls.Add(LCaption, 4, 0);
            tblaout.Controls.Add(lCls, 9, 0);
            tblaout.Controls.Add(lMid, 7, 0);
            tblaout.Controls.Add(lMin, 5, 0);
            tblaout.Controls.Add(pluke, 1, 0);
            tblaout.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblaout.Location = new global::System.Drawing.Point(0, 0);
            tblaout.Margin = new global::System.Windows.Forms.Padding(0);
            tblaout.Name = "tblaout";
            tblaout.RowCount = 1;
            tblaout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            tblaout.Size = new global::System.Drawing.Size(1182, 80);
            tblaout.TabIndex = 0;
            // 
            // LCaption
            // 
            LCaption.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right))));
            LCaption.AutoSize = true;
            LCaption.Font = new global::System.Drawing.Font("黑体", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            LCaption.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(96)))));
            LCaption.Location = new global::System.Drawing.Point(283, 30);
            LCaption.Name = "LCaption";
            LCaption.Size = new global::System.Drawing.Size(726, 20);
            LCaption.TabIndex = 0;
            LCaption.Tag = "0";
            LCaption.Text = "微课名称";
            LCaption.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lCls
            // 
            lCls.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right))));
            lCls.BackgroundImage = global::EvdaVo.Properties.Resources.max;
            lCls.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            lCls.FlatAppearance.BorderSize = 0;
            lCls.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            lCls.Font = new global::System.Drawing.Font("黑体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lCls.ForeColor = global::System.Drawing.Color.White;
            lCls.Location = new global::System.Drawing.Point(1115, 25);
            lCls.Name = "lCls";
            lCls.Size = new global::System.Drawing.Size(24, 30);
            lCls.TabIndex = 7;
            lCls.Click += new global::System.EventHandler(lCls_Click);
            // 
            // lMid
            // 
            lMid.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right))));
            lMid.BackgroundImage = global::EvdaVo.Properties.Resources.mid;
            lMid.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            lMid.FlatAppearance.BorderSize = 0;
            lMid.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            lMid.Font = new global::System.Drawing.Font("黑体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lMid.ForeColor = global::System.Drawing.Color.White;
            lMid.Location = new global::System.Drawing.Point(1065, 25);
            lMid.Name = "lMid";
            lMid.Size = new global::System.Drawing.Size(24, 30);
            lMid.TabIndex = 7;
            lMid.Click += new global::System.EventHandler(lMid_Click);
            // 
            // lMin
            // 
            lMin.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right))));
            lMin.BackgroundImage = global::EvdaVo.Properties.Resources.min1;
            lMin.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            lMin.FlatAppearance.BorderSize = 0;
            lMin.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            lMin.Font = new global::System.Drawing.Font("黑体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lMin.ForeColor = global::System.Drawing.Color.White;
            lMin.Location = new global::System.Drawing.Point(1015, 25);
            lMin.Name = "lMin";
            lMin.Size = new global::System.Drawing.Size(24, 30);
            lMin.TabIndex = 7;
            lMin.Click += new global::System.EventHandler(lMin_Click);
            // 
            // pluke
            // 
            pluke.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right))));
            pluke.Image = global::EvdaVo.Properties.Resources.Lukefont1;
            pluke.Location = new global::System.Drawing.Point(43, 21);
            pluke.Name = "pluke";
            pluke.Size = new global::System.Drawing.Size(104, 38);
            pluke.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pluke.TabIndex = 9;
            pluke.TabStop = false;
            // 
            // FDalbedexPlayHead
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(tblaout);
            this.DoubleBuffered = true;
            this.Name = "FDalbedexPlayHead";
            this.Size = new global::System.Drawing.Size(1182, 80);
            tblaout.ResumeLayout(false);
            tblaout.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(pluke)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private global::System.Windows.Forms.NotifyIcon notifyIcon;
        private global::System.Windows.Forms.TableLayoutPanel tblaout;
        private global::System.Windows.Forms.Label LCaption;
        private global::System.Windows.Forms.Button lMin;
        private global::System.Windows.Forms.Button lMid;
        private global::System.Windows.Forms.Button lCls;
        private global::System.Windows.Forms.PictureBox pluke;

    }
}
