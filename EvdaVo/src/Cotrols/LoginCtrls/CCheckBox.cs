/*
 * Two label-based check boxes that flip a Checked flag on every click and show a checked or
 * unchecked image from the project resources to match. CCheckBox builds on UcLabelColor with its
 * own font, colors and a left-aligned image, while CCheckBoxb is a plain Label that uses a second
 * pair of images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Global;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;

namespace EvdaVo.Cotrols.LoginCtrls
{
    public class CCheckBox : UcLabelColor
    {
        private System.ComponentModel.IContainer components = null;

        private bool _checked = false;
        /// <summary>
        /// Every assignment reassigns Image, even when the value does not change, so setting
        /// Checked also brings the picture back in line with the state.
        /// </summary>
        public bool Checked
        {
            get => this._checked;
            set
            {
                this._checked = value;
                this.Image = this._checked ? global::EvdaVo.Properties.Resources.chk : global::EvdaVo.Properties.Resources.unchk;
            }
        }

        public CCheckBox()
            : base()
        {
            InitializeComponent();
            this.SelectColor = Color.FromArgb(255, 100, 146, 255);
            this.BackColor = Color.Transparent;
            this.Click += this.CCheckBox_Click;
        }

        /// <summary>
        /// Toggles through the property rather than the field, so the image changes together with
        /// the state.
        /// </summary>
        private void CCheckBox_Click(object sender, EventArgs e) => this.Checked = !this._checked;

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
            this.SuspendLayout();
            this.Font = new Font("微软雅黑", 14f);
            this.ForeColor = System.Drawing.Color.FromArgb(163, 172, 191);
            this.Image= global::EvdaVo.Properties.Resources.unchk;
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Same toggle-on-click behaviour as CCheckBox, but on a plain Label with the chkb and unchkb
    /// images and no font or color setup.
    /// </summary>
    public class CCheckBoxb : Label
    {
        private bool _checked = false;
        public bool Checked
        {
            get => this._checked;
            set
            {
                this._checked = value;
                if (this._checked)
                    this.Image = global::EvdaVo.Properties.Resources.chkb;
                else
                    this.Image = global::EvdaVo.Properties.Resources.unchkb;
            }
        }
        public CCheckBoxb()
            : base()
        {
            this.BackColor = Color.Transparent;
            this.Click += this.CCheckBox_Click;
        }

        private void CCheckBox_Click(object sender, EventArgs e) => this.Checked = !this._checked;
    }
}
