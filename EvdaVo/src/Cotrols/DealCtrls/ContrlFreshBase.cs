using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls
{
    /// <summary>
    /// Base of the recording head and the page previews: a user control painted double-buffered, so its frequent
    /// refreshes do not flicker.
    /// </summary>
    public class ContrlFreshBase : UserControl
    {
        public ContrlFreshBase()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
