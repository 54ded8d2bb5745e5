/*
 * Tells the user no microphone was found and offers one confirm label, whose click reports
 * DialogResult.Cancel through GetResult. GetResult stores the result on MsgCtrl.Current and then
 * disposes the control. The label fields and both methods are protected, and the methods virtual,
 * so derived prompts can change text and outcome.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgMic : MsgBase
    {
        protected System.Windows.Forms.Label lReCord;
        protected System.Windows.Forms.Label cReCord;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MsgMic()
        {
            InitializeComponent();
            picTop.Visible = false;
 
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void cReCord_Click(object sender, EventArgs e)
        {
            // The only button, labelled 确定, still yields Cancel.
            GetResult(DialogResult.Cancel);
        }
        protected virtual void GetResult(DialogResult dialog)
        {
            Contrlers.MsgCtrl.Current.DialogResult = dialog;
            // The result is set first; the parameterless Dispose then runs the Dispose(bool)
            // override below.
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
            this.cReCord = new System.Windows.Forms.Label();
            this.lReCord = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // cReCord
            // 
            this.cReCord.BackColor = System.Drawing.Color.Transparent;
            this.cReCord.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S1;
            this.cReCord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cReCord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cReCord.ForeColor = System.Drawing.Color.White;
            this.cReCord.Location = new System.Drawing.Point(159, 116);
            this.cReCord.Margin = new System.Windows.Forms.Padding(2);
            this.cReCord.Name = "cReCord";
            this.cReCord.Size = new System.Drawing.Size(100, 36);
            this.cReCord.TabIndex = 7;
            this.cReCord.Text = "确定";
            this.cReCord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cReCord.Click += new System.EventHandler(this.cReCord_Click);
            // 
            // lReCord
            // 
            this.lReCord.AutoSize = true;
            this.lReCord.Font = new System.Drawing.Font("宋体", 12F);
            this.lReCord.Location = new System.Drawing.Point(88, 64);
            this.lReCord.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lReCord.Name = "lReCord";
            this.lReCord.Size = new System.Drawing.Size(248, 16);
            this.lReCord.TabIndex = 8;
            this.lReCord.Text = "未找到麦克风，无法进行微课录制";
            // 
            // MsgMic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lReCord);
            this.Controls.Add(this.cReCord);
            this.Name = "MsgMic";
            this.Size = new System.Drawing.Size(420, 200);
            this.Controls.SetChildIndex(this.cReCord, 0);
            this.Controls.SetChildIndex(this.lReCord, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
