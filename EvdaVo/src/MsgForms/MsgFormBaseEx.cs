using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// A borderless form hosting WPF panels (pen, microphone, camera) through ElementHost, one shown at a time;
    /// the camera panel can be dragged and resized within MoveRect.
    /// </summary>
    public class MsgFormBaseEx : Form
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_SIZE = 0xF000;
        private const int SC_DRAGMOVE = 0xF012;

        private readonly Dictionary<string, ElementHost> hosts = new Dictionary<string, ElementHost>();

        /// <summary>Which panel this form holds (MsgCtrlEx.MsgCode); -1 until a panel is added.</summary>
        public int EhtCode { get; set; } = -1;

        /// <summary>The screen area the form is kept in while it is moved or resized.</summary>
        public System.Windows.Rect MoveRect { get; set; } = System.Windows.Rect.Empty;

        public MsgFormBaseEx()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Hosts the panel, sizes and places the form on its rectangle and shows the panel.
        /// </summary>
        public void AddControl(UCProperty property)
        {
            EhtCode = property.EhtCode;
            ElementHost host = new ElementHost { Dock = DockStyle.Fill, Child = property.Ctrl };
            hosts[property.Ctrl.Name] = host;
            Controls.Add(host);
            Location = property.StratPoint;
            Size = property.EhtContentRect.Size;
            if (property.OpacticyVal > 0)
            {
                Opacity = property.OpacticyVal;
            }
            ShowControl(property.Ctrl.Name);
        }

        /// <summary>
        /// Shows the named panel and hides the others.
        /// </summary>
        public void ShowControl(string name)
        {
            foreach (KeyValuePair<string, ElementHost> pair in hosts)
            {
                pair.Value.Visible = pair.Key == name;
            }
        }

        public void HideControl(string name)
        {
            if (name != null && hosts.TryGetValue(name, out ElementHost host))
            {
                host.Visible = false;
            }
        }

        /// <summary>
        /// The left button is down on the panel's drag area: the form follows the mouse.
        /// </summary>
        public void MoveForm(System.Windows.Point point)
        {
            WindowAPI.ReleaseCapture();
            WindowAPI.SendMessage(Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
        }

        /// <summary>
        /// The left button is down on a resize handle: direction 1 to 8 is left, right, top, top-left, top-right,
        /// bottom, bottom-left, bottom-right, the order of the system's size commands.
        /// </summary>
        public void SetWinSize(int direction)
        {
            WindowAPI.ReleaseCapture();
            WindowAPI.SendMessage(Handle, WM_SYSCOMMAND, SC_SIZE + direction, 0);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            KeepInMoveRect();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            KeepInMoveRect();
        }

        private void KeepInMoveRect()
        {
            if (MoveRect.IsEmpty)
            {
                return;
            }
            int x = Math.Max((int)MoveRect.Left, Math.Min(Left, (int)MoveRect.Right - Width));
            int y = Math.Max((int)MoveRect.Top, Math.Min(Top, (int)MoveRect.Bottom - Height));
            if (x != Left || y != Top)
            {
                Location = new Point(x, y);
            }
        }
    }
}
