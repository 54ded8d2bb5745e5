namespace EvdaVo.Core.Model.EnumObject
{
    #region 业务相关枚举
    /// <summary>
    /// 业务页面展示形式
    /// </summary>
    internal enum SubViewModel_Record
    {
        /// <summary>
        /// PPT批注子窗体
        /// </summary>
        PowerPointRecording = 0,

        /// <summary>
        /// 屏幕批注子窗体
        /// </summary>
        ScreenRecording = 1,

        /// <summary>
        /// 新建批注子窗体
        /// </summary>
        DrawingPaletteRecording = 2
    }

    /// <summary>
    /// 业务视图模型枚举
    /// </summary>
    internal enum ViewBusinessModel
    {
        /// <summary>
        /// 无
        /// </summary>
        None = -1,

        /// <summary>
        /// 主页面
        /// </summary>
        RecordMainView = 0,

        /// <summary>
        /// 微课页面
        /// </summary>
        MicroCourseView = 1,

        /// <summary>
        /// 同步微课页面
        /// </summary>
        SyncView = 2,

        /// <summary>
        /// 批注子页面
        /// </summary>
        RecordSubView = 3
    }

    /// <summary>
    /// 子窗体创建枚举
    /// </summary>
    internal enum SubViewModel_Operation
    {
        /// <summary>
        /// PPT页面初始化
        /// </summary>
        SubView_PowerPoint_Initial = 0,

        /// <summary>
        /// 屏幕页面初始化
        /// </summary>
        SubView_Screen_Initial = 1,

        /// <summary>
        /// 画图板页面初始化
        /// </summary>
        SubView_DrawingPalette_Initial = 2,

        /// <summary>
        /// 屏幕页面开始录制
        /// </summary>
        SubView_Screen_BeginRecord = 3,

        /// <summary>
        /// 屏幕页面结束录制
        /// </summary>
        SubView_Screen_EndRecord = 4,

        /// <summary>
        /// 子页面终结
        /// </summary>
        SubView_Terminal = 5,

        /// <summary>
        /// 笔鼠页面初始化（全局键盘钩子）
        /// </summary>
        SubView_PenMouse_Initial = 6
    }
    /// <summary>
    /// 工具条风格枚举
    /// </summary>
    public enum PaletteStyle
    {
        /// <summary>
        /// The members have no explicit values, so they number 0 to 5 in this order. Reordering
        /// them changes stored values.
        /// </summary>
        Text,
        Marker,
        Pen,
        Touch,
        Default,
        FullScreen
    }
    #endregion
}
