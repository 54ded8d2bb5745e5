using System;
using System.Runtime.InteropServices;

namespace EvdaVo.UItool
{
    /// <summary>
    /// Sequential layout, so field order and widths must not change. dwLength is expected to hold
    /// the struct size before the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct MEMORY_INFO
    {
        //当前数据结构大小(字节)
        public UInt32 dwLength;

        /// <summary>
        /// 内存负载
        /// </summary>
        public UInt32 dwMemoryLoad;

        /// <summary>
        /// 总物理内存大小
        /// </summary>
        public UInt64 ullTotalPhys;

        /// <summary>
        /// 剩余物理内存大小
        /// </summary>
        public UInt64 ullAvailPhys;

        /// <summary>
        /// 交换文件总大小
        /// </summary>
        public UInt64 ullTotalPageFile;

        /// <summary>
        /// 剩余交换文件大小
        /// </summary>
        public UInt64 ullAvailPageFile;

        /// <summary>
        /// 总虚拟内存大小
        /// </summary>
        public UInt64 ullTotalVirtual;

        /// <summary>
        /// 剩余虚拟内存大小
        /// </summary>
        public UInt64 ullAvailVirtual;

        /// <summary>
        /// 保留 这个值始终为0
        /// </summary>
        public UInt64 ullAvailExtendedVirtual;
    }
}
