/*
 * Holds Win32 interop structures and flag enums for taskbar queries, layered-window blending,
 * hooks, memory status, thread execution state and synthetic mouse input, along with the app's own
 * enums for mouse, region and delegate use. The sequential layouts and the packing keep each field
 * in the order and size the native side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 需要划分区域的背景
    /// </summary>
    public enum BGCOLOR
    {
        NONE = -1,

    }

    /// <summary>
    /// 任务栏信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct APPBARDATA
    {
        /// <summary>
        /// For the shell app-bar call, cbSize must hold this structure's marshalled size before the
        /// call.
        /// </summary>
        public int cbSize;
        /// <summary>
        /// The handle and lParam are pointer-sized, as in the native layout.
        /// </summary>
        public IntPtr hwnd;
        public int uCallbackMessage;
        public int uEdge;
        public RECT rc;
        public IntPtr lParam;
    }

    /// <summary>
    /// 透明混合参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BLENDFUNCTION
    {
        /// <summary>
        /// Field order matches the GDI BLENDFUNCTION, and Pack 1 keeps the structure at 4 bytes.
        /// </summary>
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }

    /// <summary>
    /// 颜色值
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct COLORREF
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;
    }

    /// <summary>
    /// 选择区域
    /// </summary>
    /// <param name="rectcopy"></param>
    public delegate void Del_SelectRect(System.Drawing.Rectangle rectcopy);

    /// <summary>
    /// 鼠标左键状态
    /// </summary>
    internal enum E_LEFTMOUSESTATUS
    {
        FREE = 0,
        MOVE = 1,
        DRAG = 2,
        CUT = 3,
        ROT = 4
    }

    /// <summary>
    /// 线程执行状态
    /// </summary>
    [Flags]
    public enum ExecutionFlag : uint
    {
        /// <summary>
        /// These values match the SetThreadExecutionState flags; combining them with Continuous
        /// keeps the request in effect until it is changed.
        /// </summary>
        System = 1,
        Display = 2,
        Continuous = 0x80000000
    }

    /// <summary>
    /// 钩子回调
    /// </summary>
    internal delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// 内存信息
    /// </summary>
    internal struct MEMORY_INFO
    {
        /// <summary>
        /// The layout matches MEMORYSTATUSEX, so dwLength must be set to the structure's size
        /// before the query.
        /// </summary>
        public uint dwLength;
        public uint dwMemoryLoad;
        public ulong ullTotalPhys;
        public ulong ullAvailPhys;
        public ulong ullTotalPageFile;
        public ulong ullAvailPageFile;
        public ulong ullTotalVirtual;
        public ulong ullAvailVirtual;
        public ulong ullAvailExtendedVirtual;
    }

    /// <summary>
    /// 鼠标按键
    /// </summary>
    internal enum MouseButton
    {
        /// <summary>
        /// The values equal the LeftDown, RightDown and MiddleDown bits of MouseEventFlag.
        /// </summary>
        Left = 2,
        Right = 8,
        Middle = 32
    }

    /// <summary>
    /// 鼠标事件标志
    /// </summary>
    [Flags]
    public enum MouseEventFlag : uint
    {
        /// <summary>
        /// The values match the mouse_event flags; Absolute makes coordinates span 0 to 65535
        /// across the screen, not pixels.
        /// </summary>
        Move = 0x0001,
        LeftDown = 0x0002,
        LeftUp = 0x0004,
        RightDown = 0x0008,
        RightUp = 0x0010,
        MiddleDown = 0x0020,
        MiddleUp = 0x0040,
        XDown = 0x0080,
        XUp = 0x0100,
        Wheel = 0x0800,
        VirtualDesk = 0x4000,
        Absolute = 0x8000
    }

    /// <summary>
    /// 鼠标事件类型
    /// </summary>
    internal enum MouseEventType
    {
        None = 0,
        MouseDown = 1,
        MouseUp = 2,
        DoubleClick = 3,
        MouseWheel = 4,
        MouseMove = 5
    }

    /// <summary>
    /// 区域
    /// </summary>
    [Serializable]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Width;
        public int Height;
    }

    /// <summary>
    /// 带角度的文本区域
    /// </summary>
    [Serializable]
    public struct RECTTEXT
    {
        public int Left;
        public int Top;
        public int Width;
        public int Height;
        public float Angle;
    }

    /// <summary>
    /// 文本缓冲
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct STRINGBUFFER
    {
        /// <summary>
        /// The text is marshalled inline as a fixed 512-character field, so longer text is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string szText;
    }
}
