/*
 * Provides an overlay on which the user marks up the parent's background image with a tool picked
 * by clicking one of the supplied picture boxes. Initial hooks up the picture boxes and the mouse
 * handlers, so it must run before any drawing, and OnPaint creates the bitmap1 canvas that the
 * mouse handlers draw into. A left-button press starts a stroke. Each move while pressed changes
 * bitmap1 and copies it onto the control, and release ends the stroke and invalidates the parent.
 * The right button instead sends the layer behind its siblings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 遮罩层用户控件
    /// </summary>
    public class CMaskLayer : UserControl
    {
        /// <summary>
        /// Tool number taken from a clicked picture box's Tag: 2 is a thin line, 3 a wide
        /// translucent line, 4 a restoring square, and 0 means mouse moves draw nothing.
        /// </summary>
        private int currentTag = 0;
        private int alpha;
        private bool isMousePress = false;
        private bool isFristLoad = true;
        private List<PictureBox> pblist;
        private Point startPoint;
        /// <summary>
        /// End of the last drawn segment, so each mouse move joins on to the previous one.
        /// </summary>
        private Point commonPoint;
        private Bitmap bitmap1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CMaskLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial(List<PictureBox> list)
        {
            pblist = list;
            this.alpha = 0;

            #region 调整性能
            // With Opaque set no background is erased first, so whatever lies beneath shows
            // through wherever this control paints nothing.
            this.SetStyle(ControlStyles.Opaque, true);//控件自己绘制背景，不使用系统绘制
            this.SetStyle(ControlStyles.UserPaint, true);
            this.CreateControl();
            #endregion

            this.MouseDown += new MouseEventHandler(User_MouseDown);
            this.MouseMove += new MouseEventHandler(User_MouseMove);
            this.MouseUp += new MouseEventHandler(User_MouseUp);

            foreach (PictureBox p in pblist)
            {
                p.Click += new EventHandler(PictureBox_Click);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Size s = this.Size;
            base.OnLoad(e);
        }

        private void PictureBox_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null Tag into 0, leaving no tool selected; a Tag that is not
            // numeric throws.
            currentTag = Convert.ToInt32(((PictureBox)sender).Tag);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every paint replaces bitmap1 with a new blank bitmap of the control's current size,
            // so MouseMove has a canvas only after at least one paint.
            bitmap1 = new Bitmap(this.Width, this.Height);

            Color color = Color.FromArgb(alpha, this.BackColor);
            // The fill happens only on the first paint, and with the Alpha of 0 set by Initial its
            // color is fully transparent.
            if (isFristLoad)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, this.Size.Width, this.Size.Height);
                }

                if (!this.DesignMode)//判断是否是运行阶段
                {
                    using (Pen pen = new Pen(color))
                    {
                        e.Graphics.DrawRectangle(pen, 0, 0, this.Width, this.Height);
                    }
                }
                else
                    e.Graphics.DrawRectangle(Pens.Black, 1, 1, this.Width - 2, this.Height - 2);

                isFristLoad = false;
            }
        }
        public int Alpha
        {
            get { return alpha; }
            set
            {
                // Clamped to the byte range, for example 300 becomes 255 and -5 becomes 0.
                if (value < 0)
                    alpha = 0;
                else if (value > 255)
                    alpha = 255;
                else
                    alpha = value;
                this.Invalidate();
            }
        }

        private void User_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press only reorders the layer and never starts a stroke.
            if (e.Button == MouseButtons.Right)
                this.SendToBack();
            else
            {
                isMousePress = true;
                startPoint = e.Location;
                // Both points start at the press location, so the first move draws from there.
                commonPoint = e.Location;
            }
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CMaskLayer
            //
            this.BackColor = System.Drawing.Color.Red;
            this.Name = "CMaskLayer";
            this.Size = new System.Drawing.Size(986, 481);
            this.ResumeLayout(false);
        }
        #endregion

        private void User_MouseMove(object sender, MouseEventArgs e)
        {
            // 如果处于鼠标按下状态
            if (isMousePress && currentTag != 0)
            {
                Pen pen = new Pen(Color.Black, 2);
                switch (currentTag)
                {
                    case 2:
                        using (Graphics g1 = Graphics.FromImage(bitmap1))
                        {
                            g1.SmoothingMode = SmoothingMode.AntiAlias; // 消除线的锯齿
                            g1.DrawLine(pen, commonPoint, e.Location);
                            commonPoint = e.Location;
                        }
                        break;
                    case 3:
                        using (Graphics g2 = Graphics.FromImage(bitmap1))
                        {
                            // Wide, half-transparent black stroke drawn without anti-aliasing.
                            pen = new Pen(Color.FromArgb(128, 0, 0, 0), 15);
                            g2.SmoothingMode = SmoothingMode.None;
                            g2.DrawLine(pen, commonPoint, e.Location);
                            commonPoint = e.Location;
                        }
                        break;
                    case 4:
                        Point p1 = e.Location;
                        // The square spans from the cursor minus 10 to the cursor plus 9 on each
                        // axis; at cursor (5,5), columns -5 to -1 are skipped.
                        Point p2 = new Point(e.X - 10, e.Y - 10);

                        Bitmap bitmap = (Bitmap)Parent.BackgroundImage;

                        for (int i = 0; i < 20; i++)
                        {
                            for (int j = 0; j < 20; j++)
                            {
                                int px = p2.X + i;
                                int py = p2.Y + j;
                                if (px < 0 || py < 0 || px >= bitmap1.Width || py >= bitmap1.Height)
                                    continue;
                                Color c;
                                // The parent image is read at the same coordinates as the
                                // control's, and points outside it, or a missing image, give
                                // transparent pixels.
                                if (bitmap != null && px < bitmap.Width && py < bitmap.Height)
                                {
                                    c = bitmap.GetPixel(px, py);
                                }
                                else
                                {
                                    c = Color.Transparent;
                                }
                                bitmap1.SetPixel(px, py, c);
                            }
                        }
                        break;
                }
                // Draws straight onto the screen instead of going through OnPaint.
                Graphics g = CreateGraphics();
                g.DrawImage(bitmap1, new Point(0, 0));
                pen.Dispose();
                g.Dispose();
            }
        }

        private void User_MouseUp(object sender, MouseEventArgs e)
        {
            isMousePress = false;
            // Makes the parent repaint once the stroke ends.
            Parent.Invalidate();
        }
    }
}
