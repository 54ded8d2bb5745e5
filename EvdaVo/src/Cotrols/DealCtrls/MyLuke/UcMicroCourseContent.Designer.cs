using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    partial class UcMicroCourseContent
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
            this.TlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.TlpNoCourse = new System.Windows.Forms.TableLayoutPanel();
            this.PanTag = new System.Windows.Forms.Panel();
            this.lblTag = new EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLabelShow();
            this.PicNoCourse = new System.Windows.Forms.PictureBox();
            this.BtnRecordCourse = new System.Windows.Forms.Button();
            this.TlpContent.SuspendLayout();
            this.TlpNoCourse.SuspendLayout();
            this.PanTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicNoCourse)).BeginInit();
            this.SuspendLayout();
            // 
            // TlpContent
            // 
            this.TlpContent.AutoSize = true;
            this.TlpContent.ColumnCount = 3;
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpContent.Controls.Add(this.cLukeItem1, 1, 1);
            this.TlpContent.Controls.Add(this.cLukeItem2, 1, 3);
            this.TlpContent.Controls.Add(this.cLukeItem3, 1, 5);
            this.TlpContent.Controls.Add(this.TlpNoCourse, 1, 7);
            this.TlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpContent.Location = new System.Drawing.Point(0, 0);
            this.TlpContent.Margin = new System.Windows.Forms.Padding(2);
            this.TlpContent.Name = "TlpContent";
            this.TlpContent.RowCount = 8;
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.TlpContent.Size = new System.Drawing.Size(904, 1000);
            this.TlpContent.TabIndex = 0;
            // 
            // TlpNoCourse
            // 
            this.TlpNoCourse.BackColor = System.Drawing.Color.Transparent;
            this.TlpNoCourse.ColumnCount = 1;
            this.TlpNoCourse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNoCourse.Controls.Add(this.PanTag, 0, 2);
            this.TlpNoCourse.Controls.Add(this.PicNoCourse, 0, 1);
            this.TlpNoCourse.Controls.Add(this.BtnRecordCourse, 0, 3);
            this.TlpNoCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpNoCourse.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.TlpNoCourse.Location = new System.Drawing.Point(153, 485);
            this.TlpNoCourse.Name = "TlpNoCourse";
            this.TlpNoCourse.RowCount = 5;
            this.TlpNoCourse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TlpNoCourse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            this.TlpNoCourse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.TlpNoCourse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TlpNoCourse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNoCourse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpNoCourse.Size = new System.Drawing.Size(598, 512);
            this.TlpNoCourse.TabIndex = 3;
            // 
            // PanTag
            // 
            this.PanTag.Controls.Add(this.lblTag);
            this.PanTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanTag.Location = new System.Drawing.Point(0, 197);
            this.PanTag.Margin = new System.Windows.Forms.Padding(0);
            this.PanTag.Name = "PanTag";
            this.PanTag.Size = new System.Drawing.Size(598, 36);
            this.PanTag.TabIndex = 0;
            // 
            // lblTag
            // 
            this.lblTag.BackColor = System.Drawing.Color.Transparent;
            this.lblTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTag.Location = new System.Drawing.Point(0, 0);
            this.lblTag.Margin = new System.Windows.Forms.Padding(0);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(598, 36);
            this.lblTag.TabIndex = 0;
            this.lblTag.TxtContent = "No course here, please record it!";
            this.lblTag.TxtKey = "";
            // 
            // PicNoCourse
            // 
            this.PicNoCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PicNoCourse.Image = global::EvdaVo.Properties.Resources.noContent;
            this.PicNoCourse.Location = new System.Drawing.Point(0, 1);
            this.PicNoCourse.Margin = new System.Windows.Forms.Padding(0);
            this.PicNoCourse.Name = "PicNoCourse";
            this.PicNoCourse.Size = new System.Drawing.Size(598, 196);
            this.PicNoCourse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicNoCourse.TabIndex = 0;
            this.PicNoCourse.TabStop = false;
            this.PicNoCourse.Visible = false;
            // 
            // BtnRecordCourse
            // 
            this.BtnRecordCourse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnRecordCourse.BackColor = System.Drawing.Color.Transparent;
            this.BtnRecordCourse.BackgroundImage = global::EvdaVo.Properties.Resources.buttonbg;
            this.BtnRecordCourse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRecordCourse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRecordCourse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnRecordCourse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnRecordCourse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRecordCourse.ForeColor = System.Drawing.Color.White;
            this.BtnRecordCourse.Location = new System.Drawing.Point(212, 243);
            this.BtnRecordCourse.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.BtnRecordCourse.Name = "BtnRecordCourse";
            this.BtnRecordCourse.Size = new System.Drawing.Size(173, 44);
            this.BtnRecordCourse.TabIndex = 7;
            this.BtnRecordCourse.UseVisualStyleBackColor = false;
            this.BtnRecordCourse.Visible = false;
            this.BtnRecordCourse.Click += new System.EventHandler(this.BtnRecordCourse_Click);
            // 
            // cLukeItem1
            // 
            this.cLukeItem1.BackColor = System.Drawing.Color.White;
            this.cLukeItem1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cLukeItem1.IsSel = false;
            this.cLukeItem1.Location = new System.Drawing.Point(152, 10);
            this.cLukeItem1.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeItem1.Name = "cLukeItem1";
            this.cLukeItem1.Size = new System.Drawing.Size(600, 146);
            this.cLukeItem1.TabIndex = 0;
            // 
            // cLukeItem2
            // 
            this.cLukeItem2.BackColor = System.Drawing.Color.White;
            this.cLukeItem2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cLukeItem2.IsSel = false;
            this.cLukeItem2.Location = new System.Drawing.Point(152, 168);
            this.cLukeItem2.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeItem2.Name = "cLukeItem2";
            this.cLukeItem2.Size = new System.Drawing.Size(600, 146);
            this.cLukeItem2.TabIndex = 1;
            // 
            // cLukeItem3
            // 
            this.cLukeItem3.BackColor = System.Drawing.Color.White;
            this.cLukeItem3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cLukeItem3.IsSel = false;
            this.cLukeItem3.Location = new System.Drawing.Point(152, 326);
            this.cLukeItem3.Margin = new System.Windows.Forms.Padding(2);
            this.cLukeItem3.Name = "cLukeItem3";
            this.cLukeItem3.Size = new System.Drawing.Size(600, 146);
            this.cLukeItem3.TabIndex = 2;
            // 
            // UcMicroCourseContent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.TlpContent);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcMicroCourseContent";
            this.Size = new System.Drawing.Size(904, 1000);
            this.TlpContent.ResumeLayout(false);
            this.TlpNoCourse.ResumeLayout(false);
            this.PanTag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicNoCourse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.TableLayoutPanel TlpContent;
        internal System.Windows.Forms.TableLayoutPanel TlpNoCourse;
        internal EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem cLukeItem1;
        internal EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem cLukeItem2;
        internal EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem cLukeItem3;
        internal System.Windows.Forms.PictureBox PicNoCourse;
        internal System.Windows.Forms.Panel PanTag;
        internal EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls.CLabelShow lblTag;
        internal System.Windows.Forms.Button BtnRecordCourse;
    }
}
