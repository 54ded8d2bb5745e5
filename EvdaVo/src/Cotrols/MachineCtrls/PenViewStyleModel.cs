namespace EvdaVo.Cotrols.MachineCtrls
{
    /// <summary>
    /// 数字笔面板样式
    /// </summary>
    public class PenViewStyleModel
    {
        /// <summary>
        /// The recording themes (ThemeHelper.ThemeType): dark for screen and PowerPoint, tint for
        /// the whiteboard.
        /// </summary>
        public enum ViewStyle
        {
            Dark,
            Tint
        }
    }
}
