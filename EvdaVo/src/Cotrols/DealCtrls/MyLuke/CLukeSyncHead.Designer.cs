using log4net;
using JalraTro;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public class CLukeSyncHead : UserControl
    {
         //封装事件属性//全选按钮事件//全部取消按钮事件
        //删除按钮事件
        //全部开始按钮事件
        //全部停止按钮事件
        public event EventHandler Event_AllSelect;
        public event EventHandler Event_AllCancel;
        public event EventHandler Event_AllDelete;
        public event EventHandler Event_AllStart;
        public event EventHandler Event_AllStop;
        /// <summary>  
        /// 必需的设计器变量。  
        /// </summary>  
        private System.ComponentModel.IContainer components = null;

        public CLukeSyncHead()
        {
            InitializeComponent();
        }
        /// <summary>
        ///     初始化视图
        /// </summary>
        public void initial(int allnum) 
        {
            cLukeTypeLabel_allcancel.Visible = false;
            cLukeTypeLabel_alldelete.Visible = false;
            cLukeTypeLabel_allselect.Visible = true;
            cLukeTypeLabel_openlocal.Visible = false;
            cLukeTypeLabel_allstart.Visible = true;
            cLukeTypeLabel_allstop.Visible = true;
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allselect, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allstart, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allstop, 1, 0);
            if (Event_AllCancel != null)
            {
                Event_AllCancel(null, null);
            }
        }
        /// <summary>
        ///     刷新数据
        /// </summary>
        /// <param name="allnum"></param>
        public void ModifyData(int allnum) 
        {
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SizeChanged += CLukeHead_SizeChanged;
        }

        private void cPageTabLoc_Click(object sender, EventArgs e)
        {
        }

        private void cPageTabCloud_Click(object sender, EventArgs e)
        {
            
        }

        private void disableOther(Control ctrl)
        {
            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name != ctrl.Name)
                {
                    if (ctr is Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTabItem)
                    {
                        ((Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTabItem)ctr).IsSel = false;
                    }
                }
            }
        }

        private void CLukeHead_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 60)
            {
            }
        }
        /// <summary>  
        ///  绘制边框
        /// </summary>  
        /// <param name="e"></param>  
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int i = 2; //宽度 
            System.Drawing.Graphics g; 
            g = e.Graphics; 
            using (Pen p = new Pen(Color.LightGray, i)) 
            {
                Point p1 = new Point(); 
                Point p2 = new Point();
                p1.Y = this.Height; p2.X = this.Width;
                p2.Y = this.Height;
                g.DrawLine(p, p1, p2); 
            } 
        }


        private void rdAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdDrf_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cLukeTypeLabel_allselect_Click(object sender, EventArgs e)
        {
            cLukeTypeLabel_allcancel.Visible = true;
            cLukeTypeLabel_alldelete.Visible = true;
            cLukeTypeLabel_allselect.Visible = false;
            cLukeTypeLabel_allstart.Visible = false;
            cLukeTypeLabel_allstop.Visible = false;
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_alldelete, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allcancel, 1, 0);
            if (Event_AllSelect != null)
            {
                Event_AllSelect(sender, null);
            }
        }

        private void cLukeTypeLabel_allcancel_Click(object sender, EventArgs e)
        {
            cLukeTypeLabel_allcancel.Visible = false;
            cLukeTypeLabel_alldelete.Visible = false;
            cLukeTypeLabel_allselect.Visible = true;
            cLukeTypeLabel_allstart.Visible = true;
            cLukeTypeLabel_allstop.Visible = true;
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allstart, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allstop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allselect, 2, 0);
            if (Event_AllCancel != null)
            {
                Event_AllCancel(sender, null);
            }
        }

        private void cLukeTypeLabel_alldelete_Click(object sender, EventArgs e)
        {
            if (Event_AllDelete != null)
            {
                Event_AllDelete(sender, null);
            }
        }

        private void cLukeTypeLabel_allstart_Click(object sender, EventArgs e)
        {
            if (Event_AllStart != null)
            {
                Event_AllStart(sender, e);
            }
        }

        private void cLukeTypeLabel_allstop_Click(object sender, EventArgs e)
        {
            if (Event_AllStop != null)
            {
                Event_AllStop(sender, e);
            }
        }

        private void cLukeTypeLabel_openlocal_Click(object sender, EventArgs e)
        {

        }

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cLukeTypeLabel_alldelete = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.cLukeTypeLabel_allselect = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.cLukeTypeLabel_allcancel = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.cLukeTypeLabel_allstart = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.cLukeTypeLabel_allstop = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.label = new System.Windows.Forms.Label();
            this.cLukeTypeLabel_openlocal = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_alldelete, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allselect, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allcancel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allstart, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_allstop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cLukeTypeLabel_openlocal, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(729, 40);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cLukeTypeLabel_alldelete
            // 
            this.cLukeTypeLabel_alldelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_alldelete.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_alldelete.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_alldelete.Image = global::EvdaVo.Properties.Resources.syncdelete;
            this.cLukeTypeLabel_alldelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_alldelete.Location = new System.Drawing.Point(262, 0);
            this.cLukeTypeLabel_alldelete.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_alldelete.Name = "cLukeTypeLabel_alldelete";
            this.cLukeTypeLabel_alldelete.Size = new System.Drawing.Size(56, 20);
            this.cLukeTypeLabel_alldelete.TabIndex = 10;
            this.cLukeTypeLabel_alldelete.Text = "   删除";
            this.cLukeTypeLabel_alldelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cLukeTypeLabel_alldelete.Click += new System.EventHandler(this.cLukeTypeLabel_alldelete_Click);
            // 
            // cLukeTypeLabel_allselect
            // 
            this.cLukeTypeLabel_allselect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_allselect.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_allselect.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_allselect.Image = global::EvdaVo.Properties.Resources.syncallselect;
            this.cLukeTypeLabel_allselect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_allselect.Location = new System.Drawing.Point(322, 0);
            this.cLukeTypeLabel_allselect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_allselect.Name = "cLukeTypeLabel_allselect";
            this.cLukeTypeLabel_allselect.Size = new System.Drawing.Size(52, 20);
            this.cLukeTypeLabel_allselect.TabIndex = 7;
            this.cLukeTypeLabel_allselect.Text = "   全选";
            this.cLukeTypeLabel_allselect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cLukeTypeLabel_allselect.Click += new System.EventHandler(this.cLukeTypeLabel_allselect_Click);
            // 
            // cLukeTypeLabel_allcancel
            // 
            this.cLukeTypeLabel_allcancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_allcancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_allcancel.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_allcancel.Image = global::EvdaVo.Properties.Resources.synccancel;
            this.cLukeTypeLabel_allcancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_allcancel.Location = new System.Drawing.Point(202, 0);
            this.cLukeTypeLabel_allcancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_allcancel.Name = "cLukeTypeLabel_allcancel";
            this.cLukeTypeLabel_allcancel.Size = new System.Drawing.Size(46, 20);
            this.cLukeTypeLabel_allcancel.TabIndex = 6;
            this.cLukeTypeLabel_allcancel.Text = "  取消";
            this.cLukeTypeLabel_allcancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cLukeTypeLabel_allcancel.Click += new System.EventHandler(this.cLukeTypeLabel_allcancel_Click);
            // 
            // cLukeTypeLabel_allstart
            // 
            this.cLukeTypeLabel_allstart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_allstart.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_allstart.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_allstart.Image = global::EvdaVo.Properties.Resources.allstart;
            this.cLukeTypeLabel_allstart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_allstart.Location = new System.Drawing.Point(2, 0);
            this.cLukeTypeLabel_allstart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_allstart.Name = "cLukeTypeLabel_allstart";
            this.cLukeTypeLabel_allstart.Size = new System.Drawing.Size(75, 20);
            this.cLukeTypeLabel_allstart.TabIndex = 5;
            this.cLukeTypeLabel_allstart.Text = "   全部开始";
            this.cLukeTypeLabel_allstart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cLukeTypeLabel_allstart.Click += new System.EventHandler(this.cLukeTypeLabel_allstart_Click);
            // 
            // cLukeTypeLabel_allstop
            // 
            this.cLukeTypeLabel_allstop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_allstop.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_allstop.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_allstop.Image = global::EvdaVo.Properties.Resources.allstop;
            this.cLukeTypeLabel_allstop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_allstop.Location = new System.Drawing.Point(102, 0);
            this.cLukeTypeLabel_allstop.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_allstop.Name = "cLukeTypeLabel_allstop";
            this.cLukeTypeLabel_allstop.Size = new System.Drawing.Size(75, 20);
            this.cLukeTypeLabel_allstop.TabIndex = 4;
            this.cLukeTypeLabel_allstop.Text = "   全部停止";
            this.cLukeTypeLabel_allstop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cLukeTypeLabel_allstop.Click += new System.EventHandler(this.cLukeTypeLabel_allstop_Click);
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label.Location = new System.Drawing.Point(554, 0);
            this.label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(173, 12);
            this.label.TabIndex = 8;
            this.label.Text = "上传完成后将自动删除本地文件";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLukeTypeLabel_openlocal
            // 
            this.cLukeTypeLabel_openlocal.AutoSize = true;
            this.cLukeTypeLabel_openlocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLukeTypeLabel_openlocal.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cLukeTypeLabel_openlocal.ForeColor = System.Drawing.Color.Gray;
            this.cLukeTypeLabel_openlocal.Image = global::EvdaVo.Properties.Resources.My_i_tubiao_;
            this.cLukeTypeLabel_openlocal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cLukeTypeLabel_openlocal.Location = new System.Drawing.Point(731, 0);
            this.cLukeTypeLabel_openlocal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 12);
            this.cLukeTypeLabel_openlocal.Name = "cLukeTypeLabel_openlocal";
            this.cLukeTypeLabel_openlocal.Size = new System.Drawing.Size(1, 12);
            this.cLukeTypeLabel_openlocal.TabIndex = 9;
            this.cLukeTypeLabel_openlocal.Text = "  打开文件夹";
            this.cLukeTypeLabel_openlocal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CLukeSyncHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("黑体", 10.2F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "CLukeSyncHead";
            this.Size = new System.Drawing.Size(729, 40);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


        private TableLayoutPanel tableLayoutPanel1;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_allselect;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_allcancel;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_allstart;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_allstop;
        private Label label;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_openlocal;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CDalbedexTypeLabel cLukeTypeLabel_alldelete;
    }
}
