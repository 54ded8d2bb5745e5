using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// A borderless layered window showing a bitmap with its own per-pixel alpha over the screen (the pause
    /// sign over the video, the subtitle line); a click on it raises E_ScreanHandler. After UnOpt it lets
    /// the mouse through to the windows below.
    /// </summary>
    public class FullScrnContForm : Form
    {
        private const int WS_EX_LAYERED = 0x80000;
        private const int WS_EX_TRANSPARENT = 0x20;

        public event EventHandler E_ScreanHandler;

        private readonly Bitmap firstBitmap;
        private bool isClickThrough;

        public FullScrnContForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public FullScrnContForm(Bitmap bitmap) : this()
        {
            firstBitmap = bitmap;
            Size = bitmap.Size;
        }

        /// <summary>
        /// Mouse input passes through the window (set before it is shown).
        /// </summary>
        public void UnOpt()
        {
            isClickThrough = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_LAYERED;
                if (isClickThrough)
                {
                    cp.ExStyle |= WS_EX_TRANSPARENT;
                }
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (firstBitmap != null)
            {
                SetBits(firstBitmap, 255);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            E_ScreanHandler?.Invoke(this, e);
        }

        /// <summary>
        /// Shows the bitmap, its alpha kept, at the window's place, with the whole window's opacity (0-255).
        /// </summary>
        public void SetBits(Bitmap bitmap, byte opacity)
        {
            IntPtr screenDc = WindowAPI.GetDC(IntPtr.Zero);
            IntPtr memDc = WindowAPI.CreateCompatibleDC(screenDc);
            IntPtr hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
            IntPtr oldBitmap = WindowAPI.SelectObject(memDc, hBitmap);
            POINT topLoc = new POINT(Left, Top);
            SIZE size = new SIZE(bitmap.Width, bitmap.Height);
            POINT srcLoc = new POINT(0, 0);
            BLENDFUNCTION blend = new BLENDFUNCTION
            {
                BlendOp = WindowAPI.AC_SRC_OVER,
                BlendFlags = 0,
                SourceConstantAlpha = opacity,
                AlphaFormat = WindowAPI.AC_SRC_ALPHA
            };
            WindowAPI.UpdateLayeredWindow(Handle, screenDc, ref topLoc, ref size, memDc, ref srcLoc, 0, ref blend, WindowAPI.ULW_ALPHA);
            WindowAPI.SelectObject(memDc, oldBitmap);
            WindowAPI.DeleteObject(hBitmap);
            WindowAPI.DeleteDC(memDc);
            WindowAPI.ReleaseDC(IntPtr.Zero, screenDc);
        }
    }
}
