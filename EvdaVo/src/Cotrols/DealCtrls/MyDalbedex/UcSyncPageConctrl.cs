/*
 * A row of ten CPageNum buttons for a paged list, with the paging work handed to a
 * SyncViewPageConctrl that is created with a reference to this control. Callers set it up with
 * Initial, which also stores the page size that both ModifyData overloads reuse. The buttons are
 * re-centred vertically on load and on every resize.
 */
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    public class UcSyncPageConctrl : UserControl
    {
        private CPageNum cPageNum1;
        private CPageNum cPageNum2;
        private CPageNum cPageNum3;
        private CPageNum cPageNum4;
        private CPageNum cPageNum5;
        private CPageNum cPageNum6;
        private CPageNum cPageNum7;
        private CPageNum cPageNum8;
        private CPageNum cPageNum9;
        private CPageNum cPageNum10;
        SyncViewPageConctrl PageConctrl { get; set; }
        /// <summary>
        /// Page size stays 10 until Initial supplies another value.
        /// </summary>
        int PageEachCount { get; set; }=10;
        private System.ComponentModel.IContainer components = null;
        public UcSyncPageConctrl()
        {
            InitializeComponent();
            PageConctrl = new SyncViewPageConctrl(this);
            CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// 获取当前页数
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            // Returns 0 while the pager has no page model.
            return PageConctrl.PageModal!=null?PageConctrl.PageModal.CurPageNum:0;
        }

        /// <summary>
        /// 初始化该控件
        /// </summary>
        /// <param name="PageCount">总页数</param>
        /// <param name="pageEachCount">分页每页量</param>
        /// <param name="currentPageIndex">当前页</param>
        public void Initial(int PageCount, int pageEachCount,int currentPageIndex= -1)
        {
            PageEachCount = pageEachCount;
            PageConctrl.Intial(PageCount, pageEachCount, currentPageIndex);
        }

        /// <summary>
        /// 修改数据源 用于分页数据源数量发生改变
        /// </summary>
        /// <param name="PageCount"></param>
        public void ModifyData(int PageCount)
        {
            // A one-argument call such as ModifyData(5) binds here and not to the overload with an
            // optional parameter, because C# prefers the candidate that needs no default value; -1
            // is passed as the target page.
            PageConctrl.ModifyData(PageCount, PageEachCount, -1);
        }

        /// <summary>
        /// 修改数据源 用于分页数据源数量发生改变，并且跳转到指定页
        /// </summary>
        /// <param name="allnum">数据量</param>
        /// <param name="currentPageIndex">指定页</param>
        public void ModifyData(int allnum, int currentPageIndex = -1)
        {
            // Calls ModifyDatag, a different pager method from the one the one-argument overload
            // uses.
            PageConctrl.ModifyDatag(allnum, PageEachCount, currentPageIndex);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LayoutItem();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutItem();
        }

        void LayoutItem()
        {
            // All children use the first child's height; at 43 px with 34 px buttons, each top
            // becomes (43-34)/2 = 4, and X stays unchanged.
            int location_y = (this.Height - this.Controls[0].Height) / 2;
            foreach (Control control in this.Controls)
                control.Location = new Point(control.Location.X, location_y);
        }

        #region 自动生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The buttons sit 35 px apart, starting at x=5; the first and last have no text, and the
        /// middle eight show 1 to 8.
        /// </summary>
        private void InitializeComponent()
        {
            this.cPageNum1 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum2 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum3 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum4 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum5 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum6 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum7 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum8 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum9 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum10 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.SuspendLayout();
            // 
            // cPageNum1
            // 
            this.cPageNum1.BackColor = System.Drawing.Color.White;
            this.cPageNum1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum1.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum1.IsSel = false;
            this.cPageNum1.Location = new System.Drawing.Point(5, 5);
            this.cPageNum1.Name = "cPageNum1";
            this.cPageNum1.Size = new System.Drawing.Size(33, 34);
            this.cPageNum1.TabIndex = 0;
            this.cPageNum1.UseVisualStyleBackColor = false;
            // 
            // cPageNum2
            // 
            this.cPageNum2.BackColor = System.Drawing.Color.White;
            this.cPageNum2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum2.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum2.IsSel = false;
            this.cPageNum2.Location = new System.Drawing.Point(40, 5);
            this.cPageNum2.Name = "cPageNum2";
            this.cPageNum2.Size = new System.Drawing.Size(33, 34);
            this.cPageNum2.TabIndex = 1;
            this.cPageNum2.Text = "1";
            this.cPageNum2.UseVisualStyleBackColor = false;
            // 
            // cPageNum3
            // 
            this.cPageNum3.BackColor = System.Drawing.Color.White;
            this.cPageNum3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum3.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum3.IsSel = false;
            this.cPageNum3.Location = new System.Drawing.Point(75, 5);
            this.cPageNum3.Name = "cPageNum3";
            this.cPageNum3.Size = new System.Drawing.Size(33, 34);
            this.cPageNum3.TabIndex = 2;
            this.cPageNum3.Text = "2";
            this.cPageNum3.UseVisualStyleBackColor = false;
            // 
            // cPageNum4
            // 
            this.cPageNum4.BackColor = System.Drawing.Color.White;
            this.cPageNum4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum4.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum4.IsSel = false;
            this.cPageNum4.Location = new System.Drawing.Point(110, 5);
            this.cPageNum4.Name = "cPageNum4";
            this.cPageNum4.Size = new System.Drawing.Size(33, 34);
            this.cPageNum4.TabIndex = 3;
            this.cPageNum4.Text = "3";
            this.cPageNum4.UseVisualStyleBackColor = false;
            // 
            // cPageNum5
            // 
            this.cPageNum5.BackColor = System.Drawing.Color.White;
            this.cPageNum5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum5.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum5.IsSel = false;
            this.cPageNum5.Location = new System.Drawing.Point(145, 5);
            this.cPageNum5.Name = "cPageNum5";
            this.cPageNum5.Size = new System.Drawing.Size(33, 34);
            this.cPageNum5.TabIndex = 4;
            this.cPageNum5.Text = "4";
            this.cPageNum5.UseVisualStyleBackColor = false;
            // 
            // cPageNum6
            // 
            this.cPageNum6.BackColor = System.Drawing.Color.White;
            this.cPageNum6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum6.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum6.IsSel = false;
            this.cPageNum6.Location = new System.Drawing.Point(180, 5);
            this.cPageNum6.Name = "cPageNum6";
            this.cPageNum6.Size = new System.Drawing.Size(33, 34);
            this.cPageNum6.TabIndex = 5;
            this.cPageNum6.Text = "5";
            this.cPageNum6.UseVisualStyleBackColor = false;
            // 
            // cPageNum7
            // 
            this.cPageNum7.BackColor = System.Drawing.Color.White;
            this.cPageNum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum7.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum7.IsSel = false;
            this.cPageNum7.Location = new System.Drawing.Point(215, 5);
            this.cPageNum7.Name = "cPageNum7";
            this.cPageNum7.Size = new System.Drawing.Size(33, 34);
            this.cPageNum7.TabIndex = 6;
            this.cPageNum7.Text = "6";
            this.cPageNum7.UseVisualStyleBackColor = false;
            // 
            // cPageNum8
            // 
            this.cPageNum8.BackColor = System.Drawing.Color.White;
            this.cPageNum8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum8.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum8.IsSel = false;
            this.cPageNum8.Location = new System.Drawing.Point(250, 5);
            this.cPageNum8.Name = "cPageNum8";
            this.cPageNum8.Size = new System.Drawing.Size(33, 34);
            this.cPageNum8.TabIndex = 7;
            this.cPageNum8.Text = "7";
            this.cPageNum8.UseVisualStyleBackColor = false;
            // 
            // cPageNum9
            // 
            this.cPageNum9.BackColor = System.Drawing.Color.White;
            this.cPageNum9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum9.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum9.IsSel = false;
            this.cPageNum9.Location = new System.Drawing.Point(285, 5);
            this.cPageNum9.Name = "cPageNum9";
            this.cPageNum9.Size = new System.Drawing.Size(33, 34);
            this.cPageNum9.TabIndex = 8;
            this.cPageNum9.Text = "8";
            this.cPageNum9.UseVisualStyleBackColor = false;
            // 
            // cPageNum10
            // 
            this.cPageNum10.BackColor = System.Drawing.Color.White;
            this.cPageNum10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum10.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum10.IsSel = false;
            this.cPageNum10.Location = new System.Drawing.Point(320, 5);
            this.cPageNum10.Name = "cPageNum10";
            this.cPageNum10.Size = new System.Drawing.Size(33, 34);
            this.cPageNum10.TabIndex = 9;
            this.cPageNum10.UseVisualStyleBackColor = false;
            // 
            // UcSyncPageConctrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cPageNum1);
            this.Controls.Add(this.cPageNum2);
            this.Controls.Add(this.cPageNum3);
            this.Controls.Add(this.cPageNum4);
            this.Controls.Add(this.cPageNum5);
            this.Controls.Add(this.cPageNum6);
            this.Controls.Add(this.cPageNum7);
            this.Controls.Add(this.cPageNum8);
            this.Controls.Add(this.cPageNum9);
            this.Controls.Add(this.cPageNum10);
            this.Name = "UcSyncPageConctrl";
            this.Size = new System.Drawing.Size(364, 43);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
