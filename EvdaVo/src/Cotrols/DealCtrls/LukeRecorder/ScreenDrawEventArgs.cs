using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    /// <summary>
    /// 录制类型  
    /// </summary>
    public enum RecordType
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
}

namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder
{
    /// <summary>
    /// 后退、前进按钮状态
    /// </summary>
    /// <param name="back">可后退</param>
    /// <param name="front">可前进</param>
    internal delegate void Del_BackFrontStatus(bool back, bool front);

    /// <summary>
    /// 插入图片
    /// </summary>
    public delegate void Del_InsertImg();
}
