namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 画板工具条式类型
    /// </summary>
    public enum DrawPointerType
    {
        /// <summary>
        /// 光标类型
        /// </summary>
        DrawPointer,

        /// <summary>
        /// 画图钢笔
        /// </summary>
        DrawPen,

        /// <summary>
        /// 画马克笔
        /// </summary>
        DrawMarker,

        /// <summary>
        /// 橡皮
        /// </summary>
        DrawEraser,

        /// <summary>
        /// 直线
        /// </summary>
        DrawStrightLine,

        /// <summary>
        /// 椭圆
        /// </summary>
        DrawEllipse,

        /// <summary>
        /// 矩形
        /// </summary>
        DrawRectangle,

        /// <summary>
        /// 文本
        /// </summary>
        DrawText,

        /// <summary>
        /// 插入图片
        /// </summary>
        InsertPic,

        /// <summary>
        /// 背景层修改橡皮擦
        /// </summary>
        ModifyBackground,
        /// <summary>
        /// 智能笔触摸
        /// </summary>
        DrawTouch,
        /// <summary>
        /// 其他
        /// </summary>
        Other,
    }
}
