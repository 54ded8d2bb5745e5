/*
 * Implements a horizontal slider in which a thumb picture (pmove) moves over a blue fill panel
 * (pshow) that tracks it. Clicks on the control or the fill, and left-button drags of the thumb,
 * all pass an X pixel to getvalue. getvalue maps that pixel linearly onto Minvalue..Maxvalue,
 * assigns Value and then moves the thumb through movebar. SetValue works the other way, placing
 * the thumb for a given value without assigning Value or raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    /// <summary>
    /// 自定义进度条控件
    /// </summary>
    public class CRollPx : UserControl
    {
        private PictureBox pmove;
        private Panel pshow;

        /// <summary>
        /// 值改变时发生
        /// </summary>
        public event EventHandler E_ValueChHandler;

        /// <summary>
        /// 获取或设置当前位置
        /// </summary>
        public int Value
        {
            get { return valuei; }
            set
            {
                valuei = value;
                // Raises the event on every assignment, even when the value is unchanged; the
                // sender is the boxed int value and the args are null, so handlers must cast
                // sender.
                E_ValueChHandler?.Invoke(valuei, null);
            }
        }

        private int valuei = 1;

        /// <summary>
        /// Holds the last pixel X passed to getvalue; movebar clamps it and uses it as both the
        /// thumb position and the fill width.
        /// </summary>
        private int movei = 1;
        /// <summary>
        /// True only between a left-button press on the thumb and the next mouse-up, so plain
        /// hovering over the thumb does not move it.
        /// </summary>
        private bool isSel = false;

        /// <summary>
        /// 滑块的最大值
        /// </summary>
        public int Maxvalue = 10;

        /// <summary>
        /// 滑块的最小值
        /// </summary>
        public int Minvalue = 1;

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CRollPx()
        {
            InitializeComponent();
            this.MouseDown += CRollPx_MouseDown;
            pmove.MouseDown += Pmove_MouseDown;
            pmove.MouseMove += Pmove_MouseMove;
            pmove.MouseUp += Pmove_MouseUp;
            pshow.MouseDown += CRollPx_MouseDown;
            // getvalue(0) leaves Value at Minvalue with the thumb and fill at pixel 0; Minvalue or
            // Maxvalue changed after construction does not re-run this.
            valuei = Minvalue;
            getvalue(0);
        }
        /// <summary>
        /// 设置滑块到指定位置
        /// </summary>
        /// <param name="frame"></param>
        public void SetValue(int frame = 1)
        {
            if (frame <= Minvalue)
            {
                pmove.Location = new Point(0, pmove.Location.Y);
            }
            else if (frame >= Maxvalue)
            {
                pmove.Location = new Point(this.Width - pmove.Width, pmove.Location.Y);
            }
            else
            {
                // The usable track is Width - Height pixels; at the default 120x17 size with range
                // 1..10, frame 5 gives d = 9/103 ≈ 0.087 and x = (int)(4 / 0.087) = 45.
                int m = Maxvalue - Minvalue;
                int n = this.Width - this.Height;
                double d = (double)m / (double)n;
                int x = (int)((frame - Minvalue) / d);
                pmove.Location = new Point(x, pmove.Location.Y);
            }
            // Here the fill reaches the thumb's centre, whereas movebar sets it to the thumb's
            // left edge.
            pshow.Width = pmove.Location.X + pmove.Width / 2;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centres the 4-pixel fill vertically; at height 17 that is (17 - 4) / 2 + 1 = 7.
            pshow.Location = new Point(0, (this.Height - pshow.Height) / 2 + 1);            
        }

        #region "鼠标事件处理"
        private void CRollPx_MouseDown(object sender, MouseEventArgs e)
        {
            getvalue(e.X);
        }
        private void Pmove_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) isSel = true;
        }
        private void Pmove_MouseMove(object sender, MouseEventArgs e)
        {
            if (isSel) getpt(e);
        }
        private void Pmove_MouseUp(object sender, MouseEventArgs e)
        {
            getpt(e);
            isSel = false;
        }
        private void getpt(MouseEventArgs e)
        {
            Point pt = pmove.PointToScreen(e.Location);
            pt = PointToClient(pt);
            getvalue(pt.X);
        }
        #endregion
        private void getvalue(int x)
        {
            movei = x;
            int m = Maxvalue - Minvalue;
            int n = this.Width - this.Height;
            double d = (double)m / (double)n;
            // Inverse of SetValue: at the default size, x = 50 gives 1 + (int)(50 × 9/103) = 1 + 4
            // = 5.
            int v = Minvalue + (int)(d*x);

            // The value is clamped before it is assigned, so the event fires with the clamped
            // value.
            if (v < Minvalue) v = Minvalue;
            else if (v > Maxvalue) v = Maxvalue;
            Value = v;
           
            movebar();
        }
        private void movebar()
        {
            if (movei < 0) movei = 0;
            else if (movei > this.Width - this.Height) movei = this.Width - this.Height;
            pmove.Location = new Point(movei, pmove.Location.Y);
            pshow.Width = movei;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pmove = new PictureBox();
            this.pshow = new Panel();
            ((ISupportInitialize)this.pmove).BeginInit();
            this.SuspendLayout();
            // 
            // pmove
            // 
            this.pmove.BackColor = Color.Transparent;
            this.pmove.BackgroundImage = EvdaVo.Properties.Resources.RollPt;
            this.pmove.BackgroundImageLayout = ImageLayout.Center;
            this.pmove.Location = new Point(5, 1);
            this.pmove.Margin = new Padding(2);
            this.pmove.Name = "pmove";
            this.pmove.Size = new Size(18, 16);
            this.pmove.TabIndex = 1;
            this.pmove.TabStop = false;
            // 
            // pshow
            // 
            this.pshow.BackColor = Color.FromArgb(16, 129, 255);
            this.pshow.Location = new Point(-1, 7);
            this.pshow.Margin = new Padding(0);
            this.pshow.Name = "pshow";
            this.pshow.Size = new Size(18, 4);
            this.pshow.TabIndex = 2;
            // 
            // CRollPx
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = EvdaVo.Properties.Resources.Rolline;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.Controls.Add(this.pmove);
            this.Controls.Add(this.pshow);
            this.DoubleBuffered = true;
            this.Margin = new Padding(2);
            this.Name = "CRollPx";
            this.Size = new Size(120, 17);
            ((ISupportInitialize)this.pmove).EndInit();
            this.ResumeLayout(false);
        }
    }
}
