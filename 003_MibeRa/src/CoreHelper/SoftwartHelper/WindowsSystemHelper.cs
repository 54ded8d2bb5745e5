using System;

// EvdaVo's namespace, kept in MibeRa: MibeRa's UserInfoHelper and EvdaVo both use it, and EvdaVo
// stands above MibeRa.
namespace EvdaVo.CoreHelper.SoftwartHelper
{
    public static class WindowsSystemHelper
    {
        /// <summary>
        /// The operating system's name and version, as sent with the error log.
        /// </summary>
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
