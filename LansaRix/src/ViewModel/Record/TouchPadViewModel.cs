namespace LansaRix.ViewModel.Record
{
    /// <summary>
    /// 触控板视图模型. FrmTouchPad.Inital takes it as the window's DataContext; the window binds
    /// nothing, so it has no members.
    /// </summary>
    public class TouchPadViewModel
    {
    }
}
