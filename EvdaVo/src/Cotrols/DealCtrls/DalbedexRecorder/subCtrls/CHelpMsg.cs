/*
 * Help label panel whose outline is clipped to a rounded rectangle on load, using the path from
 * GetRoundedRectPath as its Region.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.UItool;
using EvdaVo.Contrlers;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public partial class CHelpMsg : UserControl
    {
        public CHelpMsg()
        {
            InitializeComponent();
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GraphicsPath gp = new GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            // The region is built from the size the control has at load; later resizes keep that
            // outline.
            gp = GetRoundedRectPath(rect, 10);
            Region = new Region(gp);

        }
        /// <summary>
        /// 绘制窗口圆角
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = 20; //直径
            // The arc box is a fixed 20 pixels, so each corner is a quarter circle of radius 10.
            // The arcs run clockwise from top-left, and CloseFigure joins them with straight
            // edges.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arcRect, 180, 90);
            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();       //闭合曲线
            return path;
        }
    }
}
