/*
 * A label that paints itself as a radio button: a circle at the left edge with the text beside it.
 * A click checks this button and unchecks every other CRadioButton with the same parent. AutoCheck
 * gates both the click behavior and the hover coloring, so with it off the button only changes
 * through Checked. The setters for AutoCheck, Checked and ForeColorback invalidate the control so
 * the next paint reflects them. While checked, the text is always drawn in
 * GLobalMsg.ItemSelectColor, so ForeColor only shows while unchecked.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{

    /// <summary>
    /// 一种带选中状态的label 继承于Label
    /// </summary>
    public class CRadioButton : Label
    {
        #region 属性
        private Boolean _checked = false;
        /// <summary>
        /// 是否自动选中
        /// </summary>
        private Boolean autocheck = true;
        /// <summary>
        /// 是否自动选中
        /// </summary>
        public Boolean AutoCheck
        {
            get { return autocheck; }
            set
            {
                this.autocheck = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Setting this does not uncheck siblings or change ForeColor; only the click handler keeps
        /// the group exclusive.
        /// </summary>
        public Boolean Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        private Color forecolorbk = Color.Black;
        /// <summary>
        /// 选中文本色
        /// </summary>
        public Color ForeColorback
        {
            get { return forecolorbk; }
            set
            {
                forecolorbk = value;
                this.Invalidate();
            }
        }
        #endregion

        public CRadioButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Selectable lets the label take focus, which a plain Label does not.
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
            UpdateStyles();
            this.AutoSize = false;
            this.MouseEnter += new EventHandler(CLabel_MouseEnter);
            this.MouseLeave += new EventHandler(CLabel_MouseLeave);
            Click += RbtPaint_Click;
        }
        /// <summary>
        /// 绘制方法
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The circle's box is a square of side Height-4, 2 pixels from the top; for a
            // 24-pixel-high control that is (0,2,20,20).
            Rectangle rt = new Rectangle(new Point(0, 2), new Size(this.Height - 4, this.Height - 4));
            Graphics gs = e.Graphics;
            gs.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gs.SmoothingMode = SmoothingMode.AntiAlias;
            gs.CompositingQuality = CompositingQuality.HighQuality;
            SolidBrush drawTextBrush;
            if (Checked == true)
            {
                // Checked, with the 24-pixel example: the box shrinks to (5,7,10,10) for the
                // filled dot, then grows to (2,4,16,16) for the 2-pixel ring.
                rt.Inflate(-5, -5);
                gs.FillEllipse(new SolidBrush(Color.FromArgb(255, 100, 146, 255)), rt);
                rt.Inflate(3, 3);
                using (Pen winPen = new Pen(Color.FromArgb(255, 100, 146, 255), 2))
                {
                    gs.DrawEllipse(winPen, rt);
                }
                drawTextBrush = new SolidBrush(EvdaVo.Global.GLobalMsg.ItemSelectColor);
            }
            else
            {
                // Unchecked draws only the gray ring, at the same (2,4,16,16) as the checked ring,
                // so both states line up.
                rt.Inflate(-2, -2);
                using (Pen winPen = new Pen(Color.FromArgb(255, 85, 85, 85), 2))
                {
                    gs.DrawEllipse(winPen, rt);
                }
                drawTextBrush = new SolidBrush(this.ForeColor);
            }
            //绘制文本
            rt.Inflate(2, 2);
            StringFormat strFormat;
            // Text starting with a character above 127 is aligned to the bottom instead of the
            // vertical center; empty text takes the centered branch.
            if (string.IsNullOrEmpty(Text) || Text[0] <= 127)
            {
                strFormat = new StringFormat()
                {
                    Alignment = StringAlignment.Near,//文字对齐方式
                    LineAlignment = StringAlignment.Center
                };
            }
            else
            {
                strFormat = new StringFormat()
                {
                    Alignment = StringAlignment.Near,//文字对齐方式
                    LineAlignment = StringAlignment.Far
                };
            }


            // The five leading spaces push the text clear of the circle, since the text is drawn
            // across the whole client area.
            gs.DrawString("     " + Text, Font, drawTextBrush, ClientRectangle, strFormat);

        }

        /// <summary>
        /// 左键点击事件
        /// </summary>
        private void RbtPaint_Click(object sender, EventArgs e)
        {
            // With AutoCheck off a click changes nothing.
            if (this.autocheck == true)
            {
                this.ForeColor = EvdaVo.Global.GLobalMsg.ItemSelectColor;
                this.Checked = true;
                if (this.Parent != null)
                {
                    foreach (Control control in this.Parent.Controls)
                    {
                        if (control is CRadioButton)
                        {
                            // Siblings are told apart by reference, so every other radio button
                            // in the same parent is unchecked whatever its Name.
                            if (control != this)
                            {
                                this.ForeColor = this.ForeColorback;
                                ((CRadioButton)control).Checked = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hover coloring touches only unchecked buttons with AutoCheck on; leaving restores
        /// ForeColorback and entering sets ItemSelectColor.
        /// </summary>
        private void CLabel_MouseLeave(object sender, EventArgs e)
        {
            if (this.autocheck == true)
            {
                if (this._checked == false)
                {
                    this.ForeColor =this.ForeColorback;
                    this.Invalidate();
                }
            }
          
        }

        private void CLabel_MouseEnter(object sender, EventArgs e)
        {
            if (this.autocheck == true)
            {
                if (this._checked == false)
                {
                    this.ForeColor = EvdaVo.Global.GLobalMsg.ItemSelectColor;
                    this.Invalidate();
                }
            }
          
           
        }


    }
}
