using System;
using System.Runtime.InteropServices;

// EvdaVo's namespace, kept in MibeRa: MibeRa's UserInfoHelper and EvdaVo both use it, and EvdaVo
// stands above MibeRa.
namespace EvdaVo.CoreHelper.SoftwartHelper
{
    public static class WindowsSystemHelper
    {
        private const uint SDC_APPLY = 0x80;

        [DllImport("user32.dll")]
        private static extern int SetDisplayConfig(uint numPathArrayElements, IntPtr pathArray, uint numModeInfoArrayElements, IntPtr modeInfoArray, uint flags);

        /// <summary>
        /// The operating system's name and version, as sent with the error log.
        /// </summary>
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// Sets how the screens are used, in the order of Windows' projection choices: 1 this
        /// screen only, 2 duplicate, 3 extend, 4 second screen only (SDC_TOPOLOGY_INTERNAL,
        /// CLONE, EXTEND, EXTERNAL). PowerPointHelper sets 1 so the slide show runs on the
        /// recorded screen.
        /// </summary>
        public static void SetScreenMode(int mode)
        {
            SetDisplayConfig(0, IntPtr.Zero, 0, IntPtr.Zero, SDC_APPLY | (uint)(1 << (mode - 1)));
        }
    }
}
