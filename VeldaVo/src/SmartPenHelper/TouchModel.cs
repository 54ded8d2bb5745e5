using ObriRex;

namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// 觸控資訊
    /// </summary>
    public class TouchModel
    {
        /// <summary>
        /// 觸控點直徑
        /// </summary>
        public double PointWidth { get; set; }
        /// <summary>
        /// 觸控點高度
        /// </summary>
        public double PointHeight { get; set; }
        /// <summary>
        /// 觸控點X軸
        /// </summary>
        public double PointX { get; set; }
        /// <summary>
        /// 觸控點Y軸
        /// </summary>
        public double PointY { get; set; }
        /// <summary>
        /// 觸控點ID
        /// </summary>
        public int PointDevice { get; set; }
        /// <summary>
        /// 觸控動作
        /// </summary>
        public string PointState { get; set; }
        /// <summary>
        /// 按壓狀態
        /// </summary>
        public bool IsMouseDown { get; set; }

    }
}
