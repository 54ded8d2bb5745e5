using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// Lets the user drag the window a control stands in (a title bar, a tool bar) by that control.
    /// </summary>
    public class TopMouseMove
    {
        private readonly Control control;
        // Cursor position relative to the window while the left button is down.
        private Point offset;
        private bool isDown;

        public TopMouseMove(Control control)
        {
            this.control = control;
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            control.MouseUp += Control_MouseUp;
        }

        /// <summary>
        /// The control no longer moves its window.
        /// </summary>
        public void UnRegister()
        {
            control.MouseDown -= Control_MouseDown;
            control.MouseMove -= Control_MouseMove;
            control.MouseUp -= Control_MouseUp;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            Form form = control.FindForm();
            if (e.Button != MouseButtons.Left || form == null)
            {
                return;
            }
            isDown = true;
            offset = new Point(Cursor.Position.X - form.Left, Cursor.Position.Y - form.Top);
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            Form form = control.FindForm();
            if (isDown && e.Button == MouseButtons.Left && form != null && form.WindowState == FormWindowState.Normal)
            {
                form.Location = new Point(Cursor.Position.X - offset.X, Cursor.Position.Y - offset.Y);
            }
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            isDown = false;
        }
    }
}
