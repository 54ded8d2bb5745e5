/*
 * Horizontal seek bar that maps values from 0 to Alltime onto pixels across the control width. It
 * paints played, loaded and remaining segments, then marker dots. GetPostion is the single
 * value-to-pixel mapping shared by painting, events and dragging. The thumb pmove is dragged
 * through MouseDown, MouseMove and MouseUp, and getpt turns a pixel back into currentTime, capped
 * by DownloadTime while IsLoad is true.
 */
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Global;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayCtrls.subCtrls
{
    public partial class CPlayProgressBar : UserControl
    {
        /// <summary>
        /// Raised with a boxed int pixel position as sender and null args; from CurrentTime and
        /// OnSizeChanged it is GetPostion(currentTime), from a click it is the raw mouse x.
        /// </summary>
        public event EventHandler ChgPosition;

        private bool isLoad = false;
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                // Setting IsLoad to true sets DownloadTime to Alltime at once.
                isLoad = value;
                if (isLoad)
                {
                    DownloadTime = Alltime;
                }
            }
        }

        private bool isdrag = false;

        private double currentTime = 0;
        public double CurrentTime
        {
            get { return currentTime; }
            set
            {
                // External sets raise ChgPosition and repaint; getpt writes the field directly, so
                // drags and clicks do not pass through here.
                currentTime = value;
                if (ChgPosition != null)
                {
                    int i = GetPostion(currentTime);
                    ChgPosition(i, null);
                }
                this.Invalidate();
            }
        }

        private double downloadtime = 0;
        public double DownloadTime
        {

            get { return downloadtime; }
            set
            {
                // Clamped against the Alltime in effect at the moment of the set.
                downloadtime = (value > Alltime) ? Alltime : value;
            }
        }


        public Point Pcenter = new Point();

        /// <summary>
        /// When zero, GetPostion returns 0, so every segment has zero width and every dot sits at x
        /// = 0.
        /// </summary>
        public double Alltime = 0;

        public List<double> DotList = new List<double>();
        public Color processColor = Color.FromArgb(255, 187, 0);
        public Color bgColor = Color.FromArgb(179, 179, 179);

        public CPlayProgressBar()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.MouseClick += new MouseEventHandler(CPlayProgressBar_MouseClick);
            pmove.MouseDown += new MouseEventHandler(CPlayProgressBar_MouseDown);
            pmove.MouseMove += new MouseEventHandler(CbuttonColor1_MouseMove);
            pmove.MouseUp += new MouseEventHandler(CPlayProgressBar_MouseUp);
            pmove.Intial(Color.White);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Invalidate();
            if (ChgPosition != null)
            {
                int i = GetPostion(currentTime);
                ChgPosition(i, null);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The thumb takes the bar height at load; later resizes leave it unchanged.
            pmove.Height = this.Height;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            int position = 0;
            // position carries each segment's right edge into the next draw call, so the order
            // played, loaded, remaining matters.
            DrawProcess(g, ref position);
            if (isLoad)
            {
                DrawDownload(g, ref position);
                DrawOther(g, ref position);
            }
            else
            {
                // Without loading, the whole range counts as loaded, and DrawOther paints from the
                // played edge to the end.
                DownloadTime = Alltime;
                DrawOther(g, ref position);
            }
            DrawDots(g);

        }

        private void CPlayProgressBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                getpt(e.Location.X);
                if (ChgPosition != null)
                {
                    // Sends the unclamped click x, while getpt above may have placed the thumb at
                    // a smaller x.
                    ChgPosition(e.Location.X, null);
                }
                this.Invalidate();
            }
        }

        private void CPlayProgressBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isdrag = true;
            }
        }

        private void CbuttonColor1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isdrag)
                {
                    // e is relative to pmove; this overload converts it to bar coordinates.
                    getpt(e);
                    this.Invalidate();
                }
            }
        }

        private void CPlayProgressBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                getpt(e);
                this.Invalidate();
            }
            // Cleared for any button, so any release ends a drag.
            isdrag = false;
        }

        private void DrawProcess(Graphics g, ref int position)
        {
            position = GetPostion(currentTime);
            g.FillRectangle(new SolidBrush(processColor), new Rectangle(0, 0, position, this.Height));
        }

        private void DrawDownload(Graphics g, ref int position)
        {
            int y = GetPostion(DownloadTime);
            g.FillRectangle(new SolidBrush(Color.White), new Rectangle(position, 0, y - position, this.Height));
            position = y;
        }

        private void DrawOther(Graphics g, ref int position)
        {
            int y = GetPostion(Alltime);
            g.FillRectangle(new SolidBrush(bgColor), new Rectangle(position, 0, y - position, this.Height));
            position = y;
        }

        private void DrawDots(Graphics g)
        {
            foreach (double o in DotList)
            {
                // Each dot is a circle of diameter Height whose left edge, not centre, sits at the
                // value's position.
                g.FillEllipse(new SolidBrush(Color.FromArgb(255, 187, 0)), new Rectangle(GetPostion(o), 0, this.Height, this.Height));
            }
        }

        public int GetPostion(double valuei)
        {
            if (Alltime == 0)
            {
                return 0;
            }
            else
            {
                // Truncates toward zero: Width 775, Alltime 200 and valuei 50 give 775 * 0.25 =
                // 193.75, returned as 193.
                return (int)(this.Width * (valuei / Alltime));
            }
        }

        private void getpt(MouseEventArgs e)
        {
            Point p = pmove.PointToScreen(e.Location);
            p = this.PointToClient(p);
            getpt(p.X);
        }

        private void getpt(int x)
        {
            x = Math.Max(0, x);
            // Keeps the thumb inside the bar: with Width 775 and a 21-pixel thumb, x stops at 754,
            // so currentTime tops out near 194.6 when Alltime is 200.
            x = Math.Min(this.Width - pmove.Width, x);
            if (isLoad)
            {
                // While loading, seeking stays 80 units behind DownloadTime: Alltime 200,
                // DownloadTime 100 and Width 775 give a cap of GetPostion(20) = 77; a DownloadTime
                // below 80 yields a negative position, raised to 0.
                int maxostion = Math.Max(0, GetPostion(DownloadTime - 80));
                if (x > maxostion)
                {
                    x = maxostion;
                }
            }
            pmove.Location = new Point(x, 0);
            Pcenter = new Point(x - pmove.Width / 2, this.Height / 2);
            // Inverse of GetPostion on the clamped x; no ChgPosition is raised here.
            currentTime = Alltime * x / this.Width;


        }

    }
}
