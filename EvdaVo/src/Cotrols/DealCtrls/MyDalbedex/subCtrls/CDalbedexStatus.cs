/*
 * Shows a course status icon and, when isLocal is "1", paints a blue corner triangle labelled
 * "本地". initial picks the icon from the MicroCourseStatus value and stores the local flag. OnLoad
 * and the SizeChanged handler set the label to the icon's height minus 20 and invalidate, so
 * OnPaint redraws the triangle at the current bottom-right corner. The field starts as "1", so the
 * marker shows until initial passes another value.
 */
using EvdaVo.Contrlers.DealContrls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    public partial class CDalbedexStatus : UserControl
    {
        /// <summary>
        /// Only the exact string "1" shows the marker; any other value hides it.
        /// </summary>
        private String isLocal = "1";
        public CDalbedexStatus()
        {
            InitializeComponent();
            this.SizeChanged += CDalbedexStatus_SizeChanged;
        }
        /// <summary>
        /// 初始化状态标签
        /// </summary>
        /// <param name="dalbedexStatus">微课状态</param>
        public void initial(MicroCourseStatus dalbedexStatus,String isLocal)
        {
            // 根据微课状态加载不同的状态图标
            switch (dalbedexStatus)
            {
                // A status not listed here leaves the previous image in place, at first the
                // designer's My_caogao.
                case MicroCourseStatus.DRAFT: //草稿   
                    this.lImg.Image = Properties.Resources.My_caogao;
                    break;
                case MicroCourseStatus.BACK: //失败 
                    this.lImg.Image = Properties.Resources.My_shth;
                    break;
                case MicroCourseStatus.PUBLISHED://发布   
                    this.lImg.Image = Properties.Resources.My_fabu;
                    break;
                case MicroCourseStatus.AUDITING://待审核   
                    this.lImg.Image = Properties.Resources.My_dsh;
                    break;
                case MicroCourseStatus.AUDITED://审核通过  
                    this.lImg.Image = Properties.Resources.My_shtg;
                    break;
            }
            // initial does not invalidate, so the new flag shows on the next repaint.
            this.isLocal = isLocal;
            // 图标高度为原图高度减20
            lImg.Height = lImg.Image.Height - 20;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (lImg.Image != null)
            {
                 // The label is cut 20 px shorter than its image. For example, a 60 px tall icon
                 // gives a 40 px label.
                 lImg.Height = lImg.Image.Height-20;
            }
            this.Invalidate();
        }
        //重绘右上角本地标志，微课列表的微课需要根据isLocal属性重绘
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);    // 重绘base背景
            if (isLocal == "1")
            {
                Graphics gics = e.Graphics;
                //画三角形   
                PointF[] points = new PointF[3];
                // With the designer size 107x86, the points are (57,86), (107,36) and (107,86).
                // That is a right triangle with 50 px legs filling the bottom-right corner.
                points[0] = new PointF{ X=this.Width-50, Y= this.Height, };
                points[1] = new PointF { X=this.Width, Y=this.Height-50 };
                points[2] = new PointF { X = this.Width, Y = this.Height};
                gics.FillPolygon(new SolidBrush(Color.FromArgb(100, 146, 255)),points);
                //旋转

                //在三角形上写本地

                Point p = new Point { X=this.Width - 22, Y= this.Height - 22 };
                // Translate to p, rotate, then translate back rotates the drawing about p. A
                // negative angle turns text counterclockwise, so "本地" runs up-right along the
                // triangle's slanted edge. At 107x86, p is (85,64).
                gics.TranslateTransform(p.X,p.Y);
                gics.RotateTransform(-45);
                //将原点偏移回来  
                gics.TranslateTransform(-p.X, -p.Y);
                StringFormat format = new StringFormat();
                // Centre alignment centres the text horizontally on p, so it sits in the middle of
                // the slanted edge.
                format.Alignment = StringAlignment.Center;

                using (Font f = new Font("黑体", 10))
                {
                    gics.DrawString("本地",f, new SolidBrush(Color.White), p, format);
                }
            }
        }
        /// <summary>
        /// The triangle's position depends on Width and Height, so every resize re-applies the
        /// label height and forces a repaint.
        /// </summary>
        private void CDalbedexStatus_SizeChanged(object sender, EventArgs e)
        {
            if (lImg.Image != null)
            {
                lImg.Height = lImg.Image.Height - 20;
            }
            this.Invalidate();
        }
    }
}
