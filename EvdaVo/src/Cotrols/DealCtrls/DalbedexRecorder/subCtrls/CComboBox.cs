/*
 * Draws a combo-box look itself (text, a chevron and a rounded border) and uses a CMouseHoverMsg
 * window as its drop-down list. Callers fill Items and then call ItemAdd, which copies the items
 * into the popup list and sizes it. Clicking the control toggles the popup just below it, and the
 * main form's LocationChanged keeps the popup there while it is visible. When the popup reports a
 * non-empty choice through E_SelectHandler, Text is replaced and SelectedIndexChanged is raised.
 */
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{

    public class CComboBox : UserControl
    {
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Hides the inherited Control.Text; OnPaint draws this field, and setting it repaints the
        /// control.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                Invalidate();
            }
        }
        private string text = string.Empty;

        private CMouseHoverMsg cMouseHoverMsg = new CMouseHoverMsg();

        private IContainer components = null;

        public CComboBox()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        public void ItemAdd()
        {
            // Rebuilds the list each time, so a repeat call replaces the items rather than
            // appending them; the popup height allows at most 10 rows, e.g. 25 items of height 20
            // give 10 × 20 + 4 = 204.
            cMouseHoverMsg.listData.Items.Clear();
            foreach (var item in Items)
            {
                cMouseHoverMsg.listData.Items.Add(item);
            }

            //height=item*+4边框
            cMouseHoverMsg.Height = Math.Min(cMouseHoverMsg.listData.Items.Count, 10) * cMouseHoverMsg.listData.ItemHeight + 4;
            cMouseHoverMsg.BackColor = Color.White;
        }

        public List<string> Items { get => items; set => items = value; }

        private List<string> items = new List<string>();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;// 开启双缓冲
                cp.Style |= 0x00020000; //WS_MINIMIZEBOX
                return cp;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // These handlers are wired here rather than in the constructor, so the drop-down only
            // opens once the control has loaded.
            Click += Label1_Click;
            cMouseHoverMsg.E_SelectHandler += ListData_SelectedIndexChanged;

            if (CenterCtrl.Instance.FrmMain != null)
                CenterCtrl.Instance.FrmMain.LocationChanged += _fmain_LocationChanged;
            cMouseHoverMsg.Visible = false;
            cMouseHoverMsg.BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            ControlsStyle.SetGraphicsStyle(g);
            // At the default height of 36 with a 9-point font, the text top is (36 - 9 - 4) / 2 =
            // 11.
            using (Font fnt = ControlsStyle.SetControlFont(this.Font))
                g.DrawString(Text, fnt, Brushes.Black, new Point(8, (Height - (int)Font.Size - 4) / 2));
            #region 绘制下拉的三角 
            PointF[] pt = new PointF[3];
            int len = Height / 5;
            int top = Height / 4;
            int posx = Height * 2 / 3;
            // At the default 200x36 size, len is 7, top is 9 and posx is 24, so the chevron runs
            // from (179, 11) and (165, 11) down to its tip at (172, 23).
            pt[2] = new PointF(Width - posx - 4, top * 3 - 4);
            pt[0] = new PointF(pt[2].X + len, top + 2);
            pt[1] = new PointF(pt[2].X - len, top + 2);
            // The chevron is blue while the popup is open and grey otherwise, which is why
            // opening, closing and selecting all invalidate the control.
            if (cMouseHoverMsg.Visible)
            {
                using (Pen pen = new Pen(new SolidBrush(Color.FromArgb(100, 146, 255)), 1))
                {
                    g.DrawLine(pen, pt[0].X, pt[0].Y, pt[2].X, pt[2].Y);
                    g.DrawLine(pen, pt[1].X, pt[1].Y, pt[2].X, pt[2].Y);
                }
            }
            else
            {
                using (Pen pen = new Pen(new SolidBrush(Color.FromArgb(178, 178, 178)), 1))
                {
                    g.DrawLine(pen, pt[0].X, pt[0].Y, pt[2].X, pt[2].Y);
                    g.DrawLine(pen, pt[1].X, pt[1].Y, pt[2].X, pt[2].Y);
                }
            }

            #endregion
            using (Pen pen = new Pen(new SolidBrush(Color.FromArgb(178, 178, 178)), 1))
            {
                GraphicsPath path = ControlsStyle.GetRoundedRectPath(new Rectangle(0, 0, Width, Height), 2);
                g.DrawPath(pen, path);
            }

        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x14) return;  // Ignore WM_ERASEBKGND completely.
            // Exceptions thrown while the base class handles a message are discarded and do not
            // propagate.
            try
            {
                base.WndProc(ref m);
            }
            catch
            {                

            }
        }
        private void _fmain_LocationChanged(object sender, EventArgs e)
        {
            if (cMouseHoverMsg.Visible)
            {
                // Uses the same placement as on click: 5 pixels below the control's bottom edge,
                // in screen coordinates.
                var pt = this.PointToScreen(new Point());
                cMouseHoverMsg.Location = new Point(pt.X, pt.Y + 5 + this.Height);
            }
        }
        private void Label1_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
            // The same click both opens and closes the popup; only opening repositions it, matches
            // its width to the control and makes the main form its owner.
            cMouseHoverMsg.Visible = !cMouseHoverMsg.Visible;
            if (cMouseHoverMsg.Visible)
            {
                var pt = this.PointToScreen(new Point());
                cMouseHoverMsg.Location = new Point(pt.X, pt.Y + 5 + this.Height);
                cMouseHoverMsg.Width = this.Width;
                cMouseHoverMsg.Owner = CenterCtrl.Instance.FrmMain;
                cMouseHoverMsg.TopMost = true;
                cMouseHoverMsg.Show();
            }
            this.Invalidate();
            }));
        }

        private void ListData_SelectedIndexChanged(string sender)
        {
            // The selected text arrives as the string parameter; an empty string leaves Text
            // unchanged and only repaints.
            if (sender != "")
            {
                Text = sender;
                // The sender is the selected string and the args are null.
                SelectedIndexChanged?.Invoke(sender, null);
            }
            else
                Invalidate();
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
            this.SuspendLayout();
            // 
            // CComboBox
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "CComboBox";
            this.Size = new Size(200, 36);
            this.ResumeLayout(false);
        }
    }
}
