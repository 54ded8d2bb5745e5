using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// A plain dimming cover laid over the owner window; the dialog shown above it is owned by it.
    /// </summary>
    public class MsgFormBaseF : Form
    {
        public MsgFormBaseF()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.5;
        }
    }
}
