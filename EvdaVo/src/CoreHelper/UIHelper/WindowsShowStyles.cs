namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// ShowWindow commands.
    /// </summary>
    public enum WindowsShowStyles
    {
        SW_HIDE = 0,
        SW_SHOWMINNOACTIVE = 7
    }
}
