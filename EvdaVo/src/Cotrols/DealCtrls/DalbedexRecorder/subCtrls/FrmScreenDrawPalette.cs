/*
 * Implements a borderless, maximized layered window whose picture comes from bitmaps pushed
 * through UpdateLayeredWindow rather than from normal painting. OnLoad creates a memory DC
 * compatible with the screen DC, sets up per-pixel alpha blending and pushes an empty BitData of
 * the form's size. After that, SetBits pushes all of BitData, and SetSubBits pushes a given bitmap
 * with a dirty rectangle. Each push converts the bitmap to an HBITMAP, selects it into the memory
 * DC and updates the window. It then restores the previous selection and deletes the HBITMAP.
 * Dispose releases the screen DC and deletes the memory DC.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Core.Model.ShapeObject;
using System.Collections.Concurrent;


namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// 用于绘制到屏幕上的窗体类  
    public class FrmScreenDrawPalette : Form
    {
        /// <summary>
        /// 与设备相关的GDI位图
        /// </summary>
        private IntPtr HBitmap = IntPtr.Zero;

        /// <summary>
        /// 窗体本身的GDI对象
        /// </summary>
        private IntPtr OldBits = IntPtr.Zero;

        /// <summary>
        /// 内存GDI对象
        /// </summary>
        private IntPtr MemDc = IntPtr.Zero;

        /// <summary>
        /// 屏幕的GDI对象
        /// </summary>
        private IntPtr ScreenDC { get; set; } = WindowAPI.GetDC(IntPtr.Zero);

        /// <summary>
        /// 透明度结构信息
        /// </summary>
        private BLENDFUNCTION blendFunc = new BLENDFUNCTION();

        /// <summary>
        /// 绘制窗体
        /// </summary>
        public Bitmap BitData { get; set; } = null;

        private System.ComponentModel.IContainer components = null;

        public FrmScreenDrawPalette()
        {
            InitializeComponent();
            // The form starts hidden and appears only when a caller shows it.
            this.Visible = false;
        }

        /// <summary>
        /// 通过指定Bitmap对象更新窗体
        /// </summary>
        /// <param name="opacity">不透明度</param>
        public void SetBits(byte opacity = 255)
        {
            // BitData must be set before this call; OnLoad assigns it before its own first call.
            this.HBitmap = BitData.GetHbitmap(Color.FromArgb(0));
            // The layered window is placed at the form's current Left and Top, so the bitmap
            // appears at that screen position.
            var TopLoc = new POINT(this.Left, this.Top);
            var BitSize = new SIZE(BitData.Width, BitData.Height);
            var SrcLoc = new POINT(0, 0);
            // SourceConstantAlpha scales every pixel's alpha: 255 keeps the bitmap's own alpha and
            // 128 halves it.
            this.blendFunc.SourceConstantAlpha = opacity; //透明度
            // The previous selection is saved and put back before the HBITMAP is deleted, because
            // GDI objects should not be deleted while selected into a DC.
            this.OldBits = WindowAPI.SelectObject(this.MemDc, this.HBitmap);
            if (this.Handle != IntPtr.Zero) WindowAPI.UpdateLayeredWindow(this.Handle, this.ScreenDC, ref TopLoc, ref BitSize, this.MemDc, ref SrcLoc, 0, ref blendFunc, WindowAPI.ULW_ALPHA);
            if (HBitmap != IntPtr.Zero) WindowAPI.SelectObject(MemDc, OldBits);
            if (HBitmap != IntPtr.Zero) WindowAPI.DeleteObject(HBitmap);
            HBitmap = IntPtr.Zero;
            // Processes pending window messages before returning.
            Application.DoEvents();
        }

        /// <summary>
        /// 通过指定Bitmap和点位置对象更新窗体
        /// </summary>
        /// <param name="bit">Bitmap图像</param>
        /// <param name="pt">更新区域位置</param>
        public void SetSubBits(Bitmap bit, Point pt)
        {
            // A null bitmap is ignored. Any other bitmap is disposed at the end, so the caller
            // hands over ownership and must not use it afterwards.
            if (bit == null) return;
            this.HBitmap = bit.GetHbitmap(Color.FromArgb(0));
            var TopLoc = new POINT(0, 0);
            var BitSize = new SIZE(bit.Width, bit.Height);
            POINT ptSrc = new POINT(0, 0);
            blendFunc.SourceConstantAlpha = (byte)255; //透明度
            WindowAPI.UPDATELAYEREDWINDOWINFO info = new WindowAPI.UPDATELAYEREDWINDOWINFO();
            // UpdateLayeredWindowIndirect requires cbSize to hold the structure's size.
            info.cbSize = Marshal.SizeOf(info);
            info.hdcDst = ScreenDC;
            info.pptDst = TopLoc;
            info.psize = BitSize;
            info.hdcSrc = MemDc;
            info.crKey = 0;
            info.pblend = blendFunc;
            info.dwFlags = WindowAPI.ULW_ALPHA;
            // The dirty rectangle at pt, sized to the bitmap, limits which part of the window is
            // refreshed.
            info.prcDirty = new RECT
            {
                Left = pt.X,
                Top = pt.Y,
                Width = bit.Width,
                Height = bit.Height
            };

            this.OldBits = WindowAPI.SelectObject(this.MemDc, this.HBitmap);
            if (this.Handle != IntPtr.Zero) WindowAPI.UpdateLayeredWindowIndirect(this.Handle, ref info);
            if (HBitmap != IntPtr.Zero) WindowAPI.SelectObject(MemDc, OldBits);
            if (HBitmap != IntPtr.Zero) WindowAPI.DeleteObject(HBitmap);
            HBitmap = IntPtr.Zero;
            bit.Dispose();
        }


        /// <summary>
        /// Calls the public Dispose, which runs the Dispose(bool) override below with disposing set
        /// to true.
        /// </summary>
        public void FrmDisposed()
        {
            base.Dispose();
        }

        /// <summary>
        /// 窗体的类样式
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var Params = base.CreateParams;
                // UpdateLayeredWindow only accepts windows that have the WS_EX_LAYERED extended
                // style (0x80000).
                Params.ExStyle |= 0x80000; // This form has to have the WS_EX_LAYERED extended style
                Params.Style |= 0x20000;
                return Params;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The memory DC must exist before the first SetBits, which selects bitmaps into it;
            // Dispose deletes it.
            MemDc = WindowAPI.CreateCompatibleDC(this.ScreenDC);
            // Source-over blending with AC_SRC_ALPHA makes each pixel's own alpha decide its
            // transparency.
            blendFunc.BlendOp = WindowAPI.AC_SRC_OVER;
            blendFunc.AlphaFormat = WindowAPI.AC_SRC_ALPHA;
            blendFunc.BlendFlags = 0;
            // The initial BitData matches the form's size; a new Bitmap starts with every pixel
            // zero, which is fully transparent.
            BitData = new Bitmap(this.Width, this.Height);
            SetBits(255);
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (e == null) return;
            // Closing is cancelled before the Closing handlers run when the form has an Owner, so
            // by default such a form stays open and is released through FrmDisposed or Dispose.
            if (Owner != null) e.Cancel = true;//取消窗体关闭
            base.OnClosing(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // These styles are applied once a handle exists, and UpdateStyles pushes them to the
            // live window.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.
            this.SetStyle(ControlStyles.UserPaint, true); // 双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 窗体销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            ///释放之前的句柄
            if (HBitmap != IntPtr.Zero) WindowAPI.DeleteObject(HBitmap);
            // The screen DC was obtained with GetDC(IntPtr.Zero) when the form was constructed, so
            // it is released with the same null window handle.
            if (ScreenDC != IntPtr.Zero) WindowAPI.ReleaseDC(IntPtr.Zero, ScreenDC);
            if (MemDc != IntPtr.Zero) WindowAPI.DeleteDC(MemDc);
            base.Dispose(disposing);
        }

        #region 窗体设计器代码

        /// <summary>
        /// No border, no taskbar entry and a maximized state make the window cover the screen it
        /// opens on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScreenDrawPalette));
            this.SuspendLayout();
            // 
            // ScreenDrawPalette
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmScreenDrawPalette";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sketchpad";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
