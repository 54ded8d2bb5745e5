using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// 分层（逐像素透明）覆盖窗体：暂停提示图（点击即继续）、字幕层
    /// </summary>
    public class FullScrnContForm : Form
    {
        /// <summary>
        /// 点击覆盖层
        /// </summary>
        public event EventHandler E_ScreanHandler;

        private readonly Bitmap bitInit;

        private IntPtr ScreenDC = WindowAPI.GetDC(IntPtr.Zero);

        private IntPtr MemDc = IntPtr.Zero;

        private BLENDFUNCTION blendFunc = new BLENDFUNCTION();

        /// <summary>
        /// 不响应鼠标（鼠标穿透）
        /// </summary>
        private bool isUnOpt = false;

        public FullScrnContForm() : this(null)
        {
        }

        public FullScrnContForm(Bitmap bit)
        {
            this.bitInit = bit;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            if (bit != null) this.Size = bit.Size;
            MemDc = WindowAPI.CreateCompatibleDC(this.ScreenDC);
            blendFunc.BlendOp = WindowAPI.AC_SRC_OVER;
            blendFunc.AlphaFormat = WindowAPI.AC_SRC_ALPHA;
            blendFunc.BlendFlags = 0;
            this.Click += (s, e) => E_ScreanHandler?.Invoke(this, e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80000; // WS_EX_LAYERED
                if (isUnOpt) cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (bitInit != null) SetBits(bitInit, 255);
        }

        /// <summary>
        /// 鼠标穿透，不再响应点击
        /// </summary>
        public void UnOpt()
        {
            isUnOpt = true;
            if (this.IsHandleCreated) this.RecreateHandle();
        }

        /// <summary>
        /// 用位图（含透明度）更新窗体
        /// </summary>
        public void SetBits(Bitmap bit, byte opacity)
        {
            if (bit == null) return;
            IntPtr hBitmap = bit.GetHbitmap(Color.FromArgb(0));
            POINT topLoc = new POINT(this.Left, this.Top);
            SIZE bitSize = new SIZE(bit.Width, bit.Height);
            POINT srcLoc = new POINT(0, 0);
            blendFunc.SourceConstantAlpha = opacity;
            IntPtr oldBits = WindowAPI.SelectObject(MemDc, hBitmap);
            if (this.Handle != IntPtr.Zero)
                WindowAPI.UpdateLayeredWindow(this.Handle, ScreenDC, ref topLoc, ref bitSize, MemDc, ref srcLoc, 0, ref blendFunc, WindowAPI.ULW_ALPHA);
            WindowAPI.SelectObject(MemDc, oldBits);
            if (hBitmap != IntPtr.Zero) WindowAPI.DeleteObject(hBitmap);
        }

        protected override void Dispose(bool disposing)
        {
            if (ScreenDC != IntPtr.Zero) WindowAPI.ReleaseDC(IntPtr.Zero, ScreenDC);
            if (MemDc != IntPtr.Zero) WindowAPI.DeleteDC(MemDc);
            ScreenDC = IntPtr.Zero;
            MemDc = IntPtr.Zero;
            base.Dispose(disposing);
        }
    }
}
