/*
 * A white user control clipped to the rounded-rectangle path that ControlsStyle builds from its
 * client area with the value 10. The path is rebuilt on load and after every resize, so the
 * corners stay cut at any size.
 */
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class MsgCenter : UserControl
    {
        public MsgCenter()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GraphicsPath path = ControlsStyle.GetRoundedRectPath(this.ClientRectangle, 10);
            this.Region = new Region(path);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            GraphicsPath path = ControlsStyle.GetRoundedRectPath(this.ClientRectangle, 10);
            this.Region = new Region(path);
        }
    }
}
