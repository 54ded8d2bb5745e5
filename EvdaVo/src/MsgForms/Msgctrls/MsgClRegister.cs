/*
 * Collects a product serial number and checks it in two stages. Finishing input in the code box or
 * clicking the activate label runs Sure_Click. Sure_Click first validates locally with JudgeData,
 * and only then hands the text to MsgRightCtrl.Current.JudgeRegisterSuc with dowork as the
 * callback. dowork moves onto the UI thread and either sets OK on the host or shows the error
 * line. The cancel label sets Cancel on the same host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.LogCtrls;
using EvdaVo.Properties;
using EvdaVo.UItool;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgClRegister : MsgBase
    {
        private System.Windows.Forms.Label lHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        protected Label cReCord;
        protected Label button1;
        private CActiveCodeBox tInput;
        public Label lerr;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MsgClRegister()
        {
            InitializeComponent();
            // Hidden until a check fails; both failure paths overwrite its designer text before
            // showing it.
            lerr.Visible = false;
            tInput.GrayShowStr = "请输入产品序列号";
            tInput.InputFiniHander += Sure_Click;
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Prepared and focused on load so typing goes straight into the box.
            tInput.Inital(4);
            tInput.Focus();
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen p = new Pen(Color.LightGray, 1f))
            {
                // The border is the input box grown by 5 px on each side: the box at (71,204), 452
                // by 19, gives a rectangle at (66,199), 462 by 29, with corner radius 5.
                System.Drawing.Drawing2D.GraphicsPath path = CoreHelper.UIHelper.ControlsStyle.GetRoundedRectPath(new Rectangle(tInput.Location.X-5, tInput.Location.Y-5,
                    tInput.Width+10, tInput.Height+10), 5);

                g.DrawPath(p, path);
            }


        }

        private void Sure_Click(object sender, EventArgs e)
        {
            if (tInput.JudgeData())
            {
                MsgRightCtrl.Current.JudgeRegisterSuc(dowork,tInput.UpStr);
            }
            else
            {
                lerr.Text = "请输入正确的产品序列号";
                lerr.Visible = true;
            }

        }
        private void cancel_Click(object sender, EventArgs e)
        {
            MsgRightCtrl.Current.DialogResult = DialogResult.Cancel;
        }
        void dowork(bool isRight)
        {
            // Invoke keeps the label and DialogResult updates on the control's thread, since the
            // callback may arrive from another thread.
            this.Invoke(new Action(() =>
            {
                if (isRight)
                {
                    lerr.Visible = false;
                    MsgRightCtrl.Current.DialogResult = DialogResult.OK;
                }
                else
                {
                    lerr.Visible = true;
                    lerr.Text = "请输入正确的产品序列号";
                }
            }));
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
            this.lHeader = new System.Windows.Forms.Label();
            this.lerr = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cReCord = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Label();
            this.tInput = new EvdaVo.Cotrols.LogCtrls.CActiveCodeBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // lHeader
            // 
            this.lHeader.AutoSize = true;
            this.lHeader.Font = new System.Drawing.Font("宋体", 12F);
            this.lHeader.Location = new System.Drawing.Point(145, 146);
            this.lHeader.Name = "lHeader";
            this.lHeader.Size = new System.Drawing.Size(312, 16);
            this.lHeader.TabIndex = 1;
            this.lHeader.Text = "请输入序列号，激活产品可进行微课录制～";
            // 
            // lerr
            // 
            this.lerr.AutoSize = true;
            this.lerr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(42)))), ((int)(((byte)(15)))));
            this.lerr.Location = new System.Drawing.Point(62, 249);
            this.lerr.Name = "lerr";
            this.lerr.Size = new System.Drawing.Size(137, 12);
            this.lerr.TabIndex = 4;
            this.lerr.Text = "序列号无效，请重新输入";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.label1.Location = new System.Drawing.Point(181, 350);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "注： 序列号可在产品包装激活码卡片中找到";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(172)))), ((int)(((byte)(191)))));
            this.label2.Location = new System.Drawing.Point(181, 374);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(239, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "没有序列号？联系我们: 400-0000-000 转 9";
            // 
            // cReCord
            // 
            this.cReCord.BackColor = System.Drawing.Color.Transparent;
            this.cReCord.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S0;
            this.cReCord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cReCord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cReCord.ForeColor = System.Drawing.Color.White;
            this.cReCord.Location = new System.Drawing.Point(156, 289);
            this.cReCord.Margin = new System.Windows.Forms.Padding(2);
            this.cReCord.Name = "cReCord";
            this.cReCord.Size = new System.Drawing.Size(112, 36);
            this.cReCord.TabIndex = 8;
            this.cReCord.Text = "取消";
            this.cReCord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cReCord.Click += new System.EventHandler(this.cancel_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_S1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(326, 289);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 36);
            this.button1.TabIndex = 8;
            this.button1.Text = "立即激活";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button1.Click += new System.EventHandler(this.Sure_Click);
            // 
            // tInput
            // 
            this.tInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tInput.Font = new System.Drawing.Font("宋体", 12F);
            this.tInput.GrayShowStr = null;
            this.tInput.Location = new System.Drawing.Point(71, 204);
            this.tInput.Name = "tInput";
            this.tInput.Size = new System.Drawing.Size(452, 19);
            this.tInput.TabIndex = 4;
            // 
            // MsgClRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::EvdaVo.Properties.Resources.Msg_CloseR;
            this.Controls.Add(this.tInput);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cReCord);
            this.Controls.Add(this.lerr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lHeader);
            this.Name = "MsgClRegister";
            this.Size = new System.Drawing.Size(600, 405);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.lHeader, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lerr, 0);
            this.Controls.SetChildIndex(this.cReCord, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.tInput, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
