using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Global;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// The primary screen's scale against 96 DPI, and the title-bar heights for the screen the window is on.
    /// </summary>
    public static class PrimaryScreen
    {
        // Title-bar height on the 96-DPI design window (FrmMain.resx).
        private const int DesignHeadHeight = 64;

        public static float ScaleX
        {
            get
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return g.DpiX / 96f;
                }
            }
        }

        public static float ScaleY
        {
            get
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return g.DpiY / 96f;
                }
            }
        }

        /// <summary>
        /// Scales the main title bar and the recording head to the screen's DPI.
        /// </summary>
        public static void SetRecordHeadHeight(Screen screen)
        {
            float scale = Math.Max(ScaleX, ScaleY);
            GLobalRecord.HeadHeight = (int)(DesignHeadHeight * scale);
            GLobalRecord.RecdHeadHeight = GLobalRecord.HeadHeight;
        }
    }
}
