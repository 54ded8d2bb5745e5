using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 拖动控件时移动它所在的顶级窗体（标题栏、工具条拖动）
    /// </summary>
    public class TopMouseMove
    {
        private readonly Control handle;

        private Point downPoint;

        private bool isDown;

        public TopMouseMove(Control handle)
        {
            this.handle = handle;
            handle.MouseDown += Handle_MouseDown;
            handle.MouseMove += Handle_MouseMove;
            handle.MouseUp += Handle_MouseUp;
        }

        private void Handle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            isDown = true;
            downPoint = Control.MousePosition;
        }

        private void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDown) return;
            Form form = handle.FindForm();
            if (form == null) return;
            Point cur = Control.MousePosition;
            form.Location = new Point(form.Left + cur.X - downPoint.X, form.Top + cur.Y - downPoint.Y);
            downPoint = cur;
        }

        private void Handle_MouseUp(object sender, MouseEventArgs e)
        {
            isDown = false;
        }

        public void UnRegister()
        {
            handle.MouseDown -= Handle_MouseDown;
            handle.MouseMove -= Handle_MouseMove;
            handle.MouseUp -= Handle_MouseUp;
        }
    }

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
