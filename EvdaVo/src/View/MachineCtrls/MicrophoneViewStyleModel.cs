namespace EvdaVo.View.MachineCtrls
{
    /// <summary>
    /// 麦克风面板样式
    /// </summary>
    public class MicrophoneViewStyleModel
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
