namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// Ribbon means a point on the button strip that hits no button. Draw means a point on the
    /// drawing area. Fail means a point on the paper outside both. The names after Fail are the
    /// actions EvdaVo's pen handlers also take (this pen code produces none of them).
    /// </summary>
    public enum E_PEN_ACTION { None = 0, Start, Pause, Stop, SaveUpload, Pointer, Draw, Ribbon, PenRed, PenYellow, Fail,
        StartUp, StartPause, End, Save, GoBack, PageDown, PageUp, Hid, PGDNBUTTON, PGUPBUTTON,
        DrawColor_1, DrawColor_2, DrawColor_3, DrawColor_4, DrawColor_5, DrawColor_6, DrawSize_1, DrawSize_2,
        E_PA_CHOOSE_BRUSH_COLOR_MAGENTA, E_PA_CHOOSE_BRUSH_COLOR_YELLOW, E_PA_CHOOSE_BRUSH_COLOR_CYAN,
        E_PA_CHOOSE_BRUSH_COLOR_GREEN, E_PA_CHOOSE_BRUSH_COLOR_RED, E_PA_CHOOSE_BRUSH_SIZE_S,
        E_PA_CHOOSE_BRUSH_SIZE_M, E_PA_CHOOSE_BRUSH_SIZE_L, E_PEN_ACTION_PENUP,
        RECORD_CONTINUE, STORE_LOCAL_CANCEL, STORE_LOCAL_OK, STORE_CLOUD_OK,
        BLUE_BRUSH, YELLOW_BRUSH, RED_BRUSH, SHINING_BRUSH, PINK_BRUSH, CLICK, LEFT_KEY_UP, LEFT_KEY_DOWN,
        PAPER_BACK, PAPER_FORWARD, PEN_TO_AIR_SIGN, BEGIN_PKT, SWEEP};
    /// <summary>
    /// 筆的筆觸資料
    /// </summary>
    public class DotData
    {
        public PointD PT { get; internal set; }//筆的落點

        public E_PEN_ACTION PenAction { get; set; }//落點的動作

        public DotAction MouseAction { get; set; }//滑鼠動作

        /// <summary>
        /// -1 means no width has been set.
        /// </summary>
        public double Width { get; set; } = -1;

        public DotStruct Data { get; internal set; }//筆自訂義資料結構
    }

    /// <summary>
    /// 自訂義的落點結構
    /// </summary>
    public class PointD
    {
        public double X { get; }
        public double Y { get; }
        internal PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
