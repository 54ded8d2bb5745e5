/*
 * Reports whether the microphone serial driver must be installed, returning false once the PL2303
 * QRemover.exe is found in a Program Files folder.
 */
using SytaRo;
using ObleFen;
using System;
using System.IO;
using System.Media;
using EvdaVo.Global;
using Microsoft.Win32;

namespace EvdaVo.CoreHelper.ApplictionHelper
{
    /// <summary>
    /// 文件操作
    /// </summary>
    internal static class FileOperation
    {
        /// <summary>
        /// 判断是否需要安装麦克风串口驱动
        /// </summary>
        /// <returns></returns>
        internal static bool IsInstallMicDrive()
        {
            bool isInstall = true;

            // On 64-bit Windows the x86 folder is tried first and then the plain Program Files
            // folder; on 32-bit Windows only the latter is checked.
            if (Environment.Is64BitOperatingSystem && File.Exists($"C:\\Program Files (x86)\\PL2303\\QRemover.exe"))
                isInstall = false;
            else if (File.Exists($"C:\\Program Files\\PL2303\\QRemover.exe"))
                isInstall = false;
            return isInstall;
        }

    }
}
