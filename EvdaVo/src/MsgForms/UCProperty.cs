using System.Drawing;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// A WPF panel hosted by MsgFormBaseEx, with where it sits.
    /// </summary>
    public class UCProperty
    {
        public System.Windows.Controls.UserControl Ctrl { get; set; }
        /// <summary>The host's rectangle on the screen.</summary>
        public Rectangle EhtContentRect { get; set; }
        public Rectangle ContainerRect { get; set; }
        public Point StratPoint { get; set; }
        /// <summary>Opacity of the form; 0 leaves the form opaque.</summary>
        public double OpacticyVal { get; set; }
        /// <summary>Which panel it is (MsgCtrlEx.MsgCode).</summary>
        public int EhtCode { get; set; }
    }
}
