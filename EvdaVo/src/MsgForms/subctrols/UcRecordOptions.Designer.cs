namespace EvdaVo.MsgForms.subctrols
{
    partial class UcRecordOptions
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcRecordOptions));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tWorkPath = new System.Windows.Forms.Label();
            this.lstDotkeys = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelet = new System.Windows.Forms.Button();
            this.panContent = new System.Windows.Forms.Panel();
            this.clan = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CCommbinSel();
            this.lblTeachLanguage = new System.Windows.Forms.Label();
            this.cfTime = new CFormat();
            this.lblMicroLessonPath = new System.Windows.Forms.Label();
            this.lblAutoDot = new System.Windows.Forms.Label();
            this.lblSetTime = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSetDate = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblMicroLessonName = new System.Windows.Forms.Label();
            this.txtMicorLessonName = new System.Windows.Forms.TextBox();
            this.btnAddTime = new System.Windows.Forms.Button();
            this.btnAddDate = new System.Windows.Forms.Button();
            this.picHelper = new System.Windows.Forms.PictureBox();
            this.chkDot = new EvdaVo.Cotrols.LoginCtrls.CCheckBox();
            this.lblTag = new System.Windows.Forms.Label();
            this.panContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelper)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnSave.Location = new System.Drawing.Point(634, 425);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.bSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.DarkGray;
            this.btnCancel.Location = new System.Drawing.Point(698, 425);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBrowse.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnBrowse.Location = new System.Drawing.Point(587, 53);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(54, 30);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.bbrow_Click);
            // 
            // tWorkPath
            // 
            this.tWorkPath.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tWorkPath.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tWorkPath.Location = new System.Drawing.Point(168, 60);
            this.tWorkPath.Margin = new System.Windows.Forms.Padding(2);
            this.tWorkPath.Name = "tWorkPath";
            this.tWorkPath.Size = new System.Drawing.Size(404, 17);
            this.tWorkPath.TabIndex = 5;
            // 
            // lstDotkeys
            // 
            this.lstDotkeys.BackColor = System.Drawing.Color.White;
            this.lstDotkeys.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lstDotkeys.FormattingEnabled = true;
            this.lstDotkeys.ItemHeight = 20;
            this.lstDotkeys.Location = new System.Drawing.Point(169, 276);
            this.lstDotkeys.Margin = new System.Windows.Forms.Padding(2);
            this.lstDotkeys.Name = "lstDotkeys";
            this.lstDotkeys.Size = new System.Drawing.Size(404, 124);
            this.lstDotkeys.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnAdd.Location = new System.Drawing.Point(588, 276);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 28);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnModify.Location = new System.Drawing.Point(588, 318);
            this.btnModify.Margin = new System.Windows.Forms.Padding(2);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(54, 28);
            this.btnModify.TabIndex = 7;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.bModify_Click);
            // 
            // btnDelet
            // 
            this.btnDelet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelet.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnDelet.Location = new System.Drawing.Point(588, 360);
            this.btnDelet.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelet.Name = "btnDelet";
            this.btnDelet.Size = new System.Drawing.Size(54, 28);
            this.btnDelet.TabIndex = 7;
            this.btnDelet.Text = "删除";
            this.btnDelet.UseVisualStyleBackColor = true;
            this.btnDelet.Click += new System.EventHandler(this.bDel_Click);
            // 
            // panContent
            // 
            this.panContent.AutoScroll = true;
            this.panContent.Controls.Add(this.lstDotkeys);
            this.panContent.Controls.Add(this.clan);
            this.panContent.Controls.Add(this.lblTeachLanguage);
            this.panContent.Controls.Add(this.btnBrowse);
            this.panContent.Controls.Add(this.cfTime);
            this.panContent.Controls.Add(this.lblMicroLessonPath);
            this.panContent.Controls.Add(this.lblAutoDot);
            this.panContent.Controls.Add(this.lblSetTime);
            this.panContent.Controls.Add(this.lblTime);
            this.panContent.Controls.Add(this.lblSetDate);
            this.panContent.Controls.Add(this.lblDate);
            this.panContent.Controls.Add(this.lblExample);
            this.panContent.Controls.Add(this.lblMicroLessonName);
            this.panContent.Controls.Add(this.txtMicorLessonName);
            this.panContent.Controls.Add(this.btnAddTime);
            this.panContent.Controls.Add(this.btnAddDate);
            this.panContent.Controls.Add(this.picHelper);
            this.panContent.Controls.Add(this.btnDelet);
            this.panContent.Controls.Add(this.btnModify);
            this.panContent.Controls.Add(this.btnAdd);
            this.panContent.Controls.Add(this.tWorkPath);
            this.panContent.Controls.Add(this.chkDot);
            this.panContent.Controls.Add(this.lblTag);
            this.panContent.Location = new System.Drawing.Point(0, 0);
            this.panContent.Name = "panContent";
            this.panContent.Size = new System.Drawing.Size(760, 420);
            this.panContent.TabIndex = 9;
            // 
            // clan
            // 
            this.clan.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.clan.CmbBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.clan.CmbForeground = System.Drawing.Color.FromArgb(51, 51, 51);
            this.clan.CmbUnSelColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.clan.IsSel = false;
            this.clan.ItemHeight = 20;
            this.clan.ItemWidth = 150;
            this.clan.Location = new System.Drawing.Point(169, 12);
            this.clan.Name = "clan";
            this.clan.SimpleText = "Ch";
            this.clan.Size = new System.Drawing.Size(161, 22);
            this.clan.TabIndex = 51;
            // 
            // lblTeachLanguage
            // 
            this.lblTeachLanguage.AutoSize = true;
            this.lblTeachLanguage.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblTeachLanguage.Location = new System.Drawing.Point(52, 14);
            this.lblTeachLanguage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTeachLanguage.Name = "lblTeachLanguage";
            this.lblTeachLanguage.Size = new System.Drawing.Size(114, 20);
            this.lblTeachLanguage.TabIndex = 48;
            this.lblTeachLanguage.Text = "默认授课语言：";
            // 
            // cfTime
            // 
            this.cfTime.BackColor = System.Drawing.SystemColors.Control;
            this.cfTime.Location = new System.Drawing.Point(487, 137);
            this.cfTime.Name = "cfTime";
            this.cfTime.Size = new System.Drawing.Size(110, 95);
            this.cfTime.TabIndex = 46;
            // 
            // lblMicroLessonPath
            // 
            this.lblMicroLessonPath.AutoSize = true;
            this.lblMicroLessonPath.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblMicroLessonPath.Location = new System.Drawing.Point(52, 58);
            this.lblMicroLessonPath.Name = "lblMicroLessonPath";
            this.lblMicroLessonPath.Size = new System.Drawing.Size(114, 20);
            this.lblMicroLessonPath.TabIndex = 45;
            this.lblMicroLessonPath.Text = "微课存放路径：";
            // 
            // lblAutoDot
            // 
            this.lblAutoDot.AutoSize = true;
            this.lblAutoDot.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblAutoDot.Location = new System.Drawing.Point(55, 253);
            this.lblAutoDot.Name = "lblAutoDot";
            this.lblAutoDot.Size = new System.Drawing.Size(114, 20);
            this.lblAutoDot.TabIndex = 44;
            this.lblAutoDot.Text = "自动打点设置：";
            // 
            // lblSetTime
            // 
            this.lblSetTime.AutoSize = true;
            this.lblSetTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSetTime.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.lblSetTime.Location = new System.Drawing.Point(403, 211);
            this.lblSetTime.Name = "lblSetTime";
            this.lblSetTime.Size = new System.Drawing.Size(80, 17);
            this.lblSetTime.TabIndex = 43;
            this.lblSetTime.Text = "设置时间格式";
            this.lblSetTime.Click += new System.EventHandler(this.lSetHour_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTime.ForeColor = System.Drawing.Color.Gray;
            this.lblTime.Location = new System.Drawing.Point(286, 209);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(44, 20);
            this.lblTime.TabIndex = 42;
            this.lblTime.Text = "12:00";
            // 
            // lblSetDate
            // 
            this.lblSetDate.AutoSize = true;
            this.lblSetDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSetDate.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.lblSetDate.Location = new System.Drawing.Point(403, 173);
            this.lblSetDate.Name = "lblSetDate";
            this.lblSetDate.Size = new System.Drawing.Size(80, 17);
            this.lblSetDate.TabIndex = 41;
            this.lblSetDate.Text = "设置日期格式";
            this.lblSetDate.Click += new System.EventHandler(this.lsetTime_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.lblDate.ForeColor = System.Drawing.Color.Gray;
            this.lblDate.Location = new System.Drawing.Point(286, 172);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(96, 19);
            this.lblDate.TabIndex = 40;
            this.lblDate.Text = "2019年9月1日";
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblExample.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblExample.Location = new System.Drawing.Point(169, 127);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(242, 17);
            this.lblExample.TabIndex = 0;
            this.lblExample.Text = "示例：七年级数学知识点解析2019年9月1日";
            // 
            // lblMicroLessonName
            // 
            this.lblMicroLessonName.AutoSize = true;
            this.lblMicroLessonName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblMicroLessonName.Location = new System.Drawing.Point(52, 102);
            this.lblMicroLessonName.Name = "lblMicroLessonName";
            this.lblMicroLessonName.Size = new System.Drawing.Size(114, 20);
            this.lblMicroLessonName.TabIndex = 39;
            this.lblMicroLessonName.Text = "微课名称设置：";
            // 
            // txtMicorLessonName
            // 
            this.txtMicorLessonName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMicorLessonName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtMicorLessonName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtMicorLessonName.Location = new System.Drawing.Point(169, 102);
            this.txtMicorLessonName.Name = "txtMicorLessonName";
            this.txtMicorLessonName.Size = new System.Drawing.Size(404, 20);
            this.txtMicorLessonName.TabIndex = 38;
            // 
            // btnAddTime
            // 
            this.btnAddTime.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTime.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnAddTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnAddTime.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAddTime.Image = global::EvdaVo.Properties.Resources.Msg_T;
            this.btnAddTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddTime.Location = new System.Drawing.Point(169, 202);
            this.btnAddTime.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddTime.Name = "btnAddTime";
            this.btnAddTime.Size = new System.Drawing.Size(96, 30);
            this.btnAddTime.TabIndex = 35;
            this.btnAddTime.Text = "【时间】";
            this.btnAddTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddTime.UseVisualStyleBackColor = false;
            this.btnAddTime.Click += new System.EventHandler(this.bAddHour_Click);
            // 
            // btnAddDate
            // 
            this.btnAddDate.BackColor = System.Drawing.Color.Transparent;
            this.btnAddDate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(100, 146, 255);
            this.btnAddDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnAddDate.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAddDate.Image = global::EvdaVo.Properties.Resources.Msg_T;
            this.btnAddDate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDate.Location = new System.Drawing.Point(169, 166);
            this.btnAddDate.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddDate.Name = "btnAddDate";
            this.btnAddDate.Size = new System.Drawing.Size(96, 30);
            this.btnAddDate.TabIndex = 34;
            this.btnAddDate.Text = "【日期】";
            this.btnAddDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDate.UseVisualStyleBackColor = false;
            this.btnAddDate.Click += new System.EventHandler(this.bAddTime_Click);
            // 
            // picHelper
            // 
            this.picHelper.BackgroundImage = global::EvdaVo.Properties.Resources.jieshi;
            this.picHelper.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picHelper.Location = new System.Drawing.Point(587, 100);
            this.picHelper.Margin = new System.Windows.Forms.Padding(2);
            this.picHelper.Name = "picHelper";
            this.picHelper.Size = new System.Drawing.Size(22, 24);
            this.picHelper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHelper.TabIndex = 33;
            this.picHelper.TabStop = false;
            this.picHelper.Tag = "10";
            this.picHelper.Click += new System.EventHandler(this.pictureBoxHelpMsg_Click);
            // 
            // chkDot
            // 
            this.chkDot.AutoSize = true;
            this.chkDot.BackColor = System.Drawing.Color.Transparent;
            this.chkDot.Checked = false;
            this.chkDot.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.chkDot.ForeColor = System.Drawing.Color.Black;
            this.chkDot.Image = ((System.Drawing.Image)(resources.GetObject("chkDot.Image")));
            this.chkDot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkDot.Location = new System.Drawing.Point(169, 253);
            this.chkDot.Margin = new System.Windows.Forms.Padding(2);
            this.chkDot.Name = "chkDot";
            this.chkDot.Size = new System.Drawing.Size(325, 20);
            this.chkDot.TabIndex = 0;
            this.chkDot.Text = "    录制时开启实时字幕，出现下列语句自动打点";
            this.chkDot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTag.ForeColor = System.Drawing.Color.Red;
            this.lblTag.Location = new System.Drawing.Point(169, 149);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(358, 17);
            this.lblTag.TabIndex = 47;
            this.lblTag.Text = "提示：设置的名称长度限制与微课名称长度一致，不超过30个汉字";
            // 
            // UcRecordOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panContent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcRecordOptions";
            this.Size = new System.Drawing.Size(760, 463);
            this.panContent.ResumeLayout(false);
            this.panContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelper)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private EvdaVo.Cotrols.LoginCtrls.CCheckBox chkDot;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label tWorkPath;
        private System.Windows.Forms.ListBox lstDotkeys;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelet;
        private System.Windows.Forms.Panel panContent;
        private System.Windows.Forms.PictureBox picHelper;
        private System.Windows.Forms.Button btnAddDate;
        private System.Windows.Forms.Button btnAddTime;
        private System.Windows.Forms.TextBox txtMicorLessonName;
        private System.Windows.Forms.Label lblMicroLessonName;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblSetDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblSetTime;
        private System.Windows.Forms.Label lblAutoDot;
        private System.Windows.Forms.Label lblMicroLessonPath;
        private CFormat cfTime;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Label lblTeachLanguage;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CCommbinSel clan;
    }
}
