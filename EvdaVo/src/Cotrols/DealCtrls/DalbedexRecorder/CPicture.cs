/*
 * A picture box that shows or hides the bitmap held in bitback as its background image; hiding
 * clears BackgroundImage but keeps bitback.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class CPicture : PictureBox
    {
        public Bitmap bitback
        {
            get;set;
        }
        public CPicture()
        {
        }
        public void ShowImg()
        {
            this.BackgroundImage = bitback;
        }
        public void DisShowImg()
        {
            this.BackgroundImage = null;
        }
    }
}
