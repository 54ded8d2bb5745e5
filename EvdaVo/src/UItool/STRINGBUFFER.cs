/*
 * Marshals a fixed 512-character inline text buffer using the platform's default character set.
 */
using System.Runtime.InteropServices;

namespace EvdaVo.UItool
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct STRINGBUFFER
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string szText;
    }
}
