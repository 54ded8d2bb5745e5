using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls
{
    /// <summary>
    /// 刷新基类：双缓冲绘制的用户控件（UcDrawingPalettePreview、UcRecordHead、CPicPreview 由此派生）
    /// </summary>
    public class ContrlFreshBase : UserControl
    {
        public ContrlFreshBase()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
