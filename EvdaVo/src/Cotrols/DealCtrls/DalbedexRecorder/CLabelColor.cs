using System;
using System.Windows.Forms;
using EvdaVo.Global;
using EvdaVo.Protocol;
using System.Drawing;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Contrlers.DealContrls;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    /// <summary>
    /// 颜色选择标签
    /// </summary>
    public class CLabelColor : System.Windows.Forms.Label
    {
        public CLabelColor()
        {
            this.MouseEnter += new EventHandler(CLabel_MouseEnter);
            this.MouseLeave += new EventHandler(CLabel_MouseLeave);
            this.BackColor = Color.Transparent;
            // Initial value; refreshed on each mouse enter so that mouse leave restores the
            // ForeColor in effect at that time.
            backColor = ForeColor;
        }

        void CLabel_MouseLeave(object sender, EventArgs e)
        {
            ForeColor = backColor;
        }

        void CLabel_MouseEnter(object sender, EventArgs e)
        {
            backColor = ForeColor;
            ForeColor = SelectColor;
        }

        private Color backColor;
        public Color SelectColor;
    }
}
