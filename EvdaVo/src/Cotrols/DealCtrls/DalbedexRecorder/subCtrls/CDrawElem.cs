/*
 * Captures one drawing stroke into a DrawObject and then turns itself into a bitmap sized to that
 * stroke. Initial makes the control fill its parent, brings it to front and hooks the mouse
 * handlers. Mouse down reads colour and width from the shared DrawSource settings; moves then add
 * points or reshape the second point. Mouse up calls AfterCreat, which unhooks the handlers, stops
 * live painting, renders the stroke into a padded BackgroundImage with its points shifted into
 * that image, and raises FinishDrawHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Protocol;
using EvdaVo.Global;
using Timer = System.Threading.Timer;
using System.Threading;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public class CDrawElem : UserControl
    {
        /// <summary>
        /// While true, OnPaint redraws dobj live; once it is cleared by AfterCreat or initialLoad,
        /// only the background bitmap shows.
        /// </summary>
        private bool isdraw = true;
        public DrawObject dobj;
        /// <summary>
        /// Set on left press and cleared on release; move and up events do nothing unless it is
        /// set.
        /// </summary>
        private bool leftMouseDown;
        public event EventHandler FinishDrawHandler;

        public bool FinishDraw = false;
        public CDrawElem()
        {
            InitializeComponent();
            this.BorderStyle = BorderStyle.None;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// Must run before the user draws, because the mouse handlers are attached only here,
        /// through BeforeCreate.
        /// </summary>
        public void Initial(DrawObject dobj)
        {
            this.dobj = dobj;
            this.isdraw = true;
            this.BeforeCreate();
        }
        public void initialLoad()
        {
            this.isdraw = false;
        }
        public void Redraw()
        {
            
        }
        /// <summary>
        /// Draws dobj only while isdraw is set and at least one point exists, so the shape survives
        /// invalidation during capture.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isdraw)
            {
                if (dobj != null && dobj.EndPointList.Count > 0)
                {
                    Graphics g = e.Graphics;
                    RecordCom.DrawElement(g, dobj);
                }
            }
        }
        /// <summary>
        /// Marker strokes get the stored colour at alpha 120 and keep their current PenWidth; other
        /// types take the stored colour and Penframe. The press point becomes StartPoint and the
        /// first list entry.
        /// </summary>
        private void CEditDraw_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                LineType linetype = RecordCtrl.recordModal.drawModal.DrawSource[dobj.DrawTypeNum];
                Color clr = linetype.Drawcolor;
                if (dobj.DrawTypeNum == DrawType.DrawMarker)
                {
                    dobj.PenColor = Color.FromArgb(120, clr.R, clr.G, clr.B);
                }
                else
                {
                    dobj.PenColor = clr;
                    dobj.PenWidth = linetype.Penframe;
                }
                dobj.StartPoint = e.Location;
                dobj.EndPointList.Add(new Point(e.X, e.Y));
                leftMouseDown = true;
            }
        }
        /// <summary>
        /// Pen and marker already have two entries here, because DrawThisElement appends a point.
        /// For other types the first move finds one entry, so nothing is drawn and the point
        /// becomes entry 1; later moves overwrite entry 1.
        /// </summary>
        private void CEditDraw_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftMouseDown)
            {
                DrawThisElement(e);
                if (dobj.EndPointList.Count == 1)
                {
                    dobj.EndPointList.Add(e.Location);
                }
            }
        }
        /// <summary>
        /// AfterCreat runs once, since it detaches these handlers.
        /// </summary>
        private void CEditDraw_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftMouseDown)
            {
                DrawThisElement(e);
                this.Invalidate();
                leftMouseDown = false;
                FinishDraw = true;
                AfterCreat();
            }
        }

        /// <summary>
        /// Pen and marker draw only the new round-capped segment from the last stored point
        /// straight onto the control, then append the point. Other types invalidate and redraw the
        /// whole shape with entry 1 set to the mouse position.
        /// </summary>
        private void DrawThisElement(MouseEventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                Point lastPoint = e.Location;
                if (dobj.DrawTypeNum == DrawType.DrawPen || dobj.DrawTypeNum == DrawType.DrawMarker)
                {
                    using (Graphics g = this.CreateGraphics())
                    using (Pen pen = new Pen(dobj.PenColor, dobj.PenWidth))
                    {
                        pen.StartCap = pen.EndCap = LineCap.Round;
                        g.DrawLine(pen, dobj.EndPointList.LastOrDefault(), lastPoint);
                    }
                    dobj.EndPointList.Add(lastPoint);
                }
                else
                {
                    this.Invalidate();
                    if (dobj.EndPointList.Count > 1)
                    {
                        using (Graphics g = this.CreateGraphics())
                        {
                            dobj.EndPointList[1] = lastPoint;
                            RecordCom.DrawElement(g, dobj);
                        }
                    }
                }
            }));
        }
       private void BeforeCreate()//开始前事件
       {
           Dock = DockStyle.Fill;
           this.BringToFront();
           this.MouseDown += new MouseEventHandler(CEditDraw_MouseDown);
           this.MouseMove += new MouseEventHandler(CEditDraw_MouseMove);
           this.MouseUp += new MouseEventHandler(CEditDraw_MouseUp);
       }
       private void AfterCreat()//创建结束后
       {
           Invoke(new Action(() =>
           {
               this.Dock = DockStyle.None;
               MouseDown -= CEditDraw_MouseDown;
               MouseMove -= CEditDraw_MouseMove;
               MouseUp -= CEditDraw_MouseUp;
               isdraw = false;
               //绘制前处理
               Rectangle rect = GetRegion(dobj.EndPointList);

               ///设置客户区的背景图片
               if (rect.Width > 0 || rect.Height > 0)
               {
                   // The padding is the larger of 1.2 × MarkerWidth and PenWidth, truncated to
                   // int. With MarkerWidth 10 and PenWidth 3 it is 12, so rect moves 6 left and up
                   // and grows by 18 in each size.
                   int offset = (int)Math.Max(RecordCom.MarkerWidth * 1.2, dobj.PenWidth);
                   rect.X -= offset / 2;
                   rect.Y -= offset / 2;
                   rect.Width += offset / 2 + offset;
                   rect.Height += offset / 2 + offset;

                   this.BackgroundImage = new Bitmap(rect.Width, rect.Height);
                   Graphics m_grap = Graphics.FromImage(this.BackgroundImage);
                   m_grap.SmoothingMode = SmoothingMode.HighQuality;
                   m_grap.CompositingQuality = CompositingQuality.HighQuality;

                   // Points are shifted into bitmap coordinates so the stroke keeps its place once
                   // the control is moved to rect.
                   dobj.StartPoint = new Point(dobj.StartPoint.X - rect.X, dobj.StartPoint.Y - rect.Y);
                   for (int i = 0; i < dobj.EndPointList.Count; i++)
                   {
                       var m_point = dobj.EndPointList[i];
                       m_point = new Point(m_point.X - rect.X, m_point.Y - rect.Y);
                       dobj.EndPointList[i] = m_point;
                   }

                   RecordCom.DrawElement(m_grap, dobj);
                   m_grap.Dispose();
               }
               // FinishDrawHandler receives rect, in parent coordinates, as its sender so the
               // caller can place the control. A region with zero width and zero height produces no bitmap.
               Location = new Point(0, 0);
               Size = new Size(rect.Width, rect.Height);
               if (FinishDrawHandler != null)
               {
                   FinishDrawHandler(rect, null);
               }
           }));
       }
        /// <summary>
        /// Returns the bounding box of the points: (10,20) and (40,5) give X 10, Y 5, width 30,
        /// height 15. An empty list gives location (100000000, 100000000) and zero size.
        /// </summary>
        private Rectangle GetRegion(List<Point> points)
       {
           Rectangle rct = new Rectangle();
           int min_x = 100000000;
           int max_x = 0;
           int min_y = 100000000;
           int max_y = 0;
           foreach (Point pt in points)
           {
               if (pt.X < min_x) min_x = pt.X;

               if (pt.X > max_x) max_x = pt.X;

               if (pt.Y < min_y) min_y = pt.Y;

               if (pt.Y > max_y) max_y = pt.Y;

           }
           rct.Location = new Point(Math.Min(min_x, 100000000), Math.Min(min_y, 100000000));
           rct.Width = Math.Max(max_x - min_x, 0);
           rct.Height = Math.Max(max_y - min_y, 0);
           return rct;
       }
       #region Component Designer generated code

       private IContainer components = null;

       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }
       private void InitializeComponent()
       {
           this.SuspendLayout();
           // 
           // CDrawElem
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.Transparent;
           this.Name = "CDrawElem";
           this.Size = new System.Drawing.Size(257, 215);
           this.ResumeLayout(false);

       }
       #endregion
    }
}
