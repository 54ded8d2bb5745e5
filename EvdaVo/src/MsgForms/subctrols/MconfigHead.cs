/*
 * Draws a settings header with tab labels, a bottom underline and a highlight bar beneath the
 * selected tab, and forwards clicks to MsgCtrl.Current. One shared handler recolours the labels,
 * moves the bar via drawPtSel, repaints, then switches the page by the label's numeric Tag.
 */
using EvdaVo.Contrlers;
using EvdaVo.Global;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.subctrols
{
    public partial class MconfigHead : UserControl
    {
        /// <summary>
        /// 绘制选中状态用
        /// </summary>
        Point drawPtSel = new Point();
        /// <summary>
        /// 构造
        /// </summary>
        public MconfigHead()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The highlight starts under the first label; X holds the bar's left edge and Y a
            // label width.
            drawPtSel.X = LMenu0.Location.X;
            drawPtSel.Y = LMenu0.Width;
            // Every child of tblayout gets the handler, so each needs an integer Tag.
            foreach (Control c in tblayout.Controls)
            {
                c.Click += new EventHandler(LMenu0_Click);
            }
        }
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Pen p = new Pen(GLobalMsg.HeadLineColor, 4))
            {
                // A 4 px line centred at Height-2, e.g. y 58 at the 60 px designer height.
                int Y = this.Height - 2;
                g.DrawLine(p, new Point(0, Y), new Point(this.Width, Y));
            }
            // The bar is indented LMenu0.Width/8 and is three quarters of its width; a 78 px label
            // gives 9 px in, 58 px wide.
            g.FillRectangle(new SolidBrush(GLobalMsg.ItemSelectColor), new Rectangle(drawPtSel.X + LMenu0.Width / 8, this.Height - 8, LMenu0.Width * 3 / 4, 8));
        }
        /// <summary>
        /// 配置菜单切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LMenu0_Click(object sender, EventArgs e)
        {
            colorClear();
            Label l = sender as Label;
            l.ForeColor = GLobalMsg.ItemSelectColor;
            drawPtSel.X = l.Location.X;
            drawPtSel.Y = l.Width;
            this.Invalidate();
            // The Tag ("0" or "1" in the designer) picks the page.
            MsgCtrl.Current.Change(Convert.ToInt32(l.Tag));
        }
        /// <summary>
        /// 关闭配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Close_Click(object sender, EventArgs e)
        {
            MsgCtrl.Current.Close();
        }
        /// <summary>
        /// 标签选中清除
        /// </summary>
        void colorClear()
        {
            foreach (Control c in tblayout.Controls)
            {
                c.ForeColor = GlobalDalbedexPlay.NormalColor;
            }
        }
    }
}
