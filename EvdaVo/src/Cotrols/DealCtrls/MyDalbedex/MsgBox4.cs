/*
 * Shows a borderless notice with a localized message and an acknowledge label, and closes itself
 * about three seconds after construction or when the label is clicked. The constructor starts a
 * one-shot System.Timers.Timer whose callback runs on a pool thread, so the close is marshalled
 * back to the UI thread with BeginInvoke.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Timers;
namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    public class MsgBox4 : Form
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblOK;
        /// <summary>
        /// Static, so each new instance replaces the stored reference, but a timer started by an
        /// earlier instance still fires its own handler.
        /// </summary>
        static System.Timers.Timer timer { get; set; }
        public MsgBox4()
        {
            InitializeComponent();
            SetTimeout(3000, () => {
                // BeginInvoke needs a window handle, so the close is skipped when the form has no
                // handle or has already been disposed.
                if (this.IsHandleCreated && !this.IsDisposed) this.BeginInvoke(new Action(this.Close));
            });
            ControlsStyle.SetSubControlsFont(this);
            lblContent.Text= DatabaseHelper.Instance.GetUILanguage("MsgBox_Content", NormalConfig.Current.UILanguage);
            lblOK.Text = DatabaseHelper.Instance.GetUILanguage("MsgBox_OK", NormalConfig.Current.UILanguage);
        }
        private static void SetTimeout(double interval, Action action)
        {
            timer = new System.Timers.Timer(interval);
            // Disabling the timer first makes it fire only once, because System.Timers.Timer
            // repeats by default.
            timer.Elapsed += (s, e) => { ((System.Timers.Timer)s).Enabled = false; action();};
            timer.Enabled = true;
        }
        private void LblOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 自动生成代码

        private System.ComponentModel.IContainer components = null;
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOK = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.BackgroundImage = global::EvdaVo.Properties.Resources.msgBoxBorder;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblOK, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblContent, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.45454F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.54546F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(266, 110);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblOK
            // 
            this.lblOK.AutoSize = true;
            this.lblOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.lblOK.Location = new System.Drawing.Point(3, 71);
            this.lblOK.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(260, 36);
            this.lblOK.TabIndex = 3;
            this.lblOK.Text = "我知道了";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOK.Click += new System.EventHandler(this.LblOK_Click);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.lblContent.Location = new System.Drawing.Point(3, 3);
            this.lblContent.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(260, 68);
            this.lblContent.TabIndex = 2;
            this.lblContent.Text = "微课正在合成中，请稍后......";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MsgBox4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(266, 110);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MsgBox4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QrcodeNew";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
