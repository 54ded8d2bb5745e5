using System;

namespace EvdaVo.UItool
{
    /// <summary>
    /// Each value is a single bit, so values combine. A left click is LeftDown | LeftUp = 0x0006.
    /// With Absolute, coordinates are absolute instead of relative to the last position.
    /// </summary>
    [Flags]
    public enum MouseEventFlag : uint
    {
        /// <summary>
        /// 移动
        /// </summary>
        Move = 0x0001,

        /// <summary>
        /// 左Down
        /// </summary>
        LeftDown = 0x0002,

        /// <summary>
        /// 左Up
        /// </summary>
        LeftUp = 0x0004,

        /// <summary>
        /// 右Down
        /// </summary>
        RightDown = 0x0008,

        /// <summary>
        /// 右Up
        /// </summary>
        RightUp = 0x0010,

        /// <summary>
        /// 中Down
        /// </summary>
        MiddleDown = 0x0020,

        /// <summary>
        /// 中Up
        /// </summary>
        MiddleUp = 0x0040,

        /// <summary>
        /// XDown
        /// </summary>
        XDown = 0x0080,

        /// <summary>
        /// XUp
        /// </summary>
        XUp = 0x0100,

        /// <summary>
        /// 滚轮
        /// </summary>
        Wheel = 0x0800,

        /// <summary>
        /// 虚拟桌面
        /// </summary>
        VirtualDesk = 0x4000,

        /// <summary>
        /// 绝对位置
        /// </summary>
        Absolute = 0x8000
    }
}
