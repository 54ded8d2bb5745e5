/*
 * Reuses the close-recording prompt without its top picture. GetResult is overridden so the chosen
 * DialogResult is stored on MsgCtrl.Current, after which the control disposes itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgCloseForm : MsgCloseRecord
    {
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.CLabelColor cLbGoon;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MsgCloseForm()
        {
            InitializeComponent();
            picTop.Visible = false;
        }

        protected override void GetResult(DialogResult dialog)
        {
            Contrlers.MsgCtrl.Current.DialogResult = dialog;
            // The result is stored before disposal; the parameterless Dispose ends in the
            // Dispose(bool) override below, which also frees components.
            base.Dispose();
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgCloseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Name = "MsgCloseForm";
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
