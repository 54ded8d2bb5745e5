/*
 * Pointer modes for a running show; each value is cast by number to the suite's interop enum, so
 * the numbers must match it.
 */
namespace ZalroLio.Office
{
    public enum PpSlideShowPointerType
    {
        ppSlideShowPointerNone = 0, //无

        ppSlideShowPointerArrow = 1,//光标

        ppSlideShowPointerPen = 2, //笔

        ppSlideShowPointerAlwaysHidden = 3,//永远隐藏

        ppSlideShowPointerAutoArrow = 4, //隐藏在移动时的箭头

        ppSlideShowPointerEraser = 5, //橡皮
    }
}
