namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// Ribbon means a point on the button strip that hits no button. Draw means a point on the
    /// drawing area. Fail means a point on the paper outside both.
    /// </summary>
    public enum E_PEN_ACTION { None = 0, Start, Pause, Stop, SaveUpload, Pointer, Draw, Ribbon, PenRed, PenYellow, Fail};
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
