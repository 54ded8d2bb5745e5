namespace EvdaVo.Cotrols.PlayPage
{
    partial class CDalbedexCommentView
    {
        private System.Collections.Generic.List<UcCommentItem> CDalbedexCommentList = new System.Collections.Generic.List<UcCommentItem>();

        private System.Collections.Generic.List<System.Windows.Forms.Button> pagebuttonList = new System.Collections.Generic.List<System.Windows.Forms.Button>();

        DalbedexCommon.DalbedexModel data = new DalbedexCommon.DalbedexModel();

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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            cDalbedexCommentItem10 = new UcCommentItem();
            cDalbedexCommentItem9 = new UcCommentItem();
            cDalbedexCommentItem8 = new UcCommentItem();
            cDalbedexCommentItem7 = new UcCommentItem();
            cDalbedexCommentItem6 = new UcCommentItem();
            cDalbedexCommentItem5 = new UcCommentItem();
            cDalbedexCommentItem4 = new UcCommentItem();
            cDalbedexCommentItem3 = new UcCommentItem();
            cDalbedexCommentItem2 = new UcCommentItem();
            cDalbedexCommentItem1 = new UcCommentItem();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            pageup = new System.Windows.Forms.Button();
            page1 = new System.Windows.Forms.Button();
            page2 = new System.Windows.Forms.Button();
            page3 = new System.Windows.Forms.Button();
            page4 = new System.Windows.Forms.Button();
            page5 = new System.Windows.Forms.Button();
            page6 = new System.Windows.Forms.Button();
            page7 = new System.Windows.Forms.Button();
            page8 = new System.Windows.Forms.Button();
            pagedown = new System.Windows.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem10, 0, 9);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem9, 0, 8);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem8, 0, 7);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem7, 0, 6);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem6, 0, 5);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem5, 0, 4);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem4, 0, 3);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem3, 0, 2);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem2, 0, 1);
            tableLayoutPanel1.Controls.Add(cDalbedexCommentItem1, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 10);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 11;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tableLayoutPanel1.Size = new System.Drawing.Size(370, 525);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cDalbedexCommentItem10
            // 
            cDalbedexCommentItem10.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem10.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem10.Location = new System.Drawing.Point(2, 1181);
            cDalbedexCommentItem10.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem10.Name = "cDalbedexCommentItem10";
            cDalbedexCommentItem10.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem10.TabIndex = 9;
            // 
            // cDalbedexCommentItem9
            // 
            cDalbedexCommentItem9.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem9.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem9.Location = new System.Drawing.Point(2, 1050);
            cDalbedexCommentItem9.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem9.Name = "cDalbedexCommentItem9";
            cDalbedexCommentItem9.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem9.TabIndex = 8;
            // 
            // cDalbedexCommentItem8
            // 
            cDalbedexCommentItem8.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem8.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem8.Location = new System.Drawing.Point(2, 919);
            cDalbedexCommentItem8.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem8.Name = "cDalbedexCommentItem8";
            cDalbedexCommentItem8.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem8.TabIndex = 7;
            // 
            // cDalbedexCommentItem7
            // 
            cDalbedexCommentItem7.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem7.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem7.Location = new System.Drawing.Point(2, 788);
            cDalbedexCommentItem7.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem7.Name = "cDalbedexCommentItem7";
            cDalbedexCommentItem7.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem7.TabIndex = 6;
            // 
            // cDalbedexCommentItem6
            // 
            cDalbedexCommentItem6.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem6.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem6.Location = new System.Drawing.Point(2, 657);
            cDalbedexCommentItem6.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem6.Name = "cDalbedexCommentItem6";
            cDalbedexCommentItem6.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem6.TabIndex = 5;
            // 
            // cDalbedexCommentItem5
            // 
            cDalbedexCommentItem5.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem5.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem5.Location = new System.Drawing.Point(2, 526);
            cDalbedexCommentItem5.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem5.Name = "cDalbedexCommentItem5";
            cDalbedexCommentItem5.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem5.TabIndex = 4;
            // 
            // cDalbedexCommentItem4
            // 
            cDalbedexCommentItem4.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem4.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem4.Location = new System.Drawing.Point(2, 395);
            cDalbedexCommentItem4.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem4.Name = "cDalbedexCommentItem4";
            cDalbedexCommentItem4.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem4.TabIndex = 3;
            // 
            // cDalbedexCommentItem3
            // 
            cDalbedexCommentItem3.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem3.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem3.Location = new System.Drawing.Point(2, 264);
            cDalbedexCommentItem3.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem3.Name = "cDalbedexCommentItem3";
            cDalbedexCommentItem3.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem3.TabIndex = 2;
            // 
            // cDalbedexCommentItem2
            // 
            cDalbedexCommentItem2.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem2.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem2.Location = new System.Drawing.Point(2, 133);
            cDalbedexCommentItem2.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem2.Name = "cDalbedexCommentItem2";
            cDalbedexCommentItem2.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem2.TabIndex = 1;
            // 
            // cDalbedexCommentItem1
            // 
            cDalbedexCommentItem1.BackColor = System.Drawing.Color.Transparent;
            cDalbedexCommentItem1.Dock = System.Windows.Forms.DockStyle.Fill;
            cDalbedexCommentItem1.Location = new System.Drawing.Point(2, 2);
            cDalbedexCommentItem1.Margin = new System.Windows.Forms.Padding(2);
            cDalbedexCommentItem1.Name = "cDalbedexCommentItem1";
            cDalbedexCommentItem1.Size = new System.Drawing.Size(349, 127);
            cDalbedexCommentItem1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 12;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.Controls.Add(pageup, 1, 0);
            tableLayoutPanel2.Controls.Add(page1, 2, 0);
            tableLayoutPanel2.Controls.Add(page2, 3, 0);
            tableLayoutPanel2.Controls.Add(page3, 4, 0);
            tableLayoutPanel2.Controls.Add(page4, 5, 0);
            tableLayoutPanel2.Controls.Add(page5, 6, 0);
            tableLayoutPanel2.Controls.Add(page6, 7, 0);
            tableLayoutPanel2.Controls.Add(page7, 8, 0);
            tableLayoutPanel2.Controls.Add(page8, 9, 0);
            tableLayoutPanel2.Controls.Add(pagedown, 10, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 1313);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(347, 29);
            tableLayoutPanel2.TabIndex = 10;
            // 
            // pageup
            // 
            pageup.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            pageup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            pageup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            pageup.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            pageup.Location = new System.Drawing.Point(37, 3);
            pageup.Name = "pageup";
            pageup.Size = new System.Drawing.Size(21, 21);
            pageup.TabIndex = 0;
            pageup.Text = "<";
            pageup.UseVisualStyleBackColor = false;
            // 
            // page1
            // 
            page1.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page1.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page1.Location = new System.Drawing.Point(64, 3);
            page1.Name = "page1";
            page1.Size = new System.Drawing.Size(21, 21);
            page1.TabIndex = 1;
            page1.Text = "1";
            page1.UseVisualStyleBackColor = false;
            page1.Click += page1_Click;
            // 
            // page2
            // 
            page2.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page2.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page2.Location = new System.Drawing.Point(91, 3);
            page2.Name = "page2";
            page2.Size = new System.Drawing.Size(21, 21);
            page2.TabIndex = 2;
            page2.Text = "2";
            page2.UseVisualStyleBackColor = false;
            page2.Click += page2_Click;
            // 
            // page3
            // 
            page3.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page3.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page3.Location = new System.Drawing.Point(118, 3);
            page3.Name = "page3";
            page3.Size = new System.Drawing.Size(21, 21);
            page3.TabIndex = 3;
            page3.Text = "3";
            page3.UseVisualStyleBackColor = false;
            page3.Click += page3_Click;
            // 
            // page4
            // 
            page4.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page4.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page4.Location = new System.Drawing.Point(145, 3);
            page4.Name = "page4";
            page4.Size = new System.Drawing.Size(21, 21);
            page4.TabIndex = 4;
            page4.Text = "4";
            page4.UseVisualStyleBackColor = false;
            page4.Click += page4_Click;
            // 
            // page5
            // 
            page5.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page5.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page5.Location = new System.Drawing.Point(172, 3);
            page5.Name = "page5";
            page5.Size = new System.Drawing.Size(21, 21);
            page5.TabIndex = 5;
            page5.Text = "5";
            page5.UseVisualStyleBackColor = false;
            page5.Click += page5_Click;
            // 
            // page6
            // 
            page6.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page6.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page6.Location = new System.Drawing.Point(199, 3);
            page6.Name = "page6";
            page6.Size = new System.Drawing.Size(21, 21);
            page6.TabIndex = 6;
            page6.Text = "6";
            page6.UseVisualStyleBackColor = false;
            page6.Click += page6_Click;
            // 
            // page7
            // 
            page7.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page7.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page7.Location = new System.Drawing.Point(226, 3);
            page7.Name = "page7";
            page7.Size = new System.Drawing.Size(21, 21);
            page7.TabIndex = 7;
            page7.Text = "7";
            page7.UseVisualStyleBackColor = false;
            page7.Click += page7_Click;
            // 
            // page8
            // 
            page8.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            page8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            page8.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            page8.Location = new System.Drawing.Point(253, 3);
            page8.Name = "page8";
            page8.Size = new System.Drawing.Size(21, 21);
            page8.TabIndex = 8;
            page8.Text = "8";
            page8.UseVisualStyleBackColor = false;
            page8.Click += page8_Click;
            // 
            // pagedown
            // 
            pagedown.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            pagedown.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            pagedown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            pagedown.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            pagedown.Location = new System.Drawing.Point(280, 3);
            pagedown.Name = "pagedown";
            pagedown.Size = new System.Drawing.Size(21, 21);
            pagedown.TabIndex = 9;
            pagedown.Text = ">";
            pagedown.UseVisualStyleBackColor = false;
            // 
            // CDalbedexCommentView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(tableLayoutPanel1);
            Name = "CDalbedexCommentView";
            Size = new System.Drawing.Size(370, 525);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UcCommentItem cDalbedexCommentItem1;
        private UcCommentItem cDalbedexCommentItem10;
        private UcCommentItem cDalbedexCommentItem9;
        private UcCommentItem cDalbedexCommentItem8;
        private UcCommentItem cDalbedexCommentItem7;
        private UcCommentItem cDalbedexCommentItem6;
        private UcCommentItem cDalbedexCommentItem5;
        private UcCommentItem cDalbedexCommentItem4;
        private UcCommentItem cDalbedexCommentItem3;
        private UcCommentItem cDalbedexCommentItem2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button pageup;
        private System.Windows.Forms.Button page1;
        private System.Windows.Forms.Button page2;
        private System.Windows.Forms.Button page3;
        private System.Windows.Forms.Button page4;
        private System.Windows.Forms.Button page5;
        private System.Windows.Forms.Button page6;
        private System.Windows.Forms.Button page7;
        private System.Windows.Forms.Button page8;
        private System.Windows.Forms.Button pagedown;
    }
}
