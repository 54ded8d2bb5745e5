using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.MsgForms.Msgctrls;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// A dimming cover laid over the owner window, with the message panel (MsgBase) centred on it in its own
    /// top-most MsgFmCenter form (a form cannot be see-through and opaque in parts at once).
    /// </summary>
    public class MsgFormBase : Form
    {
        public MsgFmCenter msgCenter = new MsgFmCenter();
        private MsgBase msgBase;
        // Space left above the panel for the top image (Intial with an image).
        private int topSpace;

        public MsgFormBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.5;
        }

        /// <summary>
        /// Puts the panel in the centre form, at its own size.
        /// </summary>
        public void Intial(MsgBase msgBase)
        {
            this.msgBase = msgBase;
            msgBase.Location = new Point(0, topSpace);
            msgCenter.ClientSize = new Size(msgBase.Width, msgBase.Height + topSpace);
            msgCenter.Controls.Add(msgBase);
        }

        /// <summary>
        /// As Intial(msgBase), with the image shown on top of the panel, dis pixels above it.
        /// </summary>
        public void Intial(MsgBase msgBase, Bitmap img, int dis)
        {
            Intial(msgBase);
            msgBase.TopImg(img);
            if (img != null)
            {
                msgBase.picTop.Top = dis;
            }
        }

        /// <summary>
        /// For panels with their own background image: an almost clear cover and a plain rectangular centre form
        /// whose white shows through.
        /// </summary>
        public void IntialTransport(MsgBase msgBase)
        {
            Opacity = 0.01;
            msgCenter.IsRectBounds = true;
            msgCenter.BackColor = Color.White;
            msgCenter.TransparencyKey = Color.White;
            Intial(msgBase);
        }

        /// <summary>
        /// Repaints the cover and the panel.
        /// </summary>
        public void RefreshWf()
        {
            Refresh();
            msgCenter.Refresh();
            msgBase?.Refresh();
        }

        /// <summary>
        /// Switches the panel to another of its pages.
        /// </summary>
        public void ChangeItem(int item)
        {
            msgBase?.ChangeItem(item);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            PlaceCenter();
            msgCenter.Owner = this;
            msgCenter.TopMost = TopMost;
            msgCenter.Show();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            PlaceCenter();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceCenter();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (msgCenter.IsHandleCreated)
            {
                msgCenter.Visible = Visible;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            msgCenter.Close();
            base.OnFormClosed(e);
        }

        private void PlaceCenter()
        {
            msgCenter.Location = new Point(Left + (Width - msgCenter.Width) / 2, Top + (Height - msgCenter.Height) / 2);
        }
    }
}
