/*
 * The add-page button: one hand-cursor picture box fills the transparent control and centers the
 * add icon. pAdd is public so the owner can handle its clicks.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls
{
    /// <summary>
    /// 页列表末尾的“添加页”按钮
    /// </summary>
    public class CPAdd : UserControl
    {
        public PictureBox pAdd;

        public CPAdd()
        {
            this.pAdd = new PictureBox();
            this.pAdd.Dock = DockStyle.Fill;
            this.pAdd.Cursor = Cursors.Hand;
            this.pAdd.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pAdd.Image = global::EvdaVo.Properties.Resources.C_Add;
            this.Controls.Add(this.pAdd);
            this.BackColor = Color.Transparent;
        }
    }
}
