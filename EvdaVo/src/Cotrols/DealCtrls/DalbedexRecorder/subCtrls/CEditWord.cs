using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// The round icon button of the subtitle bar (subtitles on / off): a label clipped to a circle, showing its
    /// background image.
    /// </summary>
    public class CEditWord : Label
    {
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(ClientRectangle);
                Region = new System.Drawing.Region(path);
            }
        }
    }
}
