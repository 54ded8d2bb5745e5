using System.Drawing;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 工具配置信息
    /// </summary>
    public class DrawToolMsg
    {
        /// <summary>
        /// 当前工具
        /// </summary>
        public DrawPointerType CurrentDrawType { get; set; }
        /// <summary>
        /// 前景画笔
        /// </summary>
        public Color PenColor { get; set; }
        /// <summary>
        /// 画笔大小
        /// </summary>
        public float PenWidth { get; set; }
        /// <summary>
        /// 绘制内容
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 背景内容
        /// </summary>
        public string BgImage { get; set; }
        /// <summary>
        /// 绘制出来的文本内容
        /// </summary>
        public string DrawStr { get; set; }=string.Empty;

        public DrawToolMsg()
        {
        }
    }
    
}
