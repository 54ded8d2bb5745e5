using System;
using System.Drawing;

namespace ZalroLio.Office.Factory
{
    /// <summary>
    /// PPT操作
    /// </summary>
    public abstract class PowerPointOperationFactory
    {
        #region 通用PPT操作

        /// <summary>
        /// 打开PPT文件
        /// </summary>
        public abstract bool Open(string filePath);

        /// <summary>
        /// 关闭当前幻灯片
        /// </summary>
        /// <param name="isSave"></param>
        public abstract void Close(bool isSave);

        /// <summary>
        /// 幻灯片切换事件
        /// </summary>
        public abstract event Action<SlideState> SendSlideState;

        /// <summary>
        /// 途中进行翻页
        /// </summary>
        public abstract void SlideNext();

        /// <summary>
        /// 上一页
        /// </summary>
        public abstract void SlidePrevious();

        /// <summary>
        /// 清除屏幕上的标注内容
        /// </summary>
        public abstract bool ClearClip();

        /// <summary>
        /// 获取幻灯片句柄
        /// </summary>
        public abstract IntPtr GetSlideHandle();

        /// <summary>
        /// 改变鼠标指针形态
        /// </summary>
        public abstract void SlideChangePointer(Color color, PpSlideShowPointerType pointerType);

        /// <summary>
        /// 改变鼠标指针颜色
        /// </summary>
        public abstract void SlideChangeColor(Color color);

        /// <summary>
        /// 幻灯片指针类型
        /// </summary>
        public abstract PpSlideShowPointerType PointerType { get; set; }

        #endregion 通用PPT操作
    }
}
