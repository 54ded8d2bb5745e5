/*
 * A seek bar for an AxWindowsMediaPlayer. panel22 is the track, panel23 the filled part and
 * progressbutton the draggable knob, and red dots mark times from a list. Values map to pixels as
 * value * totalsize / valuemax, where totalsize is panel22's width minus 10. Clicks and drags map
 * pixels back with rounding up and set the player's position, but only while it is playing. The
 * player is looked up by name as MediaPlayer1 inside panel1 under the control's grandparent.
 * Hovering on a dot raises ShowDotInfoHander with a PackageDot as sender, and hovering elsewhere
 * or leaving raises HideDotInfoHander.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AxWMPLib;
using EvdaVo.Properties;



namespace EvdaVo.Cotrols.PlayPage.subCtrls
{
    public class progressBar : UserControl
    {

        public event EventHandler ShowDotInfoHander = null;
        public event EventHandler HideDotInfoHander = null;

        /// <summary>
        /// Pointer X within the knob at MouseDown. MouseMove adds the pointer's offset from this
        /// point to the knob's Left.
        /// </summary>
        private int xPos;
        private Panel panel21;
        private Panel panel22;
        private Panel panel23;
        private Button progressbutton;
        /// <summary>
        /// Set by MouseDown on the knob. It is cleared by MouseUp on the knob, track, fill or the
        /// control itself, and it is public, so outside code can set it too.
        /// </summary>
        public bool ProgressMoveFlag = false;
        /// <summary>
        /// Track length in pixels, panel22's width minus 10. Initial, resetProgressShow and getPos
        /// recompute it, and it starts at zero, so Initial must run before mapping.
        /// </summary>
        private int totalsize = 0;
        private int valuemin = 0;
        private int valuemax = 0;
        private int nowvalue = 0;
        /// <summary>
        /// Dot times set by DrawDotInfos, in the same units as valuemax.
        /// </summary>
        private List<int> ddxxList = null;
        /// <summary>
        /// Left pixel of each drawn dot in ddxxList order. The list is rebuilt on each drawImg, and
        /// the hover test reports the index into it.
        /// </summary>
        List<int> postns = new List<int>();
        private System.ComponentModel.IContainer components = null;

        public progressBar()
        {
            InitializeComponent();
            // Double buffering and full user painting keep the frequent fill and knob updates from
            // flickering.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        public void Initial()
        {
            // Captures the current track width and moves the fill and knob back to the start.
            totalsize = this.panel22.Width - 10;

            panel23.Size = new Size(0, panel23.Height);
            progressbutton.Location = new Point((int)(0), progressbutton.Location.Y);
        }

        public void SetRange(int begin, int end)
        {
            valuemin = begin;
            valuemax = end;
        }

        public void SetValue(int value)
        {
            nowvalue = value;
            // SetRange must have set a nonzero end first, since this divides by valuemax. Example:
            // value 30, valuemax 120 and totalsize 614 put the knob and fill end at 153, with
            // integer math truncating 153.5.
            progressbutton.Location = new Point((int)(value * totalsize / valuemax), progressbutton.Location.Y);
            panel23.Size = new Size((int)(value * totalsize / valuemax), panel23.Height);
        }

        public int GetValue()
        {
            return nowvalue;
        }

        public int GetMaximum()
        {

            return valuemax;
        }

        /// <summary>
        /// 调整窗口大小刷新进度条
        /// </summary>
        public void resetProgressShow()
        {
            // Recomputes totalsize from the new track width and reapplies the stored value, so the
            // knob keeps its time after a resize.
            totalsize = this.panel22.Width - 10;

            progressbutton.Location = new Point((int)(nowvalue * totalsize / valuemax), progressbutton.Location.Y);
            panel23.Size = new Size((int)(nowvalue * totalsize / valuemax), panel23.Height);
        }


        private void panel22_MouseClick(object sender, MouseEventArgs e)
        {
            Control controlTmp = this.Parent.Parent.Controls["panel1"];
            AxWindowsMediaPlayer MediaPlayer1 = (AxWindowsMediaPlayer)controlTmp.Controls["MediaPlayer1"];
            // Clicks are ignored unless the player's state text is wmppsPlaying.
            if (MediaPlayer1.playState.ToString() == "wmppsPlaying")
            {
                // The knob's left edge moves to the click X. The fill grows to that width, since
                // panel23 starts at X 0.
                progressbutton.Left = Convert.ToInt16(e.X);
                panel23.Size = new Size(progressbutton.Left - panel23.Location.X, panel23.Height);
                // Pixels back to time, rounded up. Width 307 with valuemax 120 and totalsize 614
                // gives 60; width 308 gives 61.
                int intT = valuemax * panel23.Width / totalsize;
                // A nonzero remainder means the pixel falls between whole values, so the result is
                // rounded up.
                double douT = (valuemax * panel23.Width) % totalsize;
                if (douT > 0)
                {
                    nowvalue = intT + 1;
                }
                else
                {
                    nowvalue = intT;
                }
                // The player's currentPosition is in seconds, so the computed value is applied as
                // seconds.
                MediaPlayer1.Ctlcontrols.currentPosition = nowvalue;

                var playview = (CDalbedexPlayView1)this.Parent.Parent.Parent;
            }
        }
        private void panel23_MouseClick(object sender, MouseEventArgs e)
        {
            Control controlTmp = this.Parent.Parent.Controls["panel1"];
            AxWindowsMediaPlayer MediaPlayer1 = (AxWindowsMediaPlayer)controlTmp.Controls["MediaPlayer1"];
            if (MediaPlayer1.playState.ToString() == "wmppsPlaying")
            {
                // e.X is relative to panel23, which starts at panel22's left edge, so this mapping
                // matches the panel22 click handler.
                progressbutton.Left = Convert.ToInt16(e.X);
                panel23.Size = new Size(progressbutton.Left - panel23.Location.X, panel23.Height);
                int intT = valuemax * panel23.Width / totalsize;
                double douT = (valuemax * panel23.Width) % totalsize;
                if (douT > 0)
                {
                    nowvalue = intT + 1;
                }
                else
                {
                    nowvalue = intT;
                }
                MediaPlayer1.Ctlcontrols.currentPosition = nowvalue;

                var playview = (CDalbedexPlayView1)this.Parent.Parent.Parent;
            }
        }

        public void progressbutton_MouseMove(object sender, MouseEventArgs e)
        {
            if (ProgressMoveFlag)
            {
                Control controlTmp = this.Parent.Parent.Controls["panel1"];
                AxWindowsMediaPlayer MediaPlayer1 = (AxWindowsMediaPlayer)controlTmp.Controls["MediaPlayer1"];
                if (MediaPlayer1.playState.ToString() == "wmppsPlaying")
                {
                    // e.X is relative to the knob, so moving the knob by e.X - xPos keeps the grab
                    // point under the pointer.
                    progressbutton.Left = progressbutton.Left + Convert.ToInt16(e.X - xPos);
                    panel23.Size = new Size(progressbutton.Left - panel23.Location.X, panel23.Height);
                    int intT = valuemax * panel23.Width / totalsize;
                    double douT = (valuemax * panel23.Width) % totalsize;
                    if (douT > 0)
                    {
                        nowvalue = intT + 1;
                    }
                    else
                    {
                        nowvalue = intT;
                    }
                    MediaPlayer1.Ctlcontrols.currentPosition = nowvalue;
                    var playview = (CDalbedexPlayView1)this.Parent.Parent.Parent;
                }
            }
        }
        private void progressbutton_MouseUp(object sender, MouseEventArgs e)
        {
            // A final move at release applies the last pointer offset before dragging ends.
            progressbutton_MouseMove(sender, e);
            ProgressMoveFlag = false;
        }
        private void progressbutton_MouseDown(object sender, MouseEventArgs e)
        {
            ProgressMoveFlag = true;
            xPos = e.X;
        }
        private void panel22_MouseUp(object sender, MouseEventArgs e)
        {
            ProgressMoveFlag = false;
        }
        private void panel23_MouseUp(object sender, MouseEventArgs e)
        {
            ProgressMoveFlag = false;
        }
        private void progressBar_MouseUp(object sender, MouseEventArgs e)
        {
            ProgressMoveFlag = false;
        }
        public void DrawDotInfos(List<int> ddxxList)
        {
            // Only stores the list. Dots are drawn on load, on size changes and on each paint of
            // panel22.
            this.ddxxList = ddxxList;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The fill starts empty. The size-change handlers are attached after this line, so
            // emptying the fill does not trigger a dot redraw.
            panel23.Width = 0;
            if (ddxxList != null)
            {
                subDrawInfo();
            }
            // Size changes of both the fill and the control redraw the dots, because dot positions
            // depend on the track width.
            panel23.SizeChanged += Panel22_SizeChanged;
            this.SizeChanged += Panel22_SizeChanged;
            panel22.MouseMove += Panel22_MouseMove;
            panel22.Paint += Panel22_Paint;
            panel23.MouseMove += Panel22_MouseMove;
            panel22.MouseLeave += Panel22_MouseLeave;
            panel23.MouseLeave += Panel22_MouseLeave;
        }

        private void Panel22_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawImg(g);
        }

        private void Panel22_SizeChanged(object sender, EventArgs e)
        {
            if (ddxxList != null)
            {
                subDrawInfo();
            }
        }
        private void Panel22_MouseMove(object sender, MouseEventArgs e)
        {
            int X = e.Location.X;
            int num = 0;
            bool isContain = false;
            foreach (int pos in postns)
            {
                int diff = X - pos;
                // Hit test: the pointer must lie between a dot's left edge and one track height to
                // its right, which matches the dot's drawn width. With height 8 and a dot at 100,
                // X from 100 to 108 hits.
                if (diff >= 0 && diff <= panel22.Height)
                {
                    // Indexi is the dot's index in ddxxList, Loc holds the pointer X, and the
                    // PackageDot is sent as the event's sender.
                    PackageDot dot = new PackageDot() { Indexi = num, Loc = new Point(X, 0) };
                    ShowDotInfoHander?.Invoke(dot, null);
                    isContain = true;
                    break;
                }
                else
                {
                    num++;
                }
            }
            if (!isContain) HideDotInfoHander?.Invoke(null, null);
        }
        private void Panel22_MouseLeave(object sender, EventArgs e)
        {
            HideDotInfoHander?.Invoke(null, null);
        }
        private void subDrawInfo()
        {
            panel22.Invalidate();

            // panel22 is invalidated so its Paint redraws the dots there. The dots are also drawn
            // at once onto panel23, which covers the left part of the track.
            using (Graphics g = panel23.CreateGraphics())
            {
                drawImg(g);
            }
        }
        private void drawImg(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;

            if (ddxxList != null)
            {
                // postns is cleared and rebuilt on each draw, so the hover test follows the
                // current track width.
                postns.Clear();
                foreach (int ddsj in ddxxList)
                {
                    int pos = getPos(ddsj);
                    // Each dot is a circle whose diameter equals the track height.
                    g.FillEllipse(new SolidBrush(Color.FromArgb(255, 0, 0)), new RectangleF(pos, 0, panel22.Height, panel22.Height));
                    postns.Add(pos);
                }
            }
        }

        private int getPos(int ddsj)
        {
            totalsize = this.panel22.Width - 10;
            // Example: ddsj 60, valuemax 120 and a 624-pixel track give totalsize 614 and a = 307.
            // With height 8 the dot's left edge is 303, so it centres on that point, and early
            // times clamp at 0.
            var a = ddsj * totalsize/ valuemax;
            return Math.Max(a - panel22.Height/2, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel21 = new Panel();
            this.progressbutton = new Button();
            this.panel22 = new Panel();
            this.panel23 = new Panel();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel21
            // 
            this.panel21.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel21.BackColor = Color.FromArgb(31, 31, 31);
            this.panel21.Controls.Add(this.progressbutton);
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Location = new Point(0, 0);
            this.panel21.Margin = new Padding(0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(630, 15);
            this.panel21.TabIndex = 2;
            // 
            // progressbutton
            // 
            this.progressbutton.BackColor = Color.Transparent;
            this.progressbutton.BackgroundImage = Resources.progressbutton;
            this.progressbutton.BackgroundImageLayout = ImageLayout.Zoom;
            this.progressbutton.FlatAppearance.BorderSize = 0;
            this.progressbutton.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 64, 58);
            this.progressbutton.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 64, 58);
            this.progressbutton.FlatStyle = FlatStyle.Flat;
            this.progressbutton.Location = new Point(310, 0);
            this.progressbutton.Name = "progressbutton";
            this.progressbutton.Size = new Size(15, 15);
            this.progressbutton.TabIndex = 0;
            this.progressbutton.UseVisualStyleBackColor = false;
            this.progressbutton.MouseDown += new MouseEventHandler(this.progressbutton_MouseDown);
            this.progressbutton.MouseMove += new MouseEventHandler(this.progressbutton_MouseMove);
            this.progressbutton.MouseUp += new MouseEventHandler(this.progressbutton_MouseUp);
            // 
            // panel22
            // 
            this.panel22.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel22.BackColor = Color.FromArgb(179, 179, 179);
            this.panel22.Controls.Add(this.panel23);
            this.panel22.Location = new Point(3, 4);
            this.panel22.Margin = new Padding(0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(624, 8);
            this.panel22.TabIndex = 0;
            this.panel22.MouseClick += new MouseEventHandler(this.panel22_MouseClick);
            this.panel22.MouseUp += new MouseEventHandler(this.panel22_MouseUp);
            // 
            // panel23
            // 
            this.panel23.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel23.BackColor = Color.FromArgb(252, 187, 9);
            this.panel23.Location = new Point(0, 0);
            this.panel23.Margin = new Padding(0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(0, 8);
            this.panel23.TabIndex = 1;
            this.panel23.MouseClick += new MouseEventHandler(this.panel23_MouseClick);
            this.panel23.MouseUp += new MouseEventHandler(this.panel23_MouseUp);
            // 
            // progressBar
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel21);
            this.Name = "progressBar";
            this.Size = new Size(630, 15);
            this.MouseUp += new MouseEventHandler(this.progressBar_MouseUp);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Carries the hovered dot's index and the pointer location to ShowDotInfoHander listeners.
    /// </summary>
    public class PackageDot
    {
        public int Indexi = 0;
        public Point Loc = new Point();
    }
}
