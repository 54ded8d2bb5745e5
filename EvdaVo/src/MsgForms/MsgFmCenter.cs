/*
 * A borderless white form whose visible shape is cut to a rounded rectangle, unless IsRectBounds
 * is set. The clipping Region is rebuilt on load and again on every size change, so the cut always
 * follows the current client area.
 */
using EvdaVo.Contrlers;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.MsgForms
{
    //为线条，图片，文字服务的中心窗体
    public partial class MsgFmCenter : Form
    {
        /// <summary>
        /// Read only when the region is rebuilt, so a change shows at the next load or resize.
        /// </summary>
        public bool IsRectBounds = false;

        public MsgFmCenter()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChgBounds();

        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ChgBounds();
        }
        private void ChgBounds()
        {
            if (!IsRectBounds)
            {
                GraphicsPath path = ControlsStyle.GetRoundedRectPath(this.ClientRectangle, 10);   //将控件根据路径变化
                this.Region = new Region(path);
            }
            else
            {
                // A null Region restores the plain rectangular window.
                this.Region = null;
            }
        }
    }
}
