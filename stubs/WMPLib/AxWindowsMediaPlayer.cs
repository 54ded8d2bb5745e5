// Stand-in for the Windows Media Player ActiveX host control (AxWMPLib.AxWindowsMediaPlayer): a
// plain black control with the properties, controls and events the player page uses. OcxState
// is accepted and kept (null when the form's .resx holds none).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_ClickEvent
    {
        public short nButton;
        public short nShiftState;
        public int fX;
        public int fY;

        public _WMPOCXEvents_ClickEvent(short nButton, short nShiftState, int fX, int fY)
        {
            this.nButton = nButton;
            this.nShiftState = nShiftState;
            this.fX = fX;
            this.fY = fY;
        }
    }

    public class _WMPOCXEvents_MouseUpEvent
    {
        public short nButton;
        public short nShiftState;
        public int fX;
        public int fY;

        public _WMPOCXEvents_MouseUpEvent(short nButton, short nShiftState, int fX, int fY)
        {
            this.nButton = nButton;
            this.nShiftState = nShiftState;
            this.fX = fX;
            this.fY = fY;
        }
    }

    public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);
    public delegate void _WMPOCXEvents_MouseUpEventHandler(object sender, _WMPOCXEvents_MouseUpEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly PlayerControls controls = new PlayerControls();
        private string url = string.Empty;

        public event _WMPOCXEvents_ClickEventHandler ClickEvent;
        public event _WMPOCXEvents_MouseUpEventHandler MouseUpEvent;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
        }

        public AxHost.State OcxState { get; set; }
        public string uiMode { get; set; } = "full";
        public bool enableContextMenu { get; set; } = true;
        public bool fullScreen { get; set; }
        public IWMPSettings settings { get; } = new PlayerSettings();
        public IWMPControls Ctlcontrols { get { return controls; } }
        public WMPPlayState playState { get { return controls.State; } }

        /// <summary>Setting a new address loads it from the start.</summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? string.Empty;
                // In this stub, setting URL only rewinds the clock and leaves the state at ready.
                // Windows Media Player, whose autoStart setting is on by default, starts playing
                // as soon as URL is set.
                controls.Load();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // nShiftState is always 0 in this stub, whereas the ActiveX control reports the Shift,
            // Ctrl and Alt keys held during the click.
            ClickEvent?.Invoke(this, new _WMPOCXEvents_ClickEvent(Button(e), 0, e.X, e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseUpEvent?.Invoke(this, new _WMPOCXEvents_MouseUpEvent(Button(e), 0, e.X, e.Y));
        }

        private static short Button(MouseEventArgs e)
        {
            return (short)(e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 4);
        }
    }
}
