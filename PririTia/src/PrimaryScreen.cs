namespace PririTia
{
    using System;
    using System.Drawing;

    /// <summary>
    /// The primary screen's scale against 96 DPI, and the text scale the forms shrink their fonts by.
    /// </summary>
    public static class PrimaryScreen
    {
        public static float TxtScaleX { get; set; } = 1.0f;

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
    }
}
