namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    partial class UcDalbedexItem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDalbedexItem));
            this.TlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.TlpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.TlpTag = new System.Windows.Forms.TableLayoutPanel();
            this.LblTagContent = new System.Windows.Forms.Label();
            this.lblTag = new System.Windows.Forms.Label();
            this.TlpKnowledge = new System.Windows.Forms.TableLayoutPanel();
            this.lblKeyPoint = new System.Windows.Forms.Label();
            this.LblKnowledgeContent = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.TlpNote = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lpl = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.lgk = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.lgz = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.UcItemStatus = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.UcLukeStatus();
            this.LblTime = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.TlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.FlpOperation = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShare = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnEditSubtitile = new System.Windows.Forms.Button();
            this.btnEditInfo = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.PicCaption = new System.Windows.Forms.PictureBox();
            this.UcPreview = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.UcResourcePreview();
            this.TipCaption = new System.Windows.Forms.ToolTip(this.components);
            this.TlpContent.SuspendLayout();
            this.TlpInfo.SuspendLayout();
            this.TlpTag.SuspendLayout();
            this.TlpKnowledge.SuspendLayout();
            this.TlpNote.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.TlpTitle.SuspendLayout();
            this.FlpOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCaption)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpContent
            // 
            this.TlpContent.BackColor = System.Drawing.Color.Transparent;
            this.TlpContent.ColumnCount = 4;
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 222F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpContent.Controls.Add(this.TlpInfo, 2, 1);
            this.TlpContent.Controls.Add(this.UcPreview, 1, 1);
            this.TlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpContent.Location = new System.Drawing.Point(0, 0);
            this.TlpContent.Margin = new System.Windows.Forms.Padding(2);
            this.TlpContent.Name = "TlpContent";
            this.TlpContent.RowCount = 3;
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.Size = new System.Drawing.Size(1134, 170);
            this.TlpContent.TabIndex = 1;
            // 
            // TlpInfo
            // 
            this.TlpInfo.BackColor = System.Drawing.Color.Transparent;
            this.TlpInfo.ColumnCount = 1;
            this.TlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpInfo.Controls.Add(this.TlpTag, 0, 3);
            this.TlpInfo.Controls.Add(this.TlpKnowledge, 0, 2);
            this.TlpInfo.Controls.Add(this.lblContent, 0, 1);
            this.TlpInfo.Controls.Add(this.TlpNote, 0, 4);
            this.TlpInfo.Controls.Add(this.TlpTitle, 0, 0);
            this.TlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpInfo.Location = new System.Drawing.Point(230, 8);
            this.TlpInfo.Margin = new System.Windows.Forms.Padding(0);
            this.TlpInfo.Name = "TlpInfo";
            this.TlpInfo.RowCount = 5;
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.5F));
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.5F));
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpInfo.Size = new System.Drawing.Size(896, 154);
            this.TlpInfo.TabIndex = 5;
            // 
            // TlpTag
            // 
            this.TlpTag.ColumnCount = 2;
            this.TlpTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpTag.Controls.Add(this.LblTagContent, 0, 0);
            this.TlpTag.Controls.Add(this.lblTag, 0, 0);
            this.TlpTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpTag.Location = new System.Drawing.Point(0, 100);
            this.TlpTag.Margin = new System.Windows.Forms.Padding(0);
            this.TlpTag.Name = "TlpTag";
            this.TlpTag.RowCount = 1;
            this.TlpTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpTag.Size = new System.Drawing.Size(896, 30);
            this.TlpTag.TabIndex = 2;
            // 
            // LblTagContent
            // 
            this.LblTagContent.AutoSize = true;
            this.LblTagContent.BackColor = System.Drawing.Color.Transparent;
            this.LblTagContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblTagContent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblTagContent.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblTagContent.Location = new System.Drawing.Point(63, 0);
            this.LblTagContent.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.LblTagContent.Name = "LblTagContent";
            this.LblTagContent.Size = new System.Drawing.Size(56, 30);
            this.LblTagContent.TabIndex = 1;
            this.LblTagContent.Text = "标签内容";
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.BackColor = System.Drawing.Color.Transparent;
            this.lblTag.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTag.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblTag.Location = new System.Drawing.Point(2, 0);
            this.lblTag.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(59, 30);
            this.lblTag.TabIndex = 0;
            this.lblTag.Text = "Hashtag:";
            // 
            // TlpKnowledge
            // 
            this.TlpKnowledge.ColumnCount = 2;
            this.TlpKnowledge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpKnowledge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpKnowledge.Controls.Add(this.lblKeyPoint, 0, 0);
            this.TlpKnowledge.Controls.Add(this.LblKnowledgeContent, 1, 0);
            this.TlpKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpKnowledge.Location = new System.Drawing.Point(0, 70);
            this.TlpKnowledge.Margin = new System.Windows.Forms.Padding(0);
            this.TlpKnowledge.Name = "TlpKnowledge";
            this.TlpKnowledge.RowCount = 1;
            this.TlpKnowledge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpKnowledge.Size = new System.Drawing.Size(896, 30);
            this.TlpKnowledge.TabIndex = 3;
            // 
            // lblKeyPoint
            // 
            this.lblKeyPoint.AutoSize = true;
            this.lblKeyPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyPoint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKeyPoint.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblKeyPoint.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblKeyPoint.Location = new System.Drawing.Point(2, 0);
            this.lblKeyPoint.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeyPoint.Name = "lblKeyPoint";
            this.lblKeyPoint.Size = new System.Drawing.Size(106, 30);
            this.lblKeyPoint.TabIndex = 0;
            this.lblKeyPoint.Text = "Knowledge Point";
            // 
            // LblKnowledgeContent
            // 
            this.LblKnowledgeContent.AutoSize = true;
            this.LblKnowledgeContent.BackColor = System.Drawing.Color.Transparent;
            this.LblKnowledgeContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblKnowledgeContent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblKnowledgeContent.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LblKnowledgeContent.Location = new System.Drawing.Point(110, 0);
            this.LblKnowledgeContent.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.LblKnowledgeContent.Name = "LblKnowledgeContent";
            this.LblKnowledgeContent.Size = new System.Drawing.Size(68, 30);
            this.LblKnowledgeContent.TabIndex = 0;
            this.LblKnowledgeContent.Text = "知识点内容";
            // 
            // lblContent
            // 
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblContent.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblContent.Location = new System.Drawing.Point(2, 30);
            this.lblContent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(892, 40);
            this.lblContent.TabIndex = 0;
            this.lblContent.Text = "内容简介";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TlpNote
            // 
            this.TlpNote.BackColor = System.Drawing.Color.Transparent;
            this.TlpNote.ColumnCount = 3;
            this.TlpNote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpNote.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.TlpNote.Controls.Add(this.UcItemStatus, 2, 0);
            this.TlpNote.Controls.Add(this.LblTime, 0, 0);
            this.TlpNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpNote.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.TlpNote.Location = new System.Drawing.Point(0, 130);
            this.TlpNote.Margin = new System.Windows.Forms.Padding(0);
            this.TlpNote.Name = "TlpNote";
            this.TlpNote.RowCount = 1;
            this.TlpNote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNote.Size = new System.Drawing.Size(896, 24);
            this.TlpNote.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.lpl);
            this.flowLayoutPanel1.Controls.Add(this.lgk);
            this.flowLayoutPanel1.Controls.Add(this.lgz);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(88, 7);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(102, 17);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // lpl
            // 
            this.lpl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lpl.AutoSize = true;
            this.lpl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lpl.ForeColor = System.Drawing.Color.Gray;
            this.lpl.Image = global::EvdaVo.Properties.Resources.My_i_pinglun;
            this.lpl.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lpl.Location = new System.Drawing.Point(61, 0);
            this.lpl.Margin = new System.Windows.Forms.Padding(0);
            this.lpl.Name = "lpl";
            this.lpl.Size = new System.Drawing.Size(41, 17);
            this.lpl.TabIndex = 4;
            this.lpl.Text = "   333";
            this.lpl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lgk
            // 
            this.lgk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lgk.AutoSize = true;
            this.lgk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lgk.ForeColor = System.Drawing.Color.Gray;
            this.lgk.Image = global::EvdaVo.Properties.Resources.My_i_Atten;
            this.lgk.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lgk.Location = new System.Drawing.Point(27, 0);
            this.lgk.Margin = new System.Windows.Forms.Padding(0);
            this.lgk.Name = "lgk";
            this.lgk.Size = new System.Drawing.Size(34, 17);
            this.lgk.TabIndex = 5;
            this.lgk.Text = "   22";
            this.lgk.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lgz
            // 
            this.lgz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lgz.AutoSize = true;
            this.lgz.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lgz.ForeColor = System.Drawing.Color.Gray;
            this.lgz.Image = global::EvdaVo.Properties.Resources.My_i_tubiao_;
            this.lgz.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lgz.Location = new System.Drawing.Point(0, 0);
            this.lgz.Margin = new System.Windows.Forms.Padding(0);
            this.lgz.Name = "lgz";
            this.lgz.Size = new System.Drawing.Size(27, 17);
            this.lgz.TabIndex = 6;
            this.lgz.Text = "   1";
            this.lgz.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // UcItemStatus
            // 
            this.UcItemStatus.AutoSize = true;
            this.UcItemStatus.BackColor = System.Drawing.Color.Transparent;
            this.UcItemStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UcItemStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UcItemStatus.Location = new System.Drawing.Point(190, 5);
            this.UcItemStatus.Margin = new System.Windows.Forms.Padding(0);
            this.UcItemStatus.Name = "UcItemStatus";
            this.UcItemStatus.Size = new System.Drawing.Size(706, 19);
            this.UcItemStatus.TabIndex = 8;
            // 
            // LblTime
            // 
            this.LblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblTime.AutoSize = true;
            this.LblTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblTime.ForeColor = System.Drawing.Color.Gray;
            this.LblTime.Image = global::EvdaVo.Properties.Resources.My_I_Time;
            this.LblTime.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LblTime.Location = new System.Drawing.Point(2, 7);
            this.LblTime.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.LblTime.Name = "LblTime";
            this.LblTime.Size = new System.Drawing.Size(86, 17);
            this.LblTime.TabIndex = 2;
            this.LblTime.Text = "   2020-05-13";
            this.LblTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TlpTitle
            // 
            this.TlpTitle.ColumnCount = 3;
            this.TlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpTitle.Controls.Add(this.FlpOperation, 0, 0);
            this.TlpTitle.Controls.Add(this.lblCaption, 0, 0);
            this.TlpTitle.Controls.Add(this.PicCaption, 0, 0);
            this.TlpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpTitle.Location = new System.Drawing.Point(0, 0);
            this.TlpTitle.Margin = new System.Windows.Forms.Padding(0);
            this.TlpTitle.Name = "TlpTitle";
            this.TlpTitle.RowCount = 1;
            this.TlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpTitle.Size = new System.Drawing.Size(896, 30);
            this.TlpTitle.TabIndex = 6;
            // 
            // FlpOperation
            // 
            this.FlpOperation.AutoSize = true;
            this.FlpOperation.Controls.Add(this.btnShare);
            this.FlpOperation.Controls.Add(this.btnDelete);
            this.FlpOperation.Controls.Add(this.btnSync);
            this.FlpOperation.Controls.Add(this.btnEditSubtitile);
            this.FlpOperation.Controls.Add(this.btnEditInfo);
            this.FlpOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlpOperation.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.FlpOperation.Location = new System.Drawing.Point(111, 0);
            this.FlpOperation.Margin = new System.Windows.Forms.Padding(0);
            this.FlpOperation.Name = "FlpOperation";
            this.FlpOperation.Size = new System.Drawing.Size(785, 26);
            this.FlpOperation.TabIndex = 6;
            // 
            // btnShare
            // 
            this.btnShare.AutoSize = true;
            this.btnShare.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnShare.BackColor = System.Drawing.Color.Transparent;
            this.btnShare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnShare.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShare.FlatAppearance.BorderSize = 0;
            this.btnShare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShare.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnShare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.btnShare.Image = global::EvdaVo.Properties.Resources.My_Share_New;
            this.btnShare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShare.Location = new System.Drawing.Point(723, 0);
            this.btnShare.Margin = new System.Windows.Forms.Padding(0);
            this.btnShare.Name = "btnShare";
            this.btnShare.Size = new System.Drawing.Size(62, 26);
            this.btnShare.TabIndex = 18;
            this.btnShare.Tag = "分享";
            this.btnShare.Text = "     Share";
            this.btnShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShare.UseVisualStyleBackColor = false;
            this.btnShare.Click += new System.EventHandler(this.BtnShare_Click);
            this.btnShare.MouseEnter += new System.EventHandler(this.BtnShare_MouseEnter);
            this.btnShare.MouseLeave += new System.EventHandler(this.BtnShare_MouseLeave);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.btnDelete.Image = global::EvdaVo.Properties.Resources.My_Del_New;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(654, 0);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(69, 26);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Tag = "删除";
            this.btnDelete.Text = "      Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.btnDelete.MouseEnter += new System.EventHandler(this.BtnDelete_MouseEnter);
            this.btnDelete.MouseLeave += new System.EventHandler(this.BtnDelete_MouseLeave);
            // 
            // btnSync
            // 
            this.btnSync.AutoSize = true;
            this.btnSync.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSync.FlatAppearance.BorderSize = 0;
            this.btnSync.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnSync.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.btnSync.Image = global::EvdaVo.Properties.Resources.My_Sync_New;
            this.btnSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSync.Location = new System.Drawing.Point(596, 0);
            this.btnSync.Margin = new System.Windows.Forms.Padding(0);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(58, 26);
            this.btnSync.TabIndex = 15;
            this.btnSync.Tag = "同步";
            this.btnSync.Text = "     Sync";
            this.btnSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSync.UseVisualStyleBackColor = false;
            this.btnSync.Click += new System.EventHandler(this.BtnSync_Click);
            this.btnSync.MouseEnter += new System.EventHandler(this.BtnSync_MouseEnter);
            this.btnSync.MouseLeave += new System.EventHandler(this.BtnSync_MouseLeave);
            // 
            // btnEditSubtitile
            // 
            this.btnEditSubtitile.AutoSize = true;
            this.btnEditSubtitile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEditSubtitile.BackColor = System.Drawing.Color.Transparent;
            this.btnEditSubtitile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditSubtitile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditSubtitile.FlatAppearance.BorderSize = 0;
            this.btnEditSubtitile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditSubtitile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditSubtitile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditSubtitile.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnEditSubtitile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.btnEditSubtitile.Image = global::EvdaVo.Properties.Resources.My_Edit_Subtitle;
            this.btnEditSubtitile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditSubtitile.Location = new System.Drawing.Point(516, 0);
            this.btnEditSubtitile.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditSubtitile.Name = "btnEditSubtitile";
            this.btnEditSubtitile.Size = new System.Drawing.Size(80, 26);
            this.btnEditSubtitile.TabIndex = 17;
            this.btnEditSubtitile.Tag = "编辑字幕";
            this.btnEditSubtitile.Text = "      编辑字幕";
            this.btnEditSubtitile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditSubtitile.UseVisualStyleBackColor = false;
            this.btnEditSubtitile.Click += new System.EventHandler(this.BtnEditSubtitile_Click);
            this.btnEditSubtitile.MouseEnter += new System.EventHandler(this.BtnEditSubtitile_MouseEnter);
            this.btnEditSubtitile.MouseLeave += new System.EventHandler(this.BtnEditSubtitile_MouseLeave);
            // 
            // btnEditInfo
            // 
            this.btnEditInfo.AutoSize = true;
            this.btnEditInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEditInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnEditInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditInfo.FlatAppearance.BorderSize = 0;
            this.btnEditInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditInfo.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnEditInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.btnEditInfo.Image = global::EvdaVo.Properties.Resources.My_Edit_Base;
            this.btnEditInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditInfo.Location = new System.Drawing.Point(436, 0);
            this.btnEditInfo.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditInfo.Name = "btnEditInfo";
            this.btnEditInfo.Size = new System.Drawing.Size(80, 26);
            this.btnEditInfo.TabIndex = 16;
            this.btnEditInfo.Tag = "基本信息";
            this.btnEditInfo.Text = "      基本信息";
            this.btnEditInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditInfo.UseVisualStyleBackColor = false;
            this.btnEditInfo.Click += new System.EventHandler(this.BtnEditInfo_Click);
            this.btnEditInfo.MouseEnter += new System.EventHandler(this.BtnEditInfo_MouseEnter);
            this.btnEditInfo.MouseLeave += new System.EventHandler(this.BtnEditInfo_MouseLeave);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCaption.ForeColor = System.Drawing.Color.Black;
            this.lblCaption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.Location = new System.Drawing.Point(37, 4);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(74, 21);
            this.lblCaption.TabIndex = 5;
            this.lblCaption.Text = "微课名称";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PicCaption
            // 
            this.PicCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PicCaption.BackColor = System.Drawing.Color.Transparent;
            this.PicCaption.BackgroundImage = global::EvdaVo.Properties.Resources.PicSourceRecord;
            this.PicCaption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicCaption.Location = new System.Drawing.Point(2, 0);
            this.PicCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PicCaption.Name = "PicCaption";
            this.PicCaption.Size = new System.Drawing.Size(31, 30);
            this.PicCaption.TabIndex = 4;
            this.PicCaption.TabStop = false;
            // 
            // UcPreview
            // 
            this.UcPreview.BackColor = System.Drawing.Color.Transparent;
            this.UcPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UcPreview.BackgroundImage")));
            this.UcPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UcPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcPreview.IsShow = false;
            this.UcPreview.Location = new System.Drawing.Point(10, 10);
            this.UcPreview.Margin = new System.Windows.Forms.Padding(2);
            this.UcPreview.Name = "UcPreview";
            this.UcPreview.Size = new System.Drawing.Size(218, 150);
            this.UcPreview.TabIndex = 4;
            // 
            // UcDalbedexItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.TlpContent);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcDalbedexItem";
            this.Size = new System.Drawing.Size(1134, 170);
            this.SizeChanged += new System.EventHandler(this.UcDalbedexItem_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UcDalbedexItem_Paint);
            this.TlpContent.ResumeLayout(false);
            this.TlpInfo.ResumeLayout(false);
            this.TlpTag.ResumeLayout(false);
            this.TlpTag.PerformLayout();
            this.TlpKnowledge.ResumeLayout(false);
            this.TlpKnowledge.PerformLayout();
            this.TlpNote.ResumeLayout(false);
            this.TlpNote.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.TlpTitle.ResumeLayout(false);
            this.TlpTitle.PerformLayout();
            this.FlpOperation.ResumeLayout(false);
            this.FlpOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCaption)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private subCtrls.CDalbedexTypeLabel LblTime;
        private System.Windows.Forms.TableLayoutPanel TlpContent;
        private subCtrls.UcResourcePreview UcPreview;
        private System.Windows.Forms.TableLayoutPanel TlpInfo;
        private System.Windows.Forms.TableLayoutPanel TlpTag;
        private System.Windows.Forms.Label LblTagContent;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.TableLayoutPanel TlpKnowledge;
        private System.Windows.Forms.Label lblKeyPoint;
        private System.Windows.Forms.Label LblKnowledgeContent;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TableLayoutPanel TlpNote;
        private System.Windows.Forms.TableLayoutPanel TlpTitle;
        private System.Windows.Forms.FlowLayoutPanel FlpOperation;
        /// <summary>
        /// 分享按钮
        /// </summary>
        public System.Windows.Forms.Button btnShare;
        /// <summary>
        /// 删除按钮
        /// </summary>
        public System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// 同步按钮
        /// </summary>
        public System.Windows.Forms.Button btnSync;
        /// <summary>
        /// 编辑字幕
        /// </summary>
        public System.Windows.Forms.Button btnEditSubtitile;
        /// <summary>
        /// 编辑基本信息
        /// </summary>
        public System.Windows.Forms.Button btnEditInfo;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox PicCaption;
        private System.Windows.Forms.ToolTip TipCaption;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private subCtrls.CDalbedexTypeLabel lpl;
        private subCtrls.CDalbedexTypeLabel lgk;
        private subCtrls.CDalbedexTypeLabel lgz;
        private MyLuke.subCtrls.UcLukeStatus UcItemStatus;
    }
}
