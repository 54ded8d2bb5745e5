using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 拖动控件时在父容器中移动该控件
    /// </summary>
    public class TopMouseMoveCtrl
    {
        private Point downPoint;

        private bool isDown;

        public TopMouseMoveCtrl(Control ctrl)
        {
            ctrl.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) { isDown = true; downPoint = Control.MousePosition; } };
            ctrl.MouseMove += (s, e) =>
            {
                if (!isDown) return;
                Point cur = Control.MousePosition;
                ctrl.Location = new Point(ctrl.Left + cur.X - downPoint.X, ctrl.Top + cur.Y - downPoint.Y);
                downPoint = cur;
            };
            ctrl.MouseUp += (s, e) => isDown = false;
        }
    }
}
