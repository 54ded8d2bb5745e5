using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    partial class CEditDraw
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

        private void InitializeComponent()
        {
            this.bdel = new CLabelDel();
            this.picbx = new CustomEntity();
            this.SuspendLayout();
            // 
            // bdel
            // 
            this.bdel.BackColor = System.Drawing.Color.Transparent;
            this.bdel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bdel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bdel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bdel.Location = new System.Drawing.Point(214, 8);
            this.bdel.Margin = new System.Windows.Forms.Padding(2);
            this.bdel.Name = "bdel";
            this.bdel.Size = new System.Drawing.Size(30, 29);
            this.bdel.TabIndex = 5;
            this.bdel.Tag = "del";
            // 
            // picbx
            // 
            this.picbx.BackColor = System.Drawing.Color.Transparent;
            this.picbx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picbx.FinishDraw = false;
            this.picbx.Location = new System.Drawing.Point(10, 10);
            this.picbx.Margin = new System.Windows.Forms.Padding(2);
            this.picbx.Name = "picbx";
            this.picbx.Size = new System.Drawing.Size(232, 189);
            this.picbx.TabIndex = 6;
            // 
            // CEditDraw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bdel);
            this.Controls.Add(this.picbx);
            this.Name = "CEditDraw";
            this.Size = new System.Drawing.Size(252, 209);
            this.LocationChanged += new System.EventHandler(this.CEditDraw_LocationChanged);
            this.ResumeLayout(false);

        }

        #endregion

        public CLabelDel bdel;
        public CustomEntity picbx;
    }
}
