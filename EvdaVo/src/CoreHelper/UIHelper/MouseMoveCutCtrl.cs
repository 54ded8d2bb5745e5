using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 拖动内部控件（如图片框）时移动它的父控件（画布元素），报告父控件的新区域；松开鼠标时通知区域变化
    /// </summary>
    public class MouseMoveCutCtrl
    {
        /// <summary>
        /// 左键已松开（拖动结束）
        /// </summary>
        public static bool IsLeftMouseUp { get; set; } = true;

        /// <summary>
        /// Reports the proposed bounds of the parent. This class never moves the parent itself.
        /// </summary>
        public event Del_SelectRect EPicRecieveRectHandler;

        private Point downPoint;

        private bool isDown;

        private bool isMoved;

        public MouseMoveCutCtrl(Control ctrl)
        {
            ctrl.MouseDown += Ctrl_MouseDown;
            ctrl.MouseMove += Ctrl_MouseMove;
            ctrl.MouseUp += Ctrl_MouseUp;
        }

        private void Ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            isDown = true;
            isMoved = false;
            // This flag is static and shared with MouseMoveDragCtrl, so any press by either class
            // clears it.
            IsLeftMouseUp = false;
            // Screen coordinates stay fixed while the control moves under the cursor. Client
            // coordinates would shift with it.
            downPoint = Control.MousePosition;
        }

        private void Ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            // The size is kept. A parent at (100,50), with the mouse going from (300,200) to
            // (310,195), gives (110,45).
            Control target = ((Control)sender).Parent;
            if (!isDown || target == null) return;
            Point cur = Control.MousePosition;
            // A move event with no change of position reports nothing and leaves isMoved false.
            if (cur == downPoint) return;
            isMoved = true;
            Rectangle rect = new Rectangle(target.Left + cur.X - downPoint.X, target.Top + cur.Y - downPoint.Y, target.Width, target.Height);
            // Each delta is taken since the last event and added to the current position, so the
            // rect tracks the mouse only if every reported rect is applied.
            downPoint = cur;
            EPicRecieveRectHandler?.Invoke(rect);
        }

        private void Ctrl_MouseUp(object sender, MouseEventArgs e)
        {
            // A release with no left press in this object, such as a right click, is ignored.
            if (!isDown) return;
            isDown = false;
            IsLeftMouseUp = true;
            Control target = ((Control)sender).Parent;
            // A click without any movement raises no profile event.
            if (isMoved && target != null)
                MouseMoveDragCtrl.RaiseProfile(target);
        }

        /// <summary>
        /// This must get the same control passed to the constructor. Until then the control's
        /// events keep this object alive.
        /// </summary>
        public void UnRegMosuse(Control ctrl)
        {
            ctrl.MouseDown -= Ctrl_MouseDown;
            ctrl.MouseMove -= Ctrl_MouseMove;
            ctrl.MouseUp -= Ctrl_MouseUp;
        }
    }

    /// <summary>
    /// 拖动控件：在右、下边框内拖动改变大小，其余位置拖动移动位置；报告新区域，松开鼠标时通知区域变化
    /// </summary>
    public class MouseMoveDragCtrl
    {
        /// <summary>
        /// 画布元素的区域经鼠标改变后（松开鼠标时）发出，sender 为该元素
        /// </summary>
        public static event EventHandler EProfileHandler;

        public event Del_SelectRect EPicRecieveRectHandler;

        /// <summary>
        /// 边框宽度：此范围内拖动为改变大小
        /// </summary>
        private const int Frame = 10;

        private Point downPoint;

        private bool isDown, isMoved, sizeW, sizeH;

        public MouseMoveDragCtrl(Control ctrl)
        {
            ctrl.MouseDown += Ctrl_MouseDown;
            ctrl.MouseMove += Ctrl_MouseMove;
            ctrl.MouseUp += Ctrl_MouseUp;
        }

        internal static void RaiseProfile(Control ctrl)
        {
            EProfileHandler?.Invoke(ctrl, EventArgs.Empty);
        }

        private void Ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Control ctrl = (Control)sender;
            isDown = true;
            isMoved = false;
            MouseMoveCutCtrl.IsLeftMouseUp = false;
            // The resize zones are the last Frame pixels: for a width of 200, X from 190 up. In
            // the corner, both width and height change.
            sizeW = e.X >= ctrl.Width - Frame;
            sizeH = e.Y >= ctrl.Height - Frame;
            downPoint = Control.MousePosition;
        }

        private void Ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDown) return;
            Control ctrl = (Control)sender;
            Point cur = Control.MousePosition;
            if (cur == downPoint) return;
            isMoved = true;
            int dx = cur.X - downPoint.X, dy = cur.Y - downPoint.Y;
            // Bounds are read fresh on each event, so the same rule about applying each reported
            // rect holds here.
            Rectangle rect = ctrl.Bounds;
            if (sizeW || sizeH)
            {
                // The size never drops below 20 px. A width of 200 with dx -190 gives 20.
                if (sizeW) rect.Width = Math.Max(2 * Frame, rect.Width + dx);
                if (sizeH) rect.Height = Math.Max(2 * Frame, rect.Height + dy);
            }
            else
            {
                rect.Offset(dx, dy);
            }
            downPoint = cur;
            EPicRecieveRectHandler?.Invoke(rect);
        }

        private void Ctrl_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isDown) return;
            isDown = false;
            MouseMoveCutCtrl.IsLeftMouseUp = true;
            if (isMoved) RaiseProfile((Control)sender);
        }

        public void UnRegMosuse(Control ctrl)
        {
            ctrl.MouseDown -= Ctrl_MouseDown;
            ctrl.MouseMove -= Ctrl_MouseMove;
            ctrl.MouseUp -= Ctrl_MouseUp;
        }
    }
}
