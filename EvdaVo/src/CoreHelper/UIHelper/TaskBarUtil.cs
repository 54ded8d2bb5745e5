/*
 * Clears stale icons from the Windows tray with the help of a marker file, Icon.txt, in the
 * startup folder. SaveIcon creates the empty marker. Only while it exists does RefreshNotification
 * send mouse-move messages over the notification area toolbar and its overflow toolbar, then
 * delete the marker through DeleteIcon. The shell drops an icon whose owning process has gone once
 * the pointer passes over it, and the message sweep imitates that.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.UIHelper
{
    public class TaskBarUtil
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int DestroyIcon(IntPtr hIcon);

        [DllImport("shell32.dll")]
        private static extern int Shell_NotifyIcon(int dwMessage, ref NOTIFYICONDATA pnid);
        static internal string filename = Path.Combine(Application.StartupPath, "Icon.txt");
        private const int NIM_DELETE = 0x2;
        private const uint WM_MOUSEMOVE = 0x0200;

        /// <summary>
        /// Sequential layout with inline strings of 128, 256 and 64 characters, as the
        /// Shell_NotifyIcon structure expects; cbSize is set from the marshalled size of this
        /// class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class NOTIFYICONDATA
        {
            public int cbSize = Marshal.SizeOf(typeof(NOTIFYICONDATA));
            public IntPtr hWnd;
            public int uID;
            public int uFlags;
            public int uCallbackMessage;
            public IntPtr hIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szTip;
            public int dwState;
            public int dwStateMask;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szInfo;
            public int uTimeoutOrVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szInfoTitle;
            public int dwInfoFlags;
        }

        public static void RefreshNotification()
        {
            if (File.Exists(filename))
            {
                // Each toolbar is swept only if it was found; DeleteIcon still runs when neither
                // is found.
                IntPtr h = GetNotifyAreaHandle();
                if (h != IntPtr.Zero)
                {
                    RefreshWindow(h);
                }

                IntPtr ov = GetNotifyOverHandle();
                if (ov != IntPtr.Zero)
                {
                    RefreshWindow(ov);
                }
                DeleteIcon();
            }

        }
        public static void SaveIcon()
        {
            try
            {
                // Create followed by Close leaves just an empty file. Any failure is swallowed,
                // and RefreshNotification then finds no marker and does nothing.
                FileStream fs = File.Create(filename);
                fs.Close();
            }
            catch
            {
            }
        }

        public static void DeleteIcon()
        {

            try
            {
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
            catch
            {
            }

        }
        static private void RefreshWindow(IntPtr windowHandle)
        {
            RECT r;
            WindowAPI.GetClientRect(windowHandle, out r);
            // Sends a move every 5 pixels across the client area, with y in the high 16 bits of
            // lParam and x in the low 16. For example, x 10 and y 20 give (20 << 16) + 10 =
            // 1310730.
            for (int x = 0; x < r.Width; x += 5)
                for (int y = 0; y < r.Height; y += 5)
                    WindowAPI.SendMessage(windowHandle, WM_MOUSEMOVE, (IntPtr)0, (IntPtr)((y << 16) + x));
        }

        static private IntPtr GetNotifyAreaHandle()
        {
            IntPtr taskBarWindow, notifyWindow, pager, notificationAreaWindow;
            // Walks Shell_TrayWnd, TrayNotifyWnd and SysPager down to the ToolbarWindow32 with the
            // given title; a zero result makes RefreshNotification skip the sweep.
            taskBarWindow = WindowAPI.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", String.Empty);
            notifyWindow = WindowAPI.FindWindowEx(taskBarWindow, IntPtr.Zero, "TrayNotifyWnd", String.Empty);
            pager = WindowAPI.FindWindowEx(notifyWindow, IntPtr.Zero, "SysPager", String.Empty);
            notificationAreaWindow = WindowAPI.FindWindowEx(pager, IntPtr.Zero, "ToolbarWindow32", "用户提示通知区域");
            return notificationAreaWindow;
        }

        static private IntPtr GetNotifyOverHandle()
        {

            IntPtr overWindow, notificationAreaWindow;
            // The overflow window holds the hidden tray icons; its toolbar is matched by class and
            // by its title text.
            overWindow = WindowAPI.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "NotifyIconOverflowWindow", String.Empty);
            notificationAreaWindow = WindowAPI.FindWindowEx(overWindow, IntPtr.Zero, "ToolbarWindow32", "溢出通知区域");
            return notificationAreaWindow;
        }
    }
}
