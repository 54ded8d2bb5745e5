namespace EvdaVo.Cotrols.LogPage
{
    partial class CLogPwView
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lpwlog = new System.Windows.Forms.Label();
            this.lChgPhcode = new System.Windows.Forms.Label();
            this.smdlLabel = new System.Windows.Forms.Label();
            this.lChgFgtPw = new System.Windows.Forms.Label();
            this.lChgLogon = new System.Windows.Forms.Label();
            this.yzmBtn = new System.Windows.Forms.Button();
            this.bSure = new System.Windows.Forms.Button();
            this.lChgQR = new System.Windows.Forms.Label();
            this.qrsmLabel = new System.Windows.Forms.Label();
            this.lMsgPhone = new System.Windows.Forms.Label();
            this.lMsgPw = new System.Windows.Forms.Label();
            this.tpw = new EvdaVo.Cotrols.LogCtrls.CWGTextbox();
            this.tphone = new EvdaVo.Cotrols.LogCtrls.CWGTextbox();
            this.smSucTitLabel = new System.Windows.Forms.Label();
            this.smSucSubLabel = new System.Windows.Forms.Label();
            this.frzTitleLabel = new System.Windows.Forms.Label();
            this.fanhuiLabel = new System.Windows.Forms.Label();
            this.wsxxButton = new System.Windows.Forms.Button();
            this.smImage = new System.Windows.Forms.PictureBox();
            this.smErrorImage = new System.Windows.Forms.PictureBox();
            this.frztsLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.frzTitleLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smErrorImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lpwlog
            // 
            this.lpwlog.AutoSize = true;
            this.lpwlog.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold);
            this.lpwlog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(152)))), ((int)(((byte)(255)))));
            this.lpwlog.Location = new System.Drawing.Point(54, 38);
            this.lpwlog.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lpwlog.Name = "lpwlog";
            this.lpwlog.Size = new System.Drawing.Size(122, 18);
            this.lpwlog.TabIndex = 0;
            this.lpwlog.Text = "账号密码登录";
            this.lpwlog.Click += new System.EventHandler(this.mbLogin);
            // 
            // lChgPhcode
            // 
            this.lChgPhcode.AutoSize = true;
            this.lChgPhcode.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold);
            this.lChgPhcode.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lChgPhcode.Location = new System.Drawing.Point(220, 38);
            this.lChgPhcode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lChgPhcode.Name = "lChgPhcode";
            this.lChgPhcode.Size = new System.Drawing.Size(141, 18);
            this.lChgPhcode.TabIndex = 1;
            this.lChgPhcode.Tag = "2";
            this.lChgPhcode.Text = "短信验证码登录";
            this.lChgPhcode.Visible = true;
            this.lChgPhcode.Click += new System.EventHandler(this.yzmLogin);
            // 
            // smdlLabel
            // 
            this.smdlLabel.AutoSize = true;
            this.smdlLabel.Font = new System.Drawing.Font("黑体", 13F);
            this.smdlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(152)))), ((int)(((byte)(255)))));
            this.smdlLabel.Location = new System.Drawing.Point(159, 38);
            this.smdlLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.smdlLabel.Name = "smdlLabel";
            this.smdlLabel.Size = new System.Drawing.Size(80, 18);
            this.smdlLabel.TabIndex = 1;
            this.smdlLabel.Tag = "2";
            this.smdlLabel.Text = "扫码登录";
            this.smdlLabel.Visible = false;
            // 
            // lChgFgtPw
            // 
            this.lChgFgtPw.AutoSize = true;
            this.lChgFgtPw.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold);
            this.lChgFgtPw.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lChgFgtPw.Location = new System.Drawing.Point(215, 385);
            this.lChgFgtPw.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lChgFgtPw.Name = "lChgFgtPw";
            this.lChgFgtPw.Size = new System.Drawing.Size(84, 18);
            this.lChgFgtPw.TabIndex = 2;
            this.lChgFgtPw.Tag = "3";
            this.lChgFgtPw.Text = "忘记密码";
            this.lChgFgtPw.Click += new System.EventHandler(this.forgetPassword);
            // 
            // lChgLogon
            // 
            this.lChgLogon.AutoSize = true;
            this.lChgLogon.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lChgLogon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(152)))), ((int)(((byte)(255)))));
            this.lChgLogon.Location = new System.Drawing.Point(36, 385);
            this.lChgLogon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lChgLogon.Name = "lChgLogon";
            this.lChgLogon.Size = new System.Drawing.Size(42, 16);
            this.lChgLogon.TabIndex = 3;
            this.lChgLogon.Tag = "1";
            this.lChgLogon.Text = "注册";
            this.lChgLogon.Visible = false;
            this.lChgLogon.Click += new System.EventHandler(this.lChgPhcode_Click);
            // 
            // yzmBtn
            // 
            this.yzmBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.yzmBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.yzmBtn.Font = new System.Drawing.Font("黑体", 10F);
            this.yzmBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(146)))), ((int)(((byte)(255)))));
            this.yzmBtn.Location = new System.Drawing.Point(245, 233);
            this.yzmBtn.Margin = new System.Windows.Forms.Padding(2);
            this.yzmBtn.Name = "yzmBtn";
            this.yzmBtn.Size = new System.Drawing.Size(100, 30);
            this.yzmBtn.TabIndex = 2;
            this.yzmBtn.Text = "获取验证码";
            this.yzmBtn.UseVisualStyleBackColor = false;
            this.yzmBtn.Visible = false;
            this.yzmBtn.Click += new System.EventHandler(this.sendYzm);
            // 
            // bSure
            // 
            this.bSure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(152)))), ((int)(((byte)(255)))));
            this.bSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSure.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
            this.bSure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bSure.Location = new System.Drawing.Point(30, 304);
            this.bSure.Margin = new System.Windows.Forms.Padding(2);
            this.bSure.Name = "bSure";
            this.bSure.Size = new System.Drawing.Size(322, 50);
            this.bSure.TabIndex = 2;
            this.bSure.Text = "登录";
            this.bSure.UseVisualStyleBackColor = false;
            // 
            // lChgQR
            // 
            this.lChgQR.Image = global::EvdaVo.Properties.Resources.QR;
            this.lChgQR.Location = new System.Drawing.Point(306, 455);
            this.lChgQR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lChgQR.Name = "lChgQR";
            this.lChgQR.Size = new System.Drawing.Size(56, 60);
            this.lChgQR.TabIndex = 5;
            this.lChgQR.Tag = "4";
            this.lChgQR.Visible = true;
            this.lChgQR.Click += new System.EventHandler(this.changeSMLgn);
            // 
            // qrsmLabel
            // 
            this.qrsmLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.qrsmLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.qrsmLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.qrsmLabel.Location = new System.Drawing.Point(65, 365);
            this.qrsmLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.qrsmLabel.Name = "qrsmLabel";
            this.qrsmLabel.Size = new System.Drawing.Size(252, 36);
            this.qrsmLabel.TabIndex = 7;
            this.qrsmLabel.Text = "打开手机app扫描二维码登录";
            this.qrsmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qrsmLabel.Visible = false;
            // 
            // lMsgPhone
            // 
            this.lMsgPhone.AutoSize = true;
            this.lMsgPhone.Font = new System.Drawing.Font("黑体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMsgPhone.ForeColor = System.Drawing.Color.Red;
            this.lMsgPhone.Location = new System.Drawing.Point(30, 194);
            this.lMsgPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lMsgPhone.Name = "lMsgPhone";
            this.lMsgPhone.Size = new System.Drawing.Size(103, 15);
            this.lMsgPhone.TabIndex = 6;
            this.lMsgPhone.Text = "输出用户提示";
            // 
            // lMsgPw
            // 
            this.lMsgPw.AutoSize = true;
            this.lMsgPw.Font = new System.Drawing.Font("黑体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMsgPw.ForeColor = System.Drawing.Color.Red;
            this.lMsgPw.Location = new System.Drawing.Point(36, 277);
            this.lMsgPw.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lMsgPw.Name = "lMsgPw";
            this.lMsgPw.Size = new System.Drawing.Size(103, 15);
            this.lMsgPw.TabIndex = 6;
            this.lMsgPw.Text = "输出错误提示";
            // 
            // tpw
            // 
            this.tpw.BackColor = System.Drawing.Color.White;
            this.tpw.Location = new System.Drawing.Point(30, 222);
            this.tpw.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tpw.Name = "tpw";
            this.tpw.Size = new System.Drawing.Size(325, 50);
            this.tpw.TabIndex = 1;
            // 
            // tphone
            // 
            this.tphone.BackColor = System.Drawing.Color.White;
            this.tphone.Location = new System.Drawing.Point(30, 136);
            this.tphone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tphone.Name = "tphone";
            this.tphone.Size = new System.Drawing.Size(325, 50);
            this.tphone.TabIndex = 1;
            // 
            // smSucTitLabel
            // 
            this.smSucTitLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.smSucTitLabel.Font = new System.Drawing.Font("宋体", 13F);
            this.smSucTitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.smSucTitLabel.Location = new System.Drawing.Point(65, 356);
            this.smSucTitLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.smSucTitLabel.Name = "smSucTitLabel";
            this.smSucTitLabel.Size = new System.Drawing.Size(252, 36);
            this.smSucTitLabel.TabIndex = 9;
            this.smSucTitLabel.Text = "扫描成功";
            this.smSucTitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.smSucTitLabel.Visible = false;
            // 
            // smSucSubLabel
            // 
            this.smSucSubLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.smSucSubLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.smSucSubLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.smSucSubLabel.Location = new System.Drawing.Point(65, 403);
            this.smSucSubLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.smSucSubLabel.Name = "smSucSubLabel";
            this.smSucSubLabel.Size = new System.Drawing.Size(252, 36);
            this.smSucSubLabel.TabIndex = 10;
            this.smSucSubLabel.Text = "请勿刷新页面按手机提示操作";
            this.smSucSubLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.smSucSubLabel.Visible = false;
            // 
            // frzTitleLabel
            // 
            this.frzTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.frzTitleLabel.Controls.Add(this.fanhuiLabel);
            this.frzTitleLabel.Font = new System.Drawing.Font("宋体", 14F);
            this.frzTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.frzTitleLabel.Location = new System.Drawing.Point(29, 31);
            this.frzTitleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.frzTitleLabel.Name = "frzTitleLabel";
            this.frzTitleLabel.Size = new System.Drawing.Size(336, 48);
            this.frzTitleLabel.TabIndex = 13;
            this.frzTitleLabel.Text = "登录";
            this.frzTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.frzTitleLabel.Visible = false;
            // 
            // fanhuiLabel
            // 
            this.fanhuiLabel.Image = global::EvdaVo.Properties.Resources.login_fanhui;
            this.fanhuiLabel.Location = new System.Drawing.Point(0, 0);
            this.fanhuiLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fanhuiLabel.Name = "fanhuiLabel";
            this.fanhuiLabel.Size = new System.Drawing.Size(34, 48);
            this.fanhuiLabel.TabIndex = 14;
            this.fanhuiLabel.Tag = "4";
            this.fanhuiLabel.Visible = false;
            this.fanhuiLabel.Click += new System.EventHandler(this.fanhuiLabel_Click);
            // 
            // wsxxButton
            // 
            this.wsxxButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(152)))), ((int)(((byte)(255)))));
            this.wsxxButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wsxxButton.Font = new System.Drawing.Font("宋体", 14F);
            this.wsxxButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.wsxxButton.Location = new System.Drawing.Point(30, 358);
            this.wsxxButton.Margin = new System.Windows.Forms.Padding(2);
            this.wsxxButton.Name = "wsxxButton";
            this.wsxxButton.Size = new System.Drawing.Size(322, 50);
            this.wsxxButton.TabIndex = 12;
            this.wsxxButton.Text = "去完善个人信息";
            this.wsxxButton.UseVisualStyleBackColor = false;
            this.wsxxButton.Visible = false;
            this.wsxxButton.Click += new System.EventHandler(this.wsxxButton_Click);
            // 
            // smImage
            // 
            this.smImage.Controls.Add(this.smErrorImage);
            this.smImage.Location = new System.Drawing.Point(67, 101);
            this.smImage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.smImage.Name = "smImage";
            this.smImage.Size = new System.Drawing.Size(250, 250);
            this.smImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.smImage.TabIndex = 8;
            this.smImage.TabStop = false;
            this.smImage.Visible = false;
            // 
            // smErrorImage
            // 
            this.smErrorImage.Image = global::EvdaVo.Properties.Resources.sm_login_error;
            this.smErrorImage.Location = new System.Drawing.Point(0, 0);
            this.smErrorImage.Name = "smErrorImage";
            this.smErrorImage.Size = new System.Drawing.Size(250, 250);
            this.smErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.smErrorImage.TabIndex = 8;
            this.smErrorImage.TabStop = false;
            this.smErrorImage.Click += new System.EventHandler(this.refreshQRCode);
            // 
            // frztsLabel
            // 
            this.frztsLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.frztsLabel.Font = new System.Drawing.Font("宋体", 14F);
            this.frztsLabel.ForeColor = System.Drawing.Color.Black;
            this.frztsLabel.Location = new System.Drawing.Point(9, 101);
            this.frztsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.frztsLabel.Name = "frztsLabel";
            this.frztsLabel.Size = new System.Drawing.Size(371, 255);
            this.frztsLabel.TabIndex = 11;
            this.frztsLabel.Text = "您还不是认证教师，\n\n请完善个人信息，认证通过后即可使用！";
            this.frztsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.frztsLabel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label1.Location = new System.Drawing.Point(295, 385);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 18);
            this.label1.TabIndex = 14;
            this.label1.Tag = "3";
            this.label1.Text = "| 注册";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // CLogPwView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.frzTitleLabel);
            this.Controls.Add(this.wsxxButton);
            this.Controls.Add(this.smSucSubLabel);
            this.Controls.Add(this.smSucTitLabel);
            this.Controls.Add(this.frztsLabel);
            this.Controls.Add(this.yzmBtn);
            this.Controls.Add(this.tphone);
            this.Controls.Add(this.tpw);
            this.Controls.Add(this.lMsgPw);
            this.Controls.Add(this.lMsgPhone);
            this.Controls.Add(this.lChgQR);
            this.Controls.Add(this.qrsmLabel);
            this.Controls.Add(this.smImage);
            this.Controls.Add(this.bSure);
            this.Controls.Add(this.lChgLogon);
            this.Controls.Add(this.lChgFgtPw);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lChgPhcode);
            this.Controls.Add(this.smdlLabel);
            this.Controls.Add(this.lpwlog);
            this.Name = "CLogPwView";
            this.Size = new System.Drawing.Size(382, 536);
            this.frzTitleLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smErrorImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvdaVo.Cotrols.LogCtrls.CWGTextbox tpw;
        private EvdaVo.Cotrols.LogCtrls.CWGTextbox tphone;
        private System.Windows.Forms.Label lChgFgtPw;
        private System.Windows.Forms.Label lChgLogon;
        private System.Windows.Forms.Button yzmBtn;
        private System.Windows.Forms.Button bSure;
        private System.Windows.Forms.Label lChgQR;
        private System.Windows.Forms.Label qrsmLabel;
        private System.Windows.Forms.Label lMsgPhone;
        private System.Windows.Forms.Label lMsgPw;
        protected System.Windows.Forms.Label lpwlog;
        protected System.Windows.Forms.Label lChgPhcode;
        protected System.Windows.Forms.Label smdlLabel;
        private System.Windows.Forms.Label smSucTitLabel;
        private System.Windows.Forms.Label smSucSubLabel;
        private System.Windows.Forms.Label frzTitleLabel;
        private System.Windows.Forms.Label fanhuiLabel;
        private System.Windows.Forms.Button wsxxButton;
        private System.Windows.Forms.PictureBox smImage;
        private System.Windows.Forms.PictureBox smErrorImage;
        private System.Windows.Forms.Label frztsLabel;
        private System.Windows.Forms.Label label1;
    }
}
