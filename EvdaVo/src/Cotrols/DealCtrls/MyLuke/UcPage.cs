/*
 * Page-number strip of ten CPageNum buttons: InitializeComponent lays out a hidden "<" button,
 * eight numbered buttons and a hidden ">" button. The public Initial, ModifyData and
 * ModifySeverQueryData calls forward the item count to a MicroCourseInfoCtrl built over this
 * control, while layout here only recentres the buttons vertically on load and resize.
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.EnumObject;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    /// <summary>
    /// 分页
    /// </summary>
    public class UcPage : UserControl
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

        MicroCourseInfoCtrl PageCtrl { get; set; }

        private IContainer components = null;

        public UcPage()
        {
            InitializeComponent();
            // The controller is built after InitializeComponent, so all ten buttons already exist
            // when it receives this control.
            PageCtrl = new MicroCourseInfoCtrl(this);
            EvdaVo.CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// Both calls pass the fixed arguments 3 and -1 after the item count; ModifySeverQueryData
        /// below passes 3 as its last argument instead.
        /// </summary>
        public void Initial(int allnum) => PageCtrl.Intial(allnum, 3, -1);
        public void ModifyData(int allnum) => PageCtrl.ModifyData(allnum, 3, -1);
        /// <summary>
        /// ModifySeverQueryData
        /// 修改按页查询时的变量
        /// </summary>
        public void ModifySeverQueryData(int allnum, int QueryNum = 0) => PageCtrl.SeverQuryChg(allnum, QueryNum, 3);

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.PageLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.PageLayout();
        }

        private void PageLayout()
        {
            // Centres every child using the first child's height: at the designed 34-pixel height
            // with 27-pixel buttons, y = (34 - 27) / 2 = 3. At least one child must exist.
            int y = (this.Height - this.Controls[0].Height) / 2;
            foreach (Control control in this.Controls)
                control.Location = new Point(control.Location.X, y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cPageNum10 = new CPageNum();
            this.cPageNum9 = new CPageNum();
            this.cPageNum8 = new CPageNum();
            this.cPageNum7 = new CPageNum();
            this.cPageNum6 = new CPageNum();
            this.cPageNum5 = new CPageNum();
            this.cPageNum4 = new CPageNum();
            this.cPageNum3 = new CPageNum();
            this.cPageNum2 = new CPageNum();
            this.cPageNum1 = new CPageNum();
            this.SuspendLayout();
            // 
            // cPageNum10
            // 
            this.cPageNum10.BackColor = Color.White;
            this.cPageNum10.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum10.FlatStyle = FlatStyle.Flat;
            this.cPageNum10.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.cPageNum10.ForeColor = SystemColors.GrayText;
            this.cPageNum10.IsSel = false;
            this.cPageNum10.Location = new Point(326, 4);
            this.cPageNum10.Margin = new Padding(2);
            this.cPageNum10.Name = "cPageNum10";
            this.cPageNum10.Padding = new Padding(0, 0, 0, 1);
            this.cPageNum10.Size = new Size(25, 27);
            this.cPageNum10.TabIndex = 9;
            this.cPageNum10.Text = ">";
            this.cPageNum10.UseVisualStyleBackColor = false;
            this.cPageNum10.Visible = false;
            // 
            // cPageNum9
            // 
            this.cPageNum9.BackColor = Color.White;
            this.cPageNum9.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum9.FlatStyle = FlatStyle.Flat;
            this.cPageNum9.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum9.ForeColor = SystemColors.GrayText;
            this.cPageNum9.IsSel = false;
            this.cPageNum9.Location = new Point(289, 4);
            this.cPageNum9.Margin = new Padding(2);
            this.cPageNum9.Name = "cPageNum9";
            this.cPageNum9.Size = new Size(36, 27);
            this.cPageNum9.TabIndex = 8;
            this.cPageNum9.Text = "8";
            this.cPageNum9.UseVisualStyleBackColor = false;
            // 
            // cPageNum8
            // 
            this.cPageNum8.BackColor = Color.White;
            this.cPageNum8.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum8.FlatStyle = FlatStyle.Flat;
            this.cPageNum8.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum8.ForeColor = SystemColors.GrayText;
            this.cPageNum8.IsSel = false;
            this.cPageNum8.Location = new Point(252, 4);
            this.cPageNum8.Margin = new Padding(2);
            this.cPageNum8.Name = "cPageNum8";
            this.cPageNum8.Size = new Size(36, 27);
            this.cPageNum8.TabIndex = 7;
            this.cPageNum8.Text = "7";
            this.cPageNum8.UseVisualStyleBackColor = false;
            // 
            // cPageNum7
            // 
            this.cPageNum7.BackColor = Color.White;
            this.cPageNum7.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum7.FlatStyle = FlatStyle.Flat;
            this.cPageNum7.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum7.ForeColor = SystemColors.GrayText;
            this.cPageNum7.IsSel = false;
            this.cPageNum7.Location = new Point(215, 4);
            this.cPageNum7.Margin = new Padding(2);
            this.cPageNum7.Name = "cPageNum7";
            this.cPageNum7.Size = new Size(36, 27);
            this.cPageNum7.TabIndex = 6;
            this.cPageNum7.Text = "6";
            this.cPageNum7.UseVisualStyleBackColor = false;
            // 
            // cPageNum6
            // 
            this.cPageNum6.BackColor = Color.White;
            this.cPageNum6.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum6.FlatStyle = FlatStyle.Flat;
            this.cPageNum6.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum6.ForeColor = SystemColors.GrayText;
            this.cPageNum6.IsSel = false;
            this.cPageNum6.Location = new Point(178, 4);
            this.cPageNum6.Margin = new Padding(2);
            this.cPageNum6.Name = "cPageNum6";
            this.cPageNum6.Size = new Size(36, 27);
            this.cPageNum6.TabIndex = 5;
            this.cPageNum6.Text = "5";
            this.cPageNum6.UseVisualStyleBackColor = false;
            // 
            // cPageNum5
            // 
            this.cPageNum5.BackColor = Color.White;
            this.cPageNum5.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum5.FlatStyle = FlatStyle.Flat;
            this.cPageNum5.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum5.ForeColor = SystemColors.GrayText;
            this.cPageNum5.IsSel = false;
            this.cPageNum5.Location = new Point(141, 4);
            this.cPageNum5.Margin = new Padding(2);
            this.cPageNum5.Name = "cPageNum5";
            this.cPageNum5.Size = new Size(36, 27);
            this.cPageNum5.TabIndex = 4;
            this.cPageNum5.Text = "4";
            this.cPageNum5.UseVisualStyleBackColor = false;
            // 
            // cPageNum4
            // 
            this.cPageNum4.BackColor = Color.White;
            this.cPageNum4.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum4.FlatStyle = FlatStyle.Flat;
            this.cPageNum4.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum4.ForeColor = SystemColors.GrayText;
            this.cPageNum4.IsSel = false;
            this.cPageNum4.Location = new Point(104, 4);
            this.cPageNum4.Margin = new Padding(2);
            this.cPageNum4.Name = "cPageNum4";
            this.cPageNum4.Size = new Size(36, 27);
            this.cPageNum4.TabIndex = 3;
            this.cPageNum4.Text = "3";
            this.cPageNum4.UseVisualStyleBackColor = false;
            // 
            // cPageNum3
            // 
            this.cPageNum3.BackColor = Color.White;
            this.cPageNum3.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum3.FlatStyle = FlatStyle.Flat;
            this.cPageNum3.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum3.ForeColor = SystemColors.GrayText;
            this.cPageNum3.IsSel = false;
            this.cPageNum3.Location = new Point(67, 4);
            this.cPageNum3.Margin = new Padding(2);
            this.cPageNum3.Name = "cPageNum3";
            this.cPageNum3.Size = new Size(36, 27);
            this.cPageNum3.TabIndex = 2;
            this.cPageNum3.Text = "2";
            this.cPageNum3.UseVisualStyleBackColor = false;
            // 
            // cPageNum2
            // 
            this.cPageNum2.BackColor = Color.White;
            this.cPageNum2.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum2.FlatStyle = FlatStyle.Flat;
            this.cPageNum2.Font = new Font("微软雅黑", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum2.ForeColor = SystemColors.GrayText;
            this.cPageNum2.IsSel = false;
            this.cPageNum2.Location = new Point(30, 4);
            this.cPageNum2.Margin = new Padding(2);
            this.cPageNum2.Name = "cPageNum2";
            this.cPageNum2.Size = new Size(36, 27);
            this.cPageNum2.TabIndex = 1;
            this.cPageNum2.Text = "1";
            this.cPageNum2.UseVisualStyleBackColor = false;
            // 
            // cPageNum1
            // 
            this.cPageNum1.BackColor = Color.White;
            this.cPageNum1.BackgroundImageLayout = ImageLayout.Center;
            this.cPageNum1.FlatStyle = FlatStyle.Flat;
            this.cPageNum1.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold);
            this.cPageNum1.ForeColor = SystemColors.GrayText;
            this.cPageNum1.IsSel = false;
            this.cPageNum1.Location = new Point(4, 4);
            this.cPageNum1.Margin = new Padding(2);
            this.cPageNum1.Name = "cPageNum1";
            this.cPageNum1.Size = new Size(25, 27);
            this.cPageNum1.TabIndex = 0;
            this.cPageNum1.Text = "<";
            this.cPageNum1.UseVisualStyleBackColor = false;
            this.cPageNum1.Visible = false;
            // 
            // UcPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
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
            this.Margin = new Padding(2);
            this.Name = "UcPage";
            this.Size = new Size(360, 34);
            this.ResumeLayout(false);
        }
    }
}
