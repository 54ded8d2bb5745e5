using System;

namespace EvdaVo.UItool
{
    /// <summary>
    /// Values combine with bitwise OR. Continuous is the high bit 0x80000000, which is why the type
    /// is uint.
    /// </summary>
    [Flags]
    public enum ExecutionFlag : uint
    {
        /// <summary>
        /// 开启系统不待机模式
        /// </summary>
        System = 0x00000001,

        /// <summary>
        /// 监视器(显示器)不待机模式
        /// </summary>
        Display = 0x00000002,

        /// <summary>
        /// 结束设置(返回默认设置)
        /// </summary>
        Continuous = 0x80000000,
    }
}
