using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;


namespace EvdaVo.Protocol
{
    /// <summary>
    /// 删除动作
    /// </summary>
    public enum DelAction
    {
        /// <summary>
        /// 选中删除
        /// </summary>
        ObjectToWipe,
        /// <summary>
        /// 划词删除
        /// </summary>
        PointToWipe,
       
        /// <summary>
        /// 清空屏幕
        /// </summary>
        ClearScreen,

        /// <summary>
        /// 空动作
        /// </summary>
        NONE=3
    }

    /// <summary>
    /// 插入图片
    /// </summary>
    /// <param name="img"></param>
    public delegate void Del_Insert(InsertImg img);

    /// <summary>
    /// 时间、日期、文本类型
    /// </summary>
    public enum ENUMWKMC
    {
        /// <summary>
        /// The tens digit groups the kind: 1x for time, 2x for date, 30 for text, 4x for the
        /// speaker's name and the subject of the logged-in user.
        /// </summary>
        TIME0 = 10,
        TIME1 = 11,
        TIME2 = 12,
        DATE0 = 20,
        DATE1 = 21,
        DATE2 = 22,
        TEXT = 30,
        讲课者 = 40,
        科目 = 41
    }

    /// <summary>
    /// 用户操作
    /// </summary>
    public enum UserAction
    {
        /// <summary>
        /// The explicit values run from -1 to 11. None is -1, so 0 is already GoBack.
        /// </summary>
        None = -1,
        GoBack = 0,
        GoUp = 1,
        ObjectToWipe = 2,
        PointToWipe = 3,
        ClearScreen = 4,
        PageClearST = 5,
        PageClearED = 6,
        ADD = 7,
        VISUALDRAWPANEL = 8,
        UNVISUALDRAWPANEL = 9,
        DEFAULT = 10,
        CREATNEW = 11
    }
}
