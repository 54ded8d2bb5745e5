/*
 * Holds application-wide static state: screen and scaling values, theme colors, paths and the
 * drawing cursors. LoadCursors builds the pen, marker and eraser cursors from embedded resources.
 * Each pen or marker image first passes through GetBitmap, which mirrors it vertically, and then
 * PicLoad.GetCursor turns it into a cursor. The cursor fields stay null until LoadCursors runs, so
 * it must be called before any drawing tool reads them. The remaining classes hold shared colors,
 * paths and settings as static members.
 */
using System.Windows.Forms;
using System.Drawing;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Global
{
    public class ProjectVariables
    {
        public const int StartTime = 1000;
        public static Screen CurrentScreen = null;
        public static RECT ScreenArea;

        public static float TxtScaleX = 1F;
        public static float TxtScaleY = 1F;

        public static Color FromTranColor = System.Drawing.Color.FromArgb(30, 30, 30);
        public static Color FromTranColorWd = System.Drawing.Color.FromArgb(240, 240, 240);

        /// <summary>
        /// 是否从通知启动云课的
        /// </summary>
        public static bool IsNotify=false;
        public static Bitmap[] penBits = null;
        public static Bitmap[] markBits = null;
        public static Cursor[] DrawPen = null;
        public static Cursor[] DrawMarker = null;
        public static Cursor Del = null;
        public static Cursor Hand = null;
        public static Bitmap CursorBit = null;

        /// <summary>
        /// Each call allocates new arrays and cursors, replacing any earlier ones.
        /// </summary>
        public static void LoadCursors()
        {
            // pen.Y is 0, so every pen and marker cursor gets its hotspot at (5, 5) from the
            // top-left of the flipped image.
            Point pen = new Point(6, 0);

            // 钢笔
            DrawPen = new Cursor[6];
            // Bitmaps and cursors at the same index share a color, in the order filled here: 0
            // white, 1 red, 2 yellow, 3 green, 4 blue, 5 black.
            penBits = new Bitmap[6];
            penBits[0] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicPen_SelectWhitePen);
            penBits[1] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicPen_SelectRedPen);
            penBits[2] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicPen_SelectYellowPen);
            penBits[3] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicPen_SelectGreenPen);
            penBits[4] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicPen_SelectBluePen);
            penBits[5] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicPen_SelectBlackPen);
            for (int i = 0; i < 6; i++)
            {
                DrawPen[i] = PicLoad.GetCursor(penBits[i], 5, pen.Y + 5);
            }
            DrawMarker = new Cursor[6];
            markBits = new Bitmap[6];
            markBits[0] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicMarker_SelectWhitePen);
            markBits[1] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicMarker_SelectRedPen);
            markBits[2] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicMarker_SelectYellowPen);
            markBits[3] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicMarker_SelectGreenPen);
            markBits[4] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicMarker_SelectBluePen);
            markBits[5] = GetBitmap(EvdaVo.Properties.Resources.UcGraphicTools_PicMarker_SelectBlackPen);
            for (int i = 0; i < 6; i++)
            {
                DrawMarker[i] = PicLoad.GetCursor(markBits[i], 5, pen.Y + 5);
            }
            // The eraser image is used unflipped, and its hotspot sits 5 pixels from the left and
            // 5 above the bottom, e.g. (5, 27) for a 32-pixel-high image.
            Del = PicLoad.GetCursor(EvdaVo.Properties.Resources.UcGraphicTools_PicEraser_Select, 5, EvdaVo.Properties.Resources.UcGraphicTools_PicEraser_Select.Height - 5);
        }
        /// <summary>
        /// Returns a new bitmap of the same size holding the input mirrored top to bottom; the
        /// input bitmap is not modified.
        /// </summary>
        private static Bitmap GetBitmap(Bitmap bit, float angle = 180)
        {
            Bitmap bit2 = new Bitmap(bit.Width, bit.Height);
            Graphics graph = Graphics.FromImage(bit2);
            // Translate, scale by -1 on Y, then translate back flips about the horizontal center
            // line: with height 32 the center is 16, so a source row y lands at 32 - y. The halves
            // use integer division.
            graph.TranslateTransform(bit.Width / 2, bit.Height / 2);
            graph.ScaleTransform(1, -1);
            graph.TranslateTransform(-bit.Width / 2, -bit.Height / 2);
            graph.DrawImage(bit, 0, 0, bit.Width, bit.Height);
            // Only the Graphics is released; the returned bitmap stays valid for the caller.
            graph.Dispose();
            return bit2;
        }
    }

    class GLobalMsg
    {
        public static Color ItemSelectColor { get; set; } = System.Drawing.Color.FromArgb(100, 146, 255);
        public static Color HeadLineColor { get;set; } = System.Drawing.Color.FromArgb(235, 235, 235);
         public static Color DdSelectColor { get;set; } = System.Drawing.Color.FromArgb(208, 221, 250);

        /// <summary>
        /// 缓存装下云课的窗口大小
        /// </summary>
        static Rectangle dw;
        /// <summary>
        /// Reads and writes the static field dw directly, so all callers share one rectangle; it is
        /// Rectangle.Empty until set.
        /// </summary>
        public static Rectangle ClientRect {get=>dw; set=>dw=value;
        }
        }

    /// <summary>
    /// The static initializers read RecordConfig.Current.WkPath and Application.StartupPath once,
    /// when the class is first used, so later changes to the configuration are not picked up.
    /// </summary>
    class GlobalMicroCourseVideo
    {
        /// <summary>
        /// component dir
        /// </summary>
        public static string MyDalbedexDir = SytaRo.RecordConfig.Current.WkPath;

        /// <summary>
        /// 微课视频封面图路径
        /// </summary>
        public static string MicroCourseVideoPreviewCover = Application.StartupPath + "\\VideoPreviewCover";

        /// <summary>
        /// 指定的更新的网页有多少叶
        /// </summary>
        public static int NumsOfPage=3;

    }
    /// <summary>
    /// Colors for the dark playback theme, kept as writable static fields that any code can change.
    /// </summary>
    class GlobalDalbedexPlay
    { 
        //应用程序主背景颜色
        public static Color BgColor = System.Drawing.Color.FromArgb(41, 41, 41);
        //顶部区域前景颜色 图标 消息等
        public static Color BgTopForeColor = System.Drawing.Color.FromArgb(255, 187, 0);
        //中心区域颜色
        public static Color BgCenterColor = System.Drawing.Color.FromArgb(31, 31, 31);
        //正常颜色
        public static Color NormalColor = System.Drawing.Color.DarkGray;
        //选择颜色
        public static Color SelectColor = System.Drawing.Color.White;
    }
}
