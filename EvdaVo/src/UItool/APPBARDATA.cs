/*
 * Win32 interop layouts. APPBARDATA follows the shell app-bar message structure, whose cbSize must
 * hold the marshalled struct size. COLORREF and BLENDFUNCTION use one-byte packing, so their four
 * byte fields sit back to back as in native code.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaVo.UItool
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct APPBARDATA
    {
        public Int32 cbSize;
        /// <summary>
        /// 窗口句柄
        /// </summary>
        public IntPtr hwnd;
        public Int32 uCallbackMessage;
        public Int32 uEdge;
        public RECT rc;
        public IntPtr lParam; // message specific
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct COLORREF
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;
    }

    public enum BGCOLOR
    {
        NONE=-1
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BLENDFUNCTION
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }
}
