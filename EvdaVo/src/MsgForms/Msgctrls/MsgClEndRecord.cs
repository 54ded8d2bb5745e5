/*
 * Extends the prompt shown when leaving during a recording with a third choice. A label styled as
 * a button and reading 不保存 reports DialogResult.Abort through the inherited GetResult when
 * clicked. The designer code also moves and relabels the inherited controls to fit the 600 by 405
 * layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Properties;



namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgClEndRecord : MsgEndRecord
    {
        protected System.Windows.Forms.Label bUnsave;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MsgClEndRecord()
        {
            InitializeComponent();
            this.Width = 600;
            this.Height = 405;
            saveStr = "保存";
        }
        private void bUnsave_Click(object sender, EventArgs e)
        {
            // Abort is the result this dialog gives for leaving without saving.
            GetResult(DialogResult.Abort);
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
            this.bUnsave = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(59, 213);
            // 
            // lReCord
            // 
            this.lReCord.Font = new System.Drawing.Font("宋体", 13F);
            this.lReCord.Location = new System.Drawing.Point(170, 173);
            this.lReCord.Size = new System.Drawing.Size(260, 18);
            this.lReCord.Text = "微课正在录制中，确定退出吗？";
            // 
            // lCancel
            // 
            this.lCancel.Location = new System.Drawing.Point(500, 159);
            this.lCancel.Visible = false;
            // 
            // cReCord
            // 
            this.cReCord.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S0;
            this.cReCord.Location = new System.Drawing.Point(265, 293);
            this.cReCord.Text = "取消";
            // 
            // cSave
            // 
            this.cSave.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S1;
            this.cSave.Location = new System.Drawing.Point(395, 293);
            this.cSave.Text = "保存(9)";
            // 
            // linfo
            // 
            this.linfo.Location = new System.Drawing.Point(186, 353);
            this.linfo.Size = new System.Drawing.Size(233, 12);
            this.linfo.Text = "如果不保存，您的本次录制内容将会丢失。";
            // 
            // bUnsave
            // 
            this.bUnsave.BackColor = System.Drawing.Color.Transparent;
            this.bUnsave.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S0;
            this.bUnsave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bUnsave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUnsave.ForeColor = System.Drawing.Color.White;
            this.bUnsave.Location = new System.Drawing.Point(75, 293);
            this.bUnsave.Margin = new System.Windows.Forms.Padding(2);
            this.bUnsave.Name = "bUnsave";
            this.bUnsave.Size = new System.Drawing.Size(100, 36);
            this.bUnsave.TabIndex = 8;
            this.bUnsave.Text = "不保存";
            this.bUnsave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bUnsave.Click += new System.EventHandler(this.bUnsave_Click);
            // 
            // MsgClEndRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_CloseR;
            this.Controls.Add(this.bUnsave);
            this.Name = "MsgClEndRecord";
            this.Size = new System.Drawing.Size(600, 405);
            this.Controls.SetChildIndex(this.lReCord, 0);
            this.Controls.SetChildIndex(this.lCancel, 0);
            this.Controls.SetChildIndex(this.cReCord, 0);
            this.Controls.SetChildIndex(this.cSave, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.linfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.bUnsave, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
