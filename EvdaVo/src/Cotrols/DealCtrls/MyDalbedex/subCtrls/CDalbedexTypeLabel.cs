/*
 * Label that is transparent from construction, so the parent's background shows behind its text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 带图标的说明标签（计数、状态、批量操作）
    /// </summary>
    public class CDalbedexTypeLabel : Label
    {
        public CDalbedexTypeLabel()
        {
            BackColor = Color.Transparent;
        }
    }
}
