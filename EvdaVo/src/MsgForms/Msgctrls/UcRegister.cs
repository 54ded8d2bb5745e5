/*
 * Product activation panel. The user types a serial number into a code box and confirms by
 * clicking lblRegister or by finishing input; both run Sure_Click. A code that passes the local
 * check goes to PermissionsCtrl.Current.ProductActivation with ActivateResults as callback, and an
 * invalid one only shows the error label. The outcome, or a cancel click, is reported by setting
 * PermissionsCtrl.Current.DialogResult.
 */
using DalbedexCommon;
using EvdaVo.Cotrols.LoginCtrls;
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaRo;
using MibeRa.CoreHelper.SoftwareHelper;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// 注册界面
    /// </summary>
    public class UcRegister : MsgBase
    {
        private Label lblInfo;
        private Label lblNote;
        private Label lblTag;
        protected Label lblCancel;
        protected Label lblRegister;
        private CActiveCodeBox tInput;
        /// <summary>
        /// Error label, hidden in the constructor and shown again whenever the code is rejected by
        /// the local check or by activation.
        /// </summary>
        public Label lblErrorTag;
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcRegister()
        {
            InitializeComponent();
            lblErrorTag.Visible = false;
            this.tInput.GrayShowStr = "请输入产品序列号";
            // Finishing input in the code box runs the same handler as the register button.
            this.tInput.InputFiniHander += this.Sure_Click;
            SetStyle(ControlStyles.UserPaint, true);
            this.lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcRegister_Info", NormalConfig.Current.UILanguage);
            this.lblErrorTag.Text = DatabaseHelper.Instance.GetUILanguage("UcRegister_ErrorTag", NormalConfig.Current.UILanguage);
            this.lblCancel.Text = DatabaseHelper.Instance.GetUILanguage("UcRegister_Cancel", NormalConfig.Current.UILanguage);
            this.lblRegister.Text = DatabaseHelper.Instance.GetUILanguage("UcRegister_Register", NormalConfig.Current.UILanguage);
            this.lblNote.Text = DatabaseHelper.Instance.GetUILanguage("UcRegister_Note", NormalConfig.Current.UILanguage);
            this.lblTag.Text = DatabaseHelper.Instance.GetUILanguage("UcRegister_Tag", NormalConfig.Current.UILanguage);
        }

        /// <summary>
        /// 加载窗体级
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The code box is set up only at load, and focus is then placed in it so typing can
            // start at once.
            this.tInput.Inital(4);
            this.tInput.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics; //实例化Graphics对象

            using (Pen p = new Pen(Color.LightGray, 1))
            {
                // The frame is 5 pixels larger than tInput on each side, with corner radius 5.
                // With tInput at (71, 204) and sized 452 by 22, it spans (66, 199) to (528, 231).
                System.Drawing.Drawing2D.GraphicsPath gp = ControlsStyle.GetRoundedRectPath(new Rectangle(this.tInput.Location.X - 5, this.tInput.Location.Y - 5, this.tInput.Width + 10, this.tInput.Height + 10), 5);
                g.DrawPath(p, gp);
            }
        }

        private void Sure_Click(object sender, EventArgs e)
        {
            // JudgeData screens the typed code before any activation request; UpStr is the value
            // sent.
            if (this.tInput.JudgeData())
            {
                PermissionsCtrl.Current.ProductActivation(ActivateResults, this.tInput.UpStr);
            }
            else
            {
                this.lblErrorTag.Text = "请输入正确的产品序列号";
                this.lblErrorTag.Visible = true;
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            PermissionsCtrl.Current.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 激活结果
        /// </summary>
        /// <param name="isValid"></param>
        private void ActivateResults(bool isValid)
        {
            // When the callback arrives on another thread, it is re-run on the UI thread through
            // Invoke, because the labels may only be changed there.
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { ActivateResults(isValid); }));
            else
            {
                if (isValid)
                {
                    this.lblErrorTag.Visible = false;
                    // Setting the shared DialogResult is how success reaches the caller;
                    // Cancel_Click uses the same route with Cancel.
                    PermissionsCtrl.Current.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.lblErrorTag.Visible = true;
                    this.lblErrorTag.Text = "请输入正确的产品序列号";
                }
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

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblErrorTag = new Label();
            this.lblNote = new Label();
            this.lblTag = new Label();
            this.lblCancel = new Label();
            this.lblRegister = new Label();
            this.tInput = new CActiveCodeBox();
            ((ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new Font("微软雅黑", 12F);
            this.lblInfo.Location = new Point(145, 146);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(314, 21);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "请输入序列号，激活产品可进行微课录制～";
            // 
            // lblErrorTag
            // 
            this.lblErrorTag.AutoSize = true;
            this.lblErrorTag.Font = new Font("微软雅黑", 9F);
            this.lblErrorTag.ForeColor = Color.FromArgb(255, 42, 15);
            this.lblErrorTag.Location = new Point(62, 249);
            this.lblErrorTag.Name = "lblErrorTag";
            this.lblErrorTag.Size = new Size(140, 17);
            this.lblErrorTag.TabIndex = 4;
            this.lblErrorTag.Text = "序列号无效，请重新输入";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new Font("微软雅黑", 9F);
            this.lblNote.ForeColor = Color.FromArgb(163, 172, 191);
            this.lblNote.Location = new Point(181, 350);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(240, 17);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "注： 序列号可在产品包装激活码卡片中找到";
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Font = new Font("微软雅黑", 9F);
            this.lblTag.ForeColor = Color.FromArgb(163, 172, 191);
            this.lblTag.Location = new Point(181, 374);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new Size(242, 17);
            this.lblTag.TabIndex = 1;
            this.lblTag.Text = "没有序列号？联系我们: 400-0000-000 转 0";
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = Color.Transparent;
            this.lblCancel.BackgroundImage = Resources.Msg_S0;
            this.lblCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.lblCancel.FlatStyle = FlatStyle.Flat;
            this.lblCancel.Font = new Font("微软雅黑", 9F);
            this.lblCancel.ForeColor = Color.White;
            this.lblCancel.Location = new Point(156, 289);
            this.lblCancel.Margin = new Padding(2);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new Size(112, 36);
            this.lblCancel.TabIndex = 8;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // lblRegister
            // 
            this.lblRegister.BackColor = Color.Transparent;
            this.lblRegister.BackgroundImage = Resources.Msg_S1;
            this.lblRegister.BackgroundImageLayout = ImageLayout.Zoom;
            this.lblRegister.FlatStyle = FlatStyle.Flat;
            this.lblRegister.Font = new Font("微软雅黑", 9F);
            this.lblRegister.ForeColor = Color.White;
            this.lblRegister.Location = new Point(326, 289);
            this.lblRegister.Margin = new Padding(2);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new Size(112, 36);
            this.lblRegister.TabIndex = 8;
            this.lblRegister.Text = "立即激活";
            this.lblRegister.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRegister.Click += new EventHandler(this.Sure_Click);
            // 
            // tInput
            // 
            this.tInput.BorderStyle = BorderStyle.None;
            this.tInput.Font = new Font("微软雅黑", 12F);
            this.tInput.GrayShowStr = null;
            this.tInput.Location = new Point(71, 204);
            this.tInput.Name = "tInput";
            this.tInput.Size = new Size(452, 22);
            this.tInput.TabIndex = 4;
            // 
            // UcRegister
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Resources.Msg_CloseR;
            this.Controls.Add(this.tInput);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblErrorTag);
            this.Controls.Add(this.lblTag);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblInfo);
            this.Name = "UcRegister";
            this.Size = new Size(600, 405);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.Controls.SetChildIndex(this.lblTag, 0);
            this.Controls.SetChildIndex(this.lblErrorTag, 0);
            this.Controls.SetChildIndex(this.lblCancel, 0);
            this.Controls.SetChildIndex(this.lblRegister, 0);
            this.Controls.SetChildIndex(this.tInput, 0);
            ((ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
