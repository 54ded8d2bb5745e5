/*
 * Describes a screen rectangle on a shared canvas control; every read of Img takes a new BitBlt
 * screen capture of Rect.
 */
using EvdaVo.CoreHelper.UIHelper;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Core.Model.ShapeObject
{
    public class CanvasModal
    {
        public static Control CanvasCtrl { get; set; }
        public Rectangle Rect { get; set; }
        public Bitmap Img => PicLoad.CaptureScreenByBitBlt(Rect);
        public CanvasModal()
        {
            
        }

    }
}
