/*
 * Base control for the panes on the player's right side: it paints the shared centre background
 * colour, and its two virtual hooks, Initial and RefreshHeight, do nothing unless a subclass
 * overrides them.
 */
using DalbedexCommon;
using EvdaVo.Global;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 播放窗口右侧视图（字幕、相关微课、评论及其提示页）的基类
    /// </summary>
    public class CDalbedexPalyItemBaseView : UserControl
    {
        public CDalbedexPalyItemBaseView()
        {
            BackColor = GlobalDalbedexPlay.BgCenterColor;
        }

        /// <summary>
        /// 按微课初始化视图
        /// </summary>
        public virtual void Initial(DalbedexModel data)
        {
        }

        /// <summary>
        /// 视图大小改变后重新排列内容
        /// </summary>
        public virtual void RefreshHeight()
        {
        }
    }
}
