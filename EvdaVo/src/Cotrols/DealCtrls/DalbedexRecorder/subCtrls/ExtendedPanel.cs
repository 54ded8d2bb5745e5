using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls {
  /// <summary>
  /// Displays a transparency of half its back color.
  /// </summary>
  public class ExtendedPanel:Panel{
    private int opacity=50;

    public ExtendedPanel() {
      // Opaque stops the background being erased, so the translucent fill is drawn over whatever
      // lies behind.
      SetStyle(ControlStyles.Opaque,true);
      SetStyle(ControlStyles.UserPaint,true);
    }

    /// <summary>
    /// Sets the opacity of the fill, as a percentage (an integer between 0 and 100).
    /// </summary>
    [DefaultValue(50)]
    public int Opacity {
      get => opacity;
      set {
        if (value<0||value>100)
          throw new ArgumentException("value must be between 0 and 100");
        opacity=value;
      }
    }

    /// <summary>
    /// Fills the visible clipping area of the control with a color with an opacity level of <see cref="ExtendedPanel.Opacity"/>.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
      // Opacity is a percentage mapped to 0-255; 50 gives 127.
      using(SolidBrush backColor=new SolidBrush(Color.FromArgb(opacity*255/100,BackColor))) {
        e.Graphics.FillRectangle(backColor,ClientRectangle);
      }
      base.OnPaint(e);
    }
  }
}
