using EvdaVo.CoreHelper;
using SytaRo;


namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder
{
    partial class UcRecordHead
    {
        #region 窗体布局事件内容
        /// <summary>
        /// 必需要的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel TlpRecordHead;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.PictureBox pLog;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Button BtnMicrophone;
        private System.Windows.Forms.ToolTip ToolsTip;
        public System.Windows.Forms.Button BtnSmartPen;
        private System.Windows.Forms.Label lblMeeting;
        public System.Windows.Forms.Button BtnVideo;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CCommbinSel CmbLanguage;
        private System.Windows.Forms.Panel PanRecord;
        private System.Windows.Forms.PictureBox BtnRecording;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.Label lblLine5;
        private System.Windows.Forms.PictureBox BtnStopRecording;
        private System.Windows.Forms.Label lTime;
        private System.Windows.Forms.Label EleBtnOpenPalettle;
        private System.Windows.Forms.Label EleBtnQuitRecord;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcRecordHead));
            this.TlpRecordHead = new System.Windows.Forms.TableLayoutPanel();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.PanRecord = new System.Windows.Forms.Panel();
            this.lTime = new System.Windows.Forms.Label();
            this.BtnStopRecording = new System.Windows.Forms.PictureBox();
            this.BtnRecording = new System.Windows.Forms.PictureBox();
            this.lblMeeting = new System.Windows.Forms.Label();
            this.CmbLanguage = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CCommbinSel();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.BtnMicrophone = new System.Windows.Forms.Button();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblLine5 = new System.Windows.Forms.Label();
            this.BtnVideo = new System.Windows.Forms.Button();
            this.BtnSmartPen = new System.Windows.Forms.Button();
            this.EleBtnOpenPalettle = new System.Windows.Forms.Label();
            this.EleBtnQuitRecord = new System.Windows.Forms.Label();
            this.ToolsTip = new System.Windows.Forms.ToolTip(this.components);
            this.pLog = new System.Windows.Forms.PictureBox();
            this.TlpRecordHead.SuspendLayout();
            this.PanRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnStopRecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnRecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLog)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpRecordHead
            // 
            this.TlpRecordHead.BackColor = System.Drawing.Color.Transparent;
            this.TlpRecordHead.ColumnCount = 21;
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpRecordHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.TlpRecordHead.Controls.Add(this.lblLine4, 19, 0);
            this.TlpRecordHead.Controls.Add(this.lblSubtitle, 1, 0);
            this.TlpRecordHead.Controls.Add(this.lblLanguage, 4, 0);
            this.TlpRecordHead.Controls.Add(this.PanRecord, 10, 0);
            this.TlpRecordHead.Controls.Add(this.lblMeeting, 7, 0);
            this.TlpRecordHead.Controls.Add(this.CmbLanguage, 5, 0);
            this.TlpRecordHead.Controls.Add(this.lblLine2, 14, 0);
            this.TlpRecordHead.Controls.Add(this.lblLine1, 9, 0);
            this.TlpRecordHead.Controls.Add(this.BtnMicrophone, 17, 0);
            this.TlpRecordHead.Controls.Add(this.lblLine3, 16, 0);
            this.TlpRecordHead.Controls.Add(this.lblLine5, 12, 0);
            this.TlpRecordHead.Controls.Add(this.BtnVideo, 15, 0);
            this.TlpRecordHead.Controls.Add(this.BtnSmartPen, 18, 0);
            this.TlpRecordHead.Controls.Add(this.EleBtnOpenPalettle, 13, 0);
            this.TlpRecordHead.Controls.Add(this.EleBtnQuitRecord, 20, 0);
            this.TlpRecordHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpRecordHead.Location = new System.Drawing.Point(0, 0);
            this.TlpRecordHead.Margin = new System.Windows.Forms.Padding(0);
            this.TlpRecordHead.Name = "TlpRecordHead";
            this.TlpRecordHead.RowCount = 1;
            this.TlpRecordHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpRecordHead.Size = new System.Drawing.Size(1210, 40);
            this.TlpRecordHead.TabIndex = 1;
            // 
            // lblLine4
            // 
            this.lblLine4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLine4.Image = global::EvdaVo.Properties.Resources.LblLineTint;
            this.lblLine4.Location = new System.Drawing.Point(1044, 7);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(2, 26);
            this.lblLine4.TabIndex = 0;
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubtitle.AutoSize = true;
            this.lblSubtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSubtitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblSubtitle.ForeColor = System.Drawing.Color.Black;
            this.lblSubtitle.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblSubtitle.Location = new System.Drawing.Point(12, 11);
            this.lblSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(76, 17);
            this.lblSubtitle.TabIndex = 0;
            this.lblSubtitle.Tag = "1";
            this.lblSubtitle.Text = "实时字幕";
            this.lblSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLanguage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblLanguage.ForeColor = System.Drawing.Color.Black;
            this.lblLanguage.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblLanguage.Location = new System.Drawing.Point(142, 11);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(76, 17);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Tag = "1";
            this.lblLanguage.Text = "授课语言";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanRecord
            // 
            this.PanRecord.Controls.Add(this.lTime);
            this.PanRecord.Controls.Add(this.BtnStopRecording);
            this.PanRecord.Controls.Add(this.BtnRecording);
            this.PanRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanRecord.Location = new System.Drawing.Point(510, 0);
            this.PanRecord.Margin = new System.Windows.Forms.Padding(0);
            this.PanRecord.Name = "PanRecord";
            this.PanRecord.Size = new System.Drawing.Size(220, 40);
            this.PanRecord.TabIndex = 0;
            // 
            // lTime
            // 
            this.lTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lTime.Location = new System.Drawing.Point(204, 0);
            this.lTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lTime.Name = "lTime";
            this.lTime.Size = new System.Drawing.Size(91, 40);
            this.lTime.TabIndex = 2;
            this.lTime.Text = "00:00:00";
            this.lTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnStopRecording
            // 
            this.BtnStopRecording.BackColor = System.Drawing.Color.Transparent;
            this.BtnStopRecording.BackgroundImage = global::EvdaVo.Properties.Resources.M_end;
            this.BtnStopRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnStopRecording.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnStopRecording.ForeColor = System.Drawing.Color.Black;
            this.BtnStopRecording.Location = new System.Drawing.Point(154, 0);
            this.BtnStopRecording.Margin = new System.Windows.Forms.Padding(0);
            this.BtnStopRecording.Name = "BtnStopRecording";
            this.BtnStopRecording.Size = new System.Drawing.Size(50, 40);
            this.BtnStopRecording.TabIndex = 1;
            this.BtnStopRecording.TabStop = false;
            this.BtnStopRecording.Text = "结束";
            this.BtnStopRecording.Click += new System.EventHandler(this.BtnStopRecording_Click);
            // 
            // BtnRecording
            // 
            this.BtnRecording.BackColor = System.Drawing.Color.Transparent;
            this.BtnRecording.BackgroundImage = global::EvdaVo.Properties.Resources.M_stt;
            this.BtnRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRecording.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnRecording.ForeColor = System.Drawing.Color.Black;
            this.BtnRecording.Location = new System.Drawing.Point(0, 0);
            this.BtnRecording.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRecording.Name = "BtnRecording";
            this.BtnRecording.Size = new System.Drawing.Size(154, 40);
            this.BtnRecording.TabIndex = 0;
            this.BtnRecording.TabStop = false;
            this.BtnRecording.Text = "开始录制";
            this.BtnRecording.Click += new System.EventHandler(this.BtnRecording_Click);
            // 
            // lblMeeting
            // 
            this.lblMeeting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeeting.AutoSize = true;
            this.lblMeeting.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMeeting.ForeColor = System.Drawing.Color.Black;
            this.lblMeeting.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblMeeting.Location = new System.Drawing.Point(382, 11);
            this.lblMeeting.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMeeting.Name = "lblMeeting";
            this.lblMeeting.Size = new System.Drawing.Size(76, 17);
            this.lblMeeting.TabIndex = 0;
            this.lblMeeting.Tag = "1";
            this.lblMeeting.Text = "会议模式";
            this.lblMeeting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmbLanguage
            // 
            this.CmbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbLanguage.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.CmbLanguage.CmbBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.CmbLanguage.CmbForeground = System.Drawing.Color.FromArgb(51, 51, 51);
            this.CmbLanguage.CmbUnSelColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.CmbLanguage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.CmbLanguage.IsSel = false;
            this.CmbLanguage.ItemHeight = 20;
            this.CmbLanguage.ItemWidth = 144;
            this.CmbLanguage.Location = new System.Drawing.Point(223, 7);
            this.CmbLanguage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CmbLanguage.Name = "CmbLanguage";
            this.CmbLanguage.SimpleText = "Ch";
            this.CmbLanguage.Size = new System.Drawing.Size(144, 26);
            this.CmbLanguage.TabIndex = 0;
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLine2.Image = global::EvdaVo.Properties.Resources.LblLineTint;
            this.lblLine2.Location = new System.Drawing.Point(904, 7);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(2, 26);
            this.lblLine2.TabIndex = 0;
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLine1.Image = global::EvdaVo.Properties.Resources.LblLineTint;
            this.lblLine1.Location = new System.Drawing.Point(504, 7);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(2, 26);
            this.lblLine1.TabIndex = 0;
            // 
            // BtnMicrophone
            // 
            this.BtnMicrophone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnMicrophone.BackgroundImage = global::EvdaVo.Properties.Resources.Machine_MenuMicrophoneOff;
            this.BtnMicrophone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnMicrophone.FlatAppearance.BorderSize = 0;
            this.BtnMicrophone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMicrophone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.BtnMicrophone.ForeColor = System.Drawing.Color.White;
            this.BtnMicrophone.Location = new System.Drawing.Point(967, 7);
            this.BtnMicrophone.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMicrophone.Name = "BtnMicrophone";
            this.BtnMicrophone.Size = new System.Drawing.Size(26, 26);
            this.BtnMicrophone.TabIndex = 0;
            this.ToolsTip.SetToolTip(this.BtnMicrophone, "麦克风");
            this.BtnMicrophone.Click += new System.EventHandler(this.BtnMicrophone_Click);
            // 
            // lblLine3
            // 
            this.lblLine3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLine3.Image = global::EvdaVo.Properties.Resources.LblLineTint;
            this.lblLine3.Location = new System.Drawing.Point(954, 7);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(2, 26);
            this.lblLine3.TabIndex = 12;
            // 
            // lblLine5
            // 
            this.lblLine5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLine5.Image = global::EvdaVo.Properties.Resources.LblLineTint;
            this.lblLine5.Location = new System.Drawing.Point(734, 7);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(2, 26);
            this.lblLine5.TabIndex = 13;
            // 
            // BtnVideo
            // 
            this.BtnVideo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnVideo.BackgroundImage = global::EvdaVo.Properties.Resources.Machine_MenuVideoOff;
            this.BtnVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnVideo.FlatAppearance.BorderSize = 0;
            this.BtnVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnVideo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.BtnVideo.ForeColor = System.Drawing.Color.White;
            this.BtnVideo.Location = new System.Drawing.Point(917, 7);
            this.BtnVideo.Margin = new System.Windows.Forms.Padding(2);
            this.BtnVideo.Name = "BtnVideo";
            this.BtnVideo.Size = new System.Drawing.Size(26, 26);
            this.BtnVideo.TabIndex = 0;
            this.BtnVideo.Tag = "OFF";
            this.ToolsTip.SetToolTip(this.BtnVideo, "摄像头");
            this.BtnVideo.Click += new System.EventHandler(this.BtnVideo_Click);
            // 
            // BtnSmartPen
            // 
            this.BtnSmartPen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnSmartPen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSmartPen.BackgroundImage")));
            this.BtnSmartPen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSmartPen.Enabled = false;
            this.BtnSmartPen.FlatAppearance.BorderSize = 0;
            this.BtnSmartPen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSmartPen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.BtnSmartPen.ForeColor = System.Drawing.Color.White;
            this.BtnSmartPen.Location = new System.Drawing.Point(1007, 7);
            this.BtnSmartPen.Margin = new System.Windows.Forms.Padding(2);
            this.BtnSmartPen.Name = "BtnSmartPen";
            this.BtnSmartPen.Size = new System.Drawing.Size(26, 26);
            this.BtnSmartPen.TabIndex = 0;
            this.BtnSmartPen.Tag = "OFF";
            this.ToolsTip.SetToolTip(this.BtnSmartPen, "智能笔");
            this.BtnSmartPen.Click += new System.EventHandler(this.BtnSmartPen_Click);
            // 
            // EleBtnOpenPalettle
            // 
            this.EleBtnOpenPalettle.AutoSize = true;
            this.EleBtnOpenPalettle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EleBtnOpenPalettle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EleBtnOpenPalettle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.EleBtnOpenPalettle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.EleBtnOpenPalettle.Image = global::EvdaVo.Properties.Resources.M_draw;
            this.EleBtnOpenPalettle.Location = new System.Drawing.Point(743, 0);
            this.EleBtnOpenPalettle.Name = "EleBtnOpenPalettle";
            this.EleBtnOpenPalettle.Size = new System.Drawing.Size(154, 40);
            this.EleBtnOpenPalettle.TabIndex = 14;
            this.EleBtnOpenPalettle.Text = "开启画板";
            this.EleBtnOpenPalettle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EleBtnOpenPalettle.Click += new System.EventHandler(this.SwitchFrmDrawingPalette);
            this.EleBtnOpenPalettle.MouseEnter += new System.EventHandler(this.EleBtnOpenPalettle_MouseEnter);
            this.EleBtnOpenPalettle.MouseLeave += new System.EventHandler(this.EleBtnOpenPalettle_MouseLeave);
            // 
            // EleBtnQuitRecord
            // 
            this.EleBtnQuitRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EleBtnQuitRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EleBtnQuitRecord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.EleBtnQuitRecord.ForeColor = System.Drawing.Color.White;
            this.EleBtnQuitRecord.Image = global::EvdaVo.Properties.Resources.M_out;
            this.EleBtnQuitRecord.Location = new System.Drawing.Point(1053, 0);
            this.EleBtnQuitRecord.Name = "EleBtnQuitRecord";
            this.EleBtnQuitRecord.Size = new System.Drawing.Size(154, 40);
            this.EleBtnQuitRecord.TabIndex = 15;
            this.EleBtnQuitRecord.Text = "退出录制";
            this.EleBtnQuitRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EleBtnQuitRecord.Click += new System.EventHandler(this.BtnQuitRecord);
            this.EleBtnQuitRecord.MouseEnter += new System.EventHandler(this.RecordHeadActivate);
            // 
            // pLog
            // 
            this.pLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pLog.Location = new System.Drawing.Point(43, 10);
            this.pLog.Name = "pLog";
            this.pLog.Size = new System.Drawing.Size(44, 50);
            this.pLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pLog.TabIndex = 8;
            this.pLog.TabStop = false;
            // 
            // UcRecordHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.TlpRecordHead);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcRecordHead";
            this.Size = new System.Drawing.Size(1210, 40);
            this.Load += new System.EventHandler(this.UcRecordHeadLoad);
            this.TlpRecordHead.ResumeLayout(false);
            this.TlpRecordHead.PerformLayout();
            this.PanRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnStopRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLog)).EndInit();
            this.ResumeLayout(false);
        }

        internal static EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CDoubleSel CdsSubtitle = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CDoubleSel();
        internal static EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CDoubleSelM CdsTranslate = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CDoubleSelM();

        #region 窗体相应向View页面界面发送消息
        internal enum CmdCode
        {
            SwitchFrmDrawingPalette,
            VisibleFrmDrawingPalette,
            HiddenFrmDrawingPalette
        }
        #endregion
    }
}
