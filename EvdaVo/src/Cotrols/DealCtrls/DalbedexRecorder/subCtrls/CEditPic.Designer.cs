using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    partial class CEditPic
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
            this.picbx = new CPicture();
            this.bdel = new CLabelDel();
            ((System.ComponentModel.ISupportInitialize)(this.picbx)).BeginInit();
            this.SuspendLayout();
            // 
            // picbx
            // 
            this.picbx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picbx.bitback = null;
            this.picbx.Location = new System.Drawing.Point(24, 14);
            this.picbx.Margin = new System.Windows.Forms.Padding(2);
            this.picbx.Name = "picbx";
            this.picbx.Size = new System.Drawing.Size(150, 154);
            this.picbx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picbx.TabIndex = 0;
            this.picbx.TabStop = false;
            // 
            // bdel
            // 
            this.bdel.BackColor = System.Drawing.Color.Transparent;
            this.bdel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bdel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bdel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bdel.Location = new System.Drawing.Point(158, 0);
            this.bdel.Margin = new System.Windows.Forms.Padding(2);
            this.bdel.Name = "bdel";
            this.bdel.Size = new System.Drawing.Size(30, 28);
            this.bdel.TabIndex = 3;
            this.bdel.Tag = "del";
            // 
            // CEditPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.bdel);
            this.Controls.Add(this.picbx);
            this.Name = "CEditPic";
            ((System.ComponentModel.ISupportInitialize)(this.picbx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public CPicture picbx;
        public CLabelDel bdel;
    }
}
