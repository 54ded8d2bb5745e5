using JalraTro;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    public class CLukeOptMenuBase : System.Windows.Forms.UserControl
    {
        protected lukeModel lkID;
        protected MyLukeOptCtrl myLukeOptCtrl;
        private System.ComponentModel.IContainer components = null;
        public CLukeOptMenuBase() { InitializeComponent(); }
        public void initial(lukeModel lkID) { this.lkID = lkID; myLukeOptCtrl = new MyLukeOptCtrl(lkID); }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        private void bShare_Click(object sender, EventArgs e)
        {
            myLukeOptCtrl.Share();
        }
        private void bShare_MouseEnter(object sender, EventArgs e)
        {
            bShare.ForeColor = System.Drawing.Color.FromArgb(100, 146, 255);
            bShare.BackgroundImage = Resources.My_Share_New_blue;
        }

        private void bShare_MouseLeave(object sender, EventArgs e)
        {
            bShare.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            bShare.BackgroundImage = Resources.My_Share_New;
        }
        /// <summary> 清理所有正在使用的资源。 </summary>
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

        /// <summary> 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            this.bShare = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bShare
            // 
            this.bShare.BackColor = System.Drawing.Color.Transparent;
            this.bShare.BackgroundImage = EvdaVo.Properties.Resources.My_Share_New;
            this.bShare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bShare.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bShare.FlatAppearance.BorderSize = 0;
            this.bShare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bShare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bShare.Font = new System.Drawing.Font("宋体", 8F);
            this.bShare.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.bShare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bShare.Location = new System.Drawing.Point(236, 6);
            this.bShare.Margin = new System.Windows.Forms.Padding(0);
            this.bShare.Name = "bShare";
            this.bShare.Size = new System.Drawing.Size(46, 22);
            this.bShare.TabIndex = 9;
            this.bShare.Tag = "分享";
            this.bShare.Text = "分享";
            this.bShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bShare.UseVisualStyleBackColor = false;
            this.bShare.Click += new System.EventHandler(this.bShare_Click);
            this.bShare.MouseEnter += new System.EventHandler(this.bShare_MouseEnter);
            this.bShare.MouseLeave += new System.EventHandler(this.bShare_MouseLeave);
            // 
            // CLukeOptMenuBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bShare);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CLukeOptMenuBase";
            this.Size = new System.Drawing.Size(300, 60);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Button bShare;
    }
}
