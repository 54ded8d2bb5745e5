using System;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public class CPageChg : UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CPageChg()
        {
            this.InitializeComponent();
            this.myLukePageCtrl = new Contrlers.DealContrls.MyLukePageCtrl(this);
        }

        public void initial(int allnum)
        {
            this.myLukePageCtrl.Intial(allnum, 3);
        }

        public void ModifyData(int allnum)
        {
            this.myLukePageCtrl.ModifyData(allnum, 3);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            layout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            layout();
        }

        private void layout()
        {
            int h = (this.Height - this.Controls[0].Height) / 2;


            foreach (Control c in this.Controls)
            {
                c.Location = new System.Drawing.Point(c.Location.X, h);
            }
        }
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
            this.cPageNum10 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum9 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum8 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum7 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum6 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum5 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum4 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum3 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum2 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.cPageNum1 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.CPageNum();
            this.SuspendLayout();
            // 
            // cPageNum10
            // 
            this.cPageNum10.BackColor = System.Drawing.Color.White;
            this.cPageNum10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum10.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum10.IsSel = false;
            this.cPageNum10.Location = new System.Drawing.Point(332, 4);
            this.cPageNum10.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum10.Name = "cPageNum10";
            this.cPageNum10.Size = new System.Drawing.Size(25, 27);
            this.cPageNum10.TabIndex = 9;
            this.cPageNum10.Text = ">";
            this.cPageNum10.UseVisualStyleBackColor = false;
            // 
            // cPageNum9
            // 
            this.cPageNum9.BackColor = System.Drawing.Color.White;
            this.cPageNum9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum9.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum9.IsSel = false;
            this.cPageNum9.Location = new System.Drawing.Point(291, 4);
            this.cPageNum9.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum9.Name = "cPageNum9";
            this.cPageNum9.Size = new System.Drawing.Size(36, 27);
            this.cPageNum9.TabIndex = 8;
            this.cPageNum9.Text = "8";
            this.cPageNum9.UseVisualStyleBackColor = false;
            // 
            // cPageNum8
            // 
            this.cPageNum8.BackColor = System.Drawing.Color.White;
            this.cPageNum8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum8.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum8.IsSel = false;
            this.cPageNum8.Location = new System.Drawing.Point(254, 4);
            this.cPageNum8.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum8.Name = "cPageNum8";
            this.cPageNum8.Size = new System.Drawing.Size(36, 27);
            this.cPageNum8.TabIndex = 7;
            this.cPageNum8.Text = "7";
            this.cPageNum8.UseVisualStyleBackColor = false;
            // 
            // cPageNum7
            // 
            this.cPageNum7.BackColor = System.Drawing.Color.White;
            this.cPageNum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum7.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum7.IsSel = false;
            this.cPageNum7.Location = new System.Drawing.Point(218, 4);
            this.cPageNum7.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum7.Name = "cPageNum7";
            this.cPageNum7.Size = new System.Drawing.Size(36, 27);
            this.cPageNum7.TabIndex = 6;
            this.cPageNum7.Text = "6";
            this.cPageNum7.UseVisualStyleBackColor = false;
            // 
            // cPageNum6
            // 
            this.cPageNum6.BackColor = System.Drawing.Color.White;
            this.cPageNum6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum6.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum6.IsSel = false;
            this.cPageNum6.Location = new System.Drawing.Point(181, 4);
            this.cPageNum6.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum6.Name = "cPageNum6";
            this.cPageNum6.Size = new System.Drawing.Size(36, 27);
            this.cPageNum6.TabIndex = 5;
            this.cPageNum6.Text = "5";
            this.cPageNum6.UseVisualStyleBackColor = false;
            // 
            // cPageNum5
            // 
            this.cPageNum5.BackColor = System.Drawing.Color.White;
            this.cPageNum5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum5.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum5.IsSel = false;
            this.cPageNum5.Location = new System.Drawing.Point(144, 4);
            this.cPageNum5.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum5.Name = "cPageNum5";
            this.cPageNum5.Size = new System.Drawing.Size(36, 27);
            this.cPageNum5.TabIndex = 4;
            this.cPageNum5.Text = "4";
            this.cPageNum5.UseVisualStyleBackColor = false;
            // 
            // cPageNum4
            // 
            this.cPageNum4.BackColor = System.Drawing.Color.White;
            this.cPageNum4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum4.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum4.IsSel = false;
            this.cPageNum4.Location = new System.Drawing.Point(107, 4);
            this.cPageNum4.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum4.Name = "cPageNum4";
            this.cPageNum4.Size = new System.Drawing.Size(36, 27);
            this.cPageNum4.TabIndex = 3;
            this.cPageNum4.Text = "3";
            this.cPageNum4.UseVisualStyleBackColor = false;
            // 
            // cPageNum3
            // 
            this.cPageNum3.BackColor = System.Drawing.Color.White;
            this.cPageNum3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum3.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum3.IsSel = false;
            this.cPageNum3.Location = new System.Drawing.Point(70, 4);
            this.cPageNum3.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum3.Name = "cPageNum3";
            this.cPageNum3.Size = new System.Drawing.Size(36, 27);
            this.cPageNum3.TabIndex = 2;
            this.cPageNum3.Text = "2";
            this.cPageNum3.UseVisualStyleBackColor = false;
            // 
            // cPageNum2
            // 
            this.cPageNum2.BackColor = System.Drawing.Color.White;
            this.cPageNum2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum2.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum2.IsSel = false;
            this.cPageNum2.Location = new System.Drawing.Point(34, 4);
            this.cPageNum2.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum2.Name = "cPageNum2";
            this.cPageNum2.Size = new System.Drawing.Size(36, 27);
            this.cPageNum2.TabIndex = 1;
            this.cPageNum2.Text = "1";
            this.cPageNum2.UseVisualStyleBackColor = false;
            // 
            // cPageNum1
            // 
            this.cPageNum1.BackColor = System.Drawing.Color.White;
            this.cPageNum1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cPageNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cPageNum1.Font = new System.Drawing.Font("黑体", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cPageNum1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cPageNum1.IsSel = false;
            this.cPageNum1.Location = new System.Drawing.Point(4, 4);
            this.cPageNum1.Margin = new System.Windows.Forms.Padding(2);
            this.cPageNum1.Name = "cPageNum1";
            this.cPageNum1.Size = new System.Drawing.Size(25, 27);
            this.cPageNum1.TabIndex = 0;
            this.cPageNum1.Text = "<";
            this.cPageNum1.UseVisualStyleBackColor = false;
            // 
            // CPageChg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CPageChg";
            this.Size = new System.Drawing.Size(360, 34);
            this.ResumeLayout(false);

        }

        #endregion
        private Contrlers.DealContrls.MyLukePageCtrl myLukePageCtrl;
        private MyDalbedex.subCtrls.CPageNum cPageNum1;
        private MyDalbedex.subCtrls.CPageNum cPageNum2;
        private MyDalbedex.subCtrls.CPageNum cPageNum3;
        private MyDalbedex.subCtrls.CPageNum cPageNum4;
        private MyDalbedex.subCtrls.CPageNum cPageNum5;
        private MyDalbedex.subCtrls.CPageNum cPageNum6;
        private MyDalbedex.subCtrls.CPageNum cPageNum7;
        private MyDalbedex.subCtrls.CPageNum cPageNum8;
        private MyDalbedex.subCtrls.CPageNum cPageNum9;
        private MyDalbedex.subCtrls.CPageNum cPageNum10;
    }
}
