/*
 * Asks whether to quit the application, with a countdown from 10 on the exit button. The
 * constructor swaps the inherited buttons' places, images and texts. A one-second timer started in
 * OnLoad counts down. Either click stops the timer, then reports Cancel to continue or OK to quit;
 * running out reports Abort. All results go through the inherited GetResult.
 */
using EvdaVo.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgIsCloseForm : MsgCloseForm
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may change cSave and call
        /// GetResult directly.
        /// </summary>
        private Timer timer = new Timer();
        private int num = 10;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MsgIsCloseForm()
        {
            InitializeComponent();
            picTop.Visible = false;
            this.lReCord.Text = "确定要退出鹿课·Look吗？";
            // Centres the title: a 250 px label in the 440 px width gets X = 95.
            this.lReCord.Location = new Point((this.Width - this.lReCord.Width) / 2, this.lReCord.Location.Y);

            Point p = cSave.Location;
            Point p2 = cReCord.Location;
            this.cSave.Location = p2;
            this.cSave.BackgroundImage = Properties.Resources.Msg_S0;
            this.cSave.Text = string.Format("退出（{0}）", num);

            this.cReCord.Location = p;
            this.cReCord.BackgroundImage = Properties.Resources.Msg_S1;
            this.cReCord.Text = "继续使用";
            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
        }
        public void Stop()
        {
            timer.Stop();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            timer.Start();
        }
        protected override void cReCord_Click(object sender, EventArgs e)
        {
            // Stopping first keeps a later tick from reporting a second result.
            timer.Stop();
            GetResult(DialogResult.Cancel);
        }
        protected override void cSave_Click(object sender, EventArgs e)
        {
            timer.Stop();
            GetResult(DialogResult.OK);
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            num--;
            this.cSave.Text = string.Format("退出（{0}）", num);
            // From 10, nine ticks (about nine seconds) bring num to 1. The button last reads
            // 退出（1）, and Abort marks the timeout apart from an explicit OK.
            if (num == 1)
            {
                timer.Stop();
                GetResult(DialogResult.Abort);
            }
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
            // lReCord
            // 
            this.lReCord.Location = new System.Drawing.Point(95, 137);
            // 
            // cSave
            // 
            this.cSave.Location = new System.Drawing.Point(256, 177);
            // 
            // cReCord
            // 
            this.cReCord.Location = new System.Drawing.Point(86, 177);
            // 
            // MsgIsCloseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_Close;
            this.Name = "MsgIsCloseForm";
            this.Size = new System.Drawing.Size(440, 250);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
