using EvdaVo.Protocol;
using System.Windows.Controls;

namespace EvdaVo.Cotrols.DealPage
{   
    /// <summary>
    /// 页面引导动作
    /// </summary>
    public enum PageStyle
    {
        /// <summary>
        /// Esc按钮操作
        /// </summary>
        EscKey=0
    }
  
}
