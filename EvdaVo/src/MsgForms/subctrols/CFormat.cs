/*
 * A small rounded panel of three stacked labels shows one DateTime in different format strings and
 * reports which label was clicked. Setlabel fills the labels in Controls order. A click on any
 * label raises SelectHandler with that label's TabIndex (0, 1 or 2) passed as the sender, and
 * hovering shades the label light blue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SytaRo;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;

namespace EvdaVo.MsgForms.subctrols
{
    public class CFormat : UserControl
    {
        private System.Windows.Forms.Label l1;
        private System.Windows.Forms.Label l2;
        private System.Windows.Forms.Label l3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The sender is the clicked label's TabIndex as a boxed int, and the event args are null.
        /// </summary>
        public event EventHandler SelectHandler;
        public CFormat()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Every child label shares the same handlers, so the handlers tell labels apart by the
            // sender.
            foreach (Control item in Controls)
            {
                item.Click += new EventHandler(CFormat_Click);
                item.MouseEnter += new EventHandler(CFormat_MouseEnter);
                item.MouseLeave += new EventHandler(CFormat_MouseLeave);
            }
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        /// <param name="DrawData"></param>
        public void Setlabel(List<string> DrawData,DateTime dt)
        {
            // Fills labels in Controls order, l1 then l2 then l3, formatting dt with each string,
            // for example "HH:mm". Fewer than three strings leaves the remaining labels unchanged;
            // more than three fails on the Controls indexer.
            int i = 0;
            foreach (var item in DrawData)
            {
                Controls[i++].Text = dt.ToString(item);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The rounded region is computed once at load, so a later resize keeps the old shape.
            GraphicsPath path = ControlsStyle.GetRoundedRectPath(ClientRectangle, 5);
            Region = new Region(path);
        }        

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen pen = new Pen(Color.FromArgb(255, 235, 235, 235), 2))
            {
                // The border is inset 2 px so the 2 px pen stays inside the clipped region.
                GraphicsPath path = ControlsStyle.GetRoundedRectPath(new Rectangle(2, 2, Width - 4, Height - 4), 5);
                g.DrawPath(pen, path);
            }
        }

        private void CFormat_Click(object sender, EventArgs e)
        {
            // Uses TabIndex as the choice index, which matches the label order 0, 1, 2 set in
            // InitializeComponent.
            SelectHandler?.Invoke(((Control)sender).TabIndex, null);
        }

        private void CFormat_MouseEnter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.FromArgb(255, 208, 221, 250);
        }

        private void CFormat_MouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three 31 px labels at y 0, 33 and 64 fill the 95 px-high control.
        /// </summary>
        private void InitializeComponent()
        {
            this.l1 = new System.Windows.Forms.Label();
            this.l2 = new System.Windows.Forms.Label();
            this.l3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l1
            // 
            this.l1.BackColor = System.Drawing.Color.Transparent;
            this.l1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l1.Location = new System.Drawing.Point(0, 0);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(110, 31);
            this.l1.TabIndex = 0;
            this.l1.Text = "time";
            this.l1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l2
            // 
            this.l2.BackColor = System.Drawing.Color.Transparent;
            this.l2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l2.Location = new System.Drawing.Point(0, 33);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(110, 31);
            this.l2.TabIndex = 1;
            this.l2.Text = "time";
            this.l2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l3
            // 
            this.l3.BackColor = System.Drawing.Color.Transparent;
            this.l3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l3.Location = new System.Drawing.Point(0, 64);
            this.l3.Name = "l3";
            this.l3.Size = new System.Drawing.Size(110, 31);
            this.l3.TabIndex = 2;
            this.l3.Text = "time";
            this.l3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.l1);
            this.Controls.Add(this.l2);
            this.Controls.Add(this.l3);
            this.Name = "CFormat";
            this.Size = new System.Drawing.Size(110, 95);
            this.ResumeLayout(false);
        }
    }
}
