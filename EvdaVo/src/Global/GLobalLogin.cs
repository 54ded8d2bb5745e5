using System.Drawing;

namespace EvdaVo.Global
{
    /// <summary>
    /// Colours of the login-style input controls (LoginCtrls / LogCtrls): the grey prompt text, the
    /// typed text, the blue accent and the list's hover background.
    /// </summary>
    public static class GLobalLogin
    {
        public static Color GrayColor = Color.FromArgb(170, 170, 170);
        public static Color BlackColor = Color.FromArgb(51, 51, 51);
        public static Color BlueColor = Color.FromArgb(16, 129, 255);
        public static Color SelBkColor = Color.FromArgb(208, 221, 250);
    }
}
