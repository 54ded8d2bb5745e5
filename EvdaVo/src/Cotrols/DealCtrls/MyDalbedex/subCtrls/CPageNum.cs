/*
 * Flat, borderless, hand-cursor page button; IsSel paints the current page with a blue background
 * and white text, others with white and grey.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 分页按钮：页码或翻页箭头，IsSel 为当前页时高亮
    /// </summary>
    public class CPageNum : Button
    {
        /// <summary>
        /// The constructor never assigns IsSel, so a new button keeps default colours until IsSel
        /// is first set.
        /// </summary>
        private bool isSel = false;

        public CPageNum()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 是否为当前页
        /// </summary>
        public bool IsSel
        {
            get { return isSel; }
            set
            {
                isSel = value;
                BackColor = isSel ? Color.FromArgb(100, 146, 255) : Color.White;
                ForeColor = isSel ? Color.White : SystemColors.GrayText;
            }
        }
    }
}
