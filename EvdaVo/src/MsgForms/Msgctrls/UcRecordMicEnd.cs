/*
 * End-of-recording dialog that extends UcRecordEnd with an extra do-not-save button and localized
 * texts. The constructor sets the final size, fonts and texts, then copies the save button's text
 * into SaveLocationText. A click on lblUnSave reports Abort through GetResult.
 */
using SytaRo;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Properties;
using MibeRa.CoreHelper.SoftwareHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// UsRecordMicEnd
    /// </summary>
    public class UcRecordMicEnd : UcRecordEnd
    {
        /// <summary>
        /// Label that acts as the do-not-save button; InitializeComponent wires its click to
        /// BUnsave_Click.
        /// </summary>
        protected Label lblUnSave;
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcRecordMicEnd()
        {
            InitializeComponent();
            // Size is set again after InitializeComponent, so the panel is 600 by 405 whatever the
            // base layout used.
            Width = 600;
            Height = 405;

            // Fonts are applied before the texts are loaded, so the localized strings are measured
            // in the final font.
            ControlsStyle.SetSubControlsFont(this);

            this.lblRecordEnd.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicEnd_RecordEnd", NormalConfig.Current.UILanguage);
            this.lblUnSave.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicEnd_UnSave", NormalConfig.Current.UILanguage);
            this.lblContinueRecord.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicEnd_ContinueRecord", NormalConfig.Current.UILanguage);
            this.lblSaveLocation.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicEnd_SaveLocation", NormalConfig.Current.UILanguage);
            this.lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordMicEnd_Info", NormalConfig.Current.UILanguage);
            //默认文字
            SaveLocationText = lblSaveLocation.Text;
        }

        /// <summary>
        /// 不保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BUnsave_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Abort);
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
            this.lblUnSave = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // CountDownTimer
            // 
            this.CountDownTimer.Enabled = true;
            // 
            // panel1
            // 
            this.panel1.Location = new Point(59, 213);
            // 
            // lblRecordEnd
            // 
            this.lblRecordEnd.AutoSize = false;
            this.lblRecordEnd.Font = new Font("微软雅黑", 13F);
            this.lblRecordEnd.Location = new Point(2, 173);
            this.lblRecordEnd.Size = new Size(596, 24);
            this.lblRecordEnd.Text = "微课正在录制中，确定退出吗？";
            this.lblRecordEnd.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblCancel
            // 
            this.lblCancel.Location = new Point(500, 159);
            this.lblCancel.Visible = false;
            // 
            // lblContinueRecord
            // 
            this.lblContinueRecord.Location = new Point(220, 281);
            this.lblContinueRecord.Text = "继续录制";
            // 
            // lblSaveLocation
            // 
            this.lblSaveLocation.Location = new Point(383, 281);
            this.lblSaveLocation.Text = "保存本地(2)";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(186, 353);
            this.lblInfo.Size = new Size(236, 17);
            this.lblInfo.Text = "如果不保存，您的本次录制内容将会丢失。";
            // 
            // lblUnSave
            // 
            this.lblUnSave.BackColor = Color.Transparent;
            this.lblUnSave.BackgroundImageLayout = ImageLayout.Zoom;
            this.lblUnSave.FlatStyle = FlatStyle.Flat;
            this.lblUnSave.Font = new Font("微软雅黑", 9F);
            this.lblUnSave.ForeColor = Color.White;
            this.lblUnSave.Image = Resources.Msg_S2;
            this.lblUnSave.Location = new Point(63, 281);
            this.lblUnSave.Margin = new Padding(2);
            this.lblUnSave.Name = "lblUnSave";
            this.lblUnSave.Size = new Size(129, 48);
            this.lblUnSave.TabIndex = 8;
            this.lblUnSave.Text = "不保存";
            this.lblUnSave.TextAlign = ContentAlignment.MiddleCenter;
            this.lblUnSave.Click += new EventHandler(this.BUnsave_Click);
            // 
            // UcRecordMicEnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Resources.Msg_CloseR;
            this.Controls.Add(this.lblUnSave);
            this.Name = "UcRecordMicEnd";
            this.Size = new Size(600, 405);
            this.Controls.SetChildIndex(this.lblRecordEnd, 0);
            this.Controls.SetChildIndex(this.lblCancel, 0);
            this.Controls.SetChildIndex(this.lblContinueRecord, 0);
            this.Controls.SetChildIndex(this.lblSaveLocation, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.lblUnSave, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
