/*
 * Header strip for an options panel, with two tab labels, a close button and a painted bar under
 * the selected tab. Clicking a label greys every label and colours the clicked one. It then stores
 * the label's position in drawPtSel, passes its Tag as an index to MsgCtrl.Current.Change and
 * repaints. OnPaint reads drawPtSel to place the bar.
 */
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using EvdaVo.Contrlers;
using System;
using System.Drawing;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.subctrols
{
    public partial class UcOptionsHead : UserControl
    {
        /// <summary>
        /// X holds the left edge of the selected label, which OnPaint uses; Y stores that label's
        /// width.
        /// </summary>
        Point drawPtSel = new Point();

        public UcOptionsHead()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            ControlsStyle.SetSubControlsFont(this);

            lblGeneralOptions.Text = DatabaseHelper.Instance.GetUILanguage("UcOptionsHead_GeneralOptions", NormalConfig.Current.UILanguage);
            lblRecordOptions.Text = DatabaseHelper.Instance.GetUILanguage("UcOptionsHead_RecordingOptions", NormalConfig.Current.UILanguage);

            // Starting at the General label makes the first paint mark it as selected.
            drawPtSel.X = lblGeneralOptions.Location.X;
            drawPtSel.Y = lblGeneralOptions.Width;

            foreach (Control c in tlpFrame.Controls)
            {
                // The handler casts sender to Label, so every child of tlpFrame is expected to be
                // a label.
                c.Click += LMenu0_Click;
            }
        }

        /// <summary>
        /// 绘制头部分割线和菜单选中标记
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // The bar is 8 px tall at the bottom and inset by 1/8 of the General label's width.
            // For a width of 78 it starts at X+9 and is 58 px wide.
            Graphics g = e.Graphics;

            //绘制一条头部文字分割线
            using (Pen p = new Pen(GLobalMsg.HeadLineColor,4))
            {
                int lastEnd = this.Height - 2;
                // At a height of 60 the 4 px line is centred at y=58.
                g.DrawLine(p, new Point(0, lastEnd), new Point(this.Width, lastEnd));
            }

            //绘制菜单选中
            g.FillRectangle(new SolidBrush(GLobalMsg.ItemSelectColor), new Rectangle(drawPtSel.X + lblGeneralOptions.Width / 8, this.Height - 8, lblGeneralOptions.Width * 3 / 4, 8));
        }

        /// <summary>
        /// 菜单切换响应
        /// </summary>
        private void LMenu0_Click(object sender, EventArgs e)
        {
            colorClear();
            this.Invoke(new Action(() =>
            {
                Label l = sender as Label;
                l.ForeColor = GLobalMsg.ItemSelectColor;
                drawPtSel.X = l.Location.X;
                drawPtSel.Y = l.Width;

                // Tag "0" or "1" becomes the index of the options page to show.
                MsgCtrl.Current.Change(Convert.ToInt32(l.Tag));
                this.Invalidate();
            }));
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            MsgCtrl.Current.Close();
        }

        /// <summary>
        /// 收集所有颜色置灰
        /// </summary>
        private void colorClear()
        {
            foreach (Control l in tlpFrame.Controls)
            {
                l.ForeColor = GlobalDalbedexPlay.NormalColor;
            }
        }
    }
}
