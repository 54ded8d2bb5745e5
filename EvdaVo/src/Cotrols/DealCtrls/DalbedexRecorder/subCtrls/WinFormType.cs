namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 点阵笔双画面：元素创建时的画面编号（0 为左画面，与 PenParas[0] 对应）
    /// </summary>
    public static class WinFormType
    {
        public const int CurWinFormType = 0;
    }

    /// <summary>
    /// 画面编号（同 WinFormType，0 为左画面）
    /// </summary>
    public static class WinformType
    {
        public const int WPF = 0;
    }

    /// <summary>
    /// InsertImg.PictureType 的取值：背景为2，画图工具为1，0为其他工具
    /// </summary>
    public static class PictureType
    {
        public const int File = 0;
    }

    /// <summary>
    /// InsertImg.DrawTypes 的 isBg 取值：放置文本点属画图工具（1）
    /// </summary>
    public static class PictureNum
    {
        public const int SetTextPoint = 1;
    }
}
