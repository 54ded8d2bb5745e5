/*
 * Holds one drawn stroke as a list of points plus pen settings, and converts it to and from a
 * serializable struct. DrawObjectBack stores the colour as an ARGB integer and the points as
 * PointG values, and GetDrawObject rebuilds a DrawObject from them, casting coordinates back to
 * int. DrawObject can shift or scale its points to relocate a capture, and it computes hit
 * regions. GetRegion gives one bounding box, while GetSRegions splits the stroke into boxes along
 * its path and inflates each one by pen width through ModifyRegion. Assigning true to IsBreak
 * raises E_DataBreakHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using EvdaVo.Core.Model.ShapeObject;

//绘图操作对象类
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 绘图对象
    /// </summary>
    [Serializable]
    public struct DrawObjectBack
    {
        /// <summary>
        /// Colour is kept as a packed ARGB integer so the struct serializes without a Color, and
        /// Color.FromArgb restores it in GetDrawObject.
        /// </summary>
        public int PenColor;
        public float PenWidth;
        public PointG StartPoint;
        /// <summary>
        /// Copy of the stroke's points in order; it is null when the source had none, and
        /// GetDrawObject treats that as an empty stroke.
        /// </summary>
        public PointG[] EndPointList;
        public DrawPointerType DrawTypeNum;
        public string DrawStr1;

        public bool IsBreak;

        /// <summary>
        /// Snapshots a DrawObject by turning each EntPoint's Point into a new PointG. EndPoint and
        /// any E_DataBreakHandler subscribers are not carried into the struct.
        /// </summary>
        public DrawObjectBack(DrawObject draw)
        {
            this.PenColor = draw.PenColor.ToArgb();
            this.PenWidth = draw.PenWidth;
            this.StartPoint = new PointG(draw.StartPoint);
            // A null or empty point list maps to a null EndPointList rather than a zero-length
            // array.
            if (draw.EntityPointCollector != null && draw.EntityPointCollector.Count > 0)
            {
                this.EndPointList = new PointG[draw.EntityPointCollector.Count];
                int k = 0;
                foreach (var pt in draw.EntityPointCollector)
                {
                    this.EndPointList[k++] = new PointG(pt.Point);
                }
            }
            else
            {
                this.EndPointList = null;
            }
            this.DrawTypeNum = draw.DrawTypeNum;
            this.DrawStr1 = draw.DrawStr;
            this.IsBreak = draw.IsBreak;
        }

        /// <summary>
        /// Inverse of the constructor: the new DrawObject's EntityPointCollector starts as the
        /// empty list from its initializer and gets one EntPoint per stored point, in the stored
        /// order.
        /// </summary>
        public static DrawObject GetDrawObject(DrawObjectBack drawback)
        {
            var Draw = new DrawObject()
            {
                PenColor = Color.FromArgb(drawback.PenColor),
                PenWidth = drawback.PenWidth,
                StartPoint = new Point((int)drawback.StartPoint.X, (int)drawback.StartPoint.Y),
            };
            if (drawback.EndPointList != null && drawback.EndPointList.Length > 0)
            {
                foreach (var pt in drawback.EndPointList)
                {
                    Draw.EntityPointCollector.Add(new EntPoint((int)pt.X, (int)pt.Y));
                }
            }
            Draw.DrawTypeNum = drawback.DrawTypeNum;
            Draw.DrawStr = drawback.DrawStr1;
            // IsBreak is assigned through the property, but the object was just created and has no
            // subscribers, so no event handler runs here.
            Draw.IsBreak = drawback.IsBreak;
            return Draw;
        }
    }
    /// <summary>
    /// 绘图对象,记录线段的云点
    /// </summary>
    public class DrawObject
    {
        /// <summary>
        /// 颜色,线段颜色
        /// </summary>
        public Color PenColor { get; set; }
        /// <summary>
        /// 线段粗细
        /// </summary>
        public float PenWidth { get; set; }
        /// <summary>
        /// 线段云点
        /// </summary>
        public List<EntPoint> EntityPointCollector { get; set; } = new List<EntPoint>();

        /// <summary>
        /// 起始点
        /// </summary>
        public Point StartPoint { get; set; }
        /// <summary>
        /// 结束点
        /// </summary>
        public Point EndPoint { get; set; }
        /// <summary>
        /// 绘画线段类型
        /// </summary>
        public DrawPointerType DrawTypeNum { get; set; }
        /// <summary>
        /// 绘制文本类型时，记录的文本内容
        /// </summary>
        public string DrawStr { get; set; } = string.Empty;

        /// <summary>
        /// Raised by the IsBreak setter with null event args.
        /// </summary>
        public event EventHandler E_DataBreakHandler;
        private bool isBreak = false;

        public bool IsBreak
        {
            get => isBreak;
            // The event fires on every assignment of true, including when the flag is already
            // true; assigning false never fires it.
            set
            {
                isBreak = value;
                if (isBreak) E_DataBreakHandler?.Invoke(this, null);
            }
        }

        /// <summary>
        /// 深拷贝对象
        /// </summary>
        /// <returns></returns>
        public DrawObject DeepClone()
        {
            // Copies pen, start point, type and text, and gives the copy a new list filled with
            // each EntPoint's DeepClone. EndPoint and IsBreak keep their defaults in the copy, and
            // no event subscribers are copied.
            var obj = new DrawObject()
            {
                PenColor = this.PenColor,
                StartPoint = this.StartPoint,
                EntityPointCollector = new List<EntPoint>(),
                DrawTypeNum = this.DrawTypeNum,
                PenWidth = this.PenWidth,
                DrawStr = this.DrawStr
            };

            this.EntityPointCollector.ForEach(i => obj.EntityPointCollector.Add(i.DeepClone()));
            return obj;
        }

        /// <summary>
        /// 窗口截图点重定位，当点的截图的相对位置发生动态变化
        /// </summary>
        /// <param name="loc"></param>
        public void ModifyData(Point loc)
        {

            // Shifts the start point and every stroke point by loc; for example, (10, 20) with loc
            // (5, -3) becomes (15, 17). Each EntPoint.Point is reassigned because Point is a
            // struct.
            this.StartPoint = new Point(this.StartPoint.X + loc.X, this.StartPoint.Y + loc.Y);
            for (int i = 0; i < this.EntityPointCollector.Count; i++)
            {
                this.EntityPointCollector[i].Point = new Point(
                    this.EntityPointCollector[i].Point.X + loc.X,
                    this.EntityPointCollector[i].Point.Y + loc.Y);
            }
        }

        /// <summary>
        /// 窗口截图点重定位并缩放，当点的截图的相对位置发生动态变化
        /// </summary>
        /// <param name="loc"></param>
        public void ModifyData(Point loc, float scale)
        {

            // Scales about the origin first, truncates, then shifts: with scale 1.5 and loc (4,
            // 0), point (7, 2) becomes ((int)10.5 + 4, (int)3.0) = (14, 3).
            this.StartPoint = new Point((int)(this.StartPoint.X * scale) + loc.X, (int)(this.StartPoint.Y * scale) + loc.Y);
            for (int i = 0; i < this.EntityPointCollector.Count; i++)
            {
                this.EntityPointCollector[i].Point = new Point((int)(this.EntityPointCollector[i].Point.X * scale) + loc.X,
                    (int)(this.EntityPointCollector[i].Point.Y * scale) + loc.Y);
            }
        }

        /// <summary>
        ///  以RectF的中线分离为若干子容器
        /// </summary>
        public List<Rectangle> GetSRegions(int sublen)
        {
            // Walks the points and measures the box from the last accepted point to the current
            // one; when either side reaches sublen, that box is inflated, added, and the current
            // point becomes the new anchor. Example with sublen 10 and points (0,0), (4,0),
            // (12,0), (15,0): (12,0) closes box (0,0,12,0), and the leftover span to (15,0) is
            // added after the loop.
            var srectList = new List<Rectangle>();
            //如果不是平行但是分段
            if (this.EntityPointCollector == null || this.EntityPointCollector.Count <= 1) return srectList;
            Rectangle sr = new Rectangle();
            var prepoint = this.EntityPointCollector[0].Point;
            bool isParall = false;//是否满足子区域的宽和高条件
            foreach (var item in this.EntityPointCollector)
            {
                // On the first pass the first point is compared with itself, which gives a 0x0 box
                // that is never accepted unless sublen is 0 or less.
                sr = JudgePoints(prepoint, item.Point);
                if (sr.Width >= sublen || sr.Height >= sublen)
                {
                    ModifyRegion(ref sr);
                    srectList.Add(sr);
                    isParall = true;
                    prepoint = new Point(item.Point.X, item.Point.Y);
                }
                else isParall = false;
            }
            //如果不满足，增加一个子单独子窗口
            if (!isParall)
            {
                // When the final point did not close a box, the remaining span from the last
                // anchor is added so the stroke's tail is still covered.
                this.ModifyRegion(ref sr);
                srectList.Add(sr);
            }
            return srectList;
        }


        /// <summary>
        /// 两个矩形区域是否有交集
        /// </summary>
        /// <param name="rectlist"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static bool IntersectsWith(List<Rectangle> rectlist, Rectangle rect)
        {
            // Stops at the first rectangle that overlaps; an empty list gives false.
            // System.Drawing's IntersectsWith uses strict comparisons, so rectangles that only
            // share an edge do not count.
            bool res = false;
            foreach (var item in rectlist)
            {
                if (rect.IntersectsWith(item))
                {
                    res = true;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// 获取线段绘图区域
        /// </summary>
        /// <returns></returns>
        public Rectangle GetRegion()
        {
            // Bounding box of the stroke points. Fewer than two points return an empty rectangle
            // at (0, 0). For example, points (10,10) and (20,50) give location (10,10), width
            // max(10, 30) = 30 and height 40.
            Rectangle rect = new Rectangle();
            if (this.EntityPointCollector == null || this.EntityPointCollector.Count <= 1) return rect;
            int minx = 100000000, maxx = 0;
            int mixy = 100000000, maxy = 0;
            foreach (var item in this.EntityPointCollector)
            {
                if (item.Point.X < minx)
                {
                    minx = item.Point.X;
                }
                if (item.Point.X > maxx)
                {
                    maxx = item.Point.X;
                }
                if (item.Point.Y < mixy)
                {
                    mixy = item.Point.Y;
                }
                if (item.Point.Y > maxy)
                {
                    maxy = item.Point.Y;
                }
            }
            rect.Location = new Point(Math.Min(minx, 100000000), Math.Min(mixy, 100000000));
            if (EntityPointCollector.Count > 1)
            {
                // When all points coincide, a zero-size box is reported instead of the 30-pixel
                // minimum.
                if (maxx == minx && maxy == mixy)
                {
                    rect.Width = 0;
                    rect.Height = 0;
                }
                else
                {
                    // Each side is at least 30, so a flat horizontal line with height 0 still gets
                    // a 30-pixel-high box.
                    rect.Width = Math.Max((maxx - minx), 30);
                    rect.Height = Math.Max((maxy - mixy), 30);
                }
            }
            else
            {
                rect.Width = Math.Max((maxx - minx), 0);
                rect.Height = Math.Max((maxy - mixy), 0);
            }
            return rect;
        }
        /// <summary>
        /// 根据线段粗细调整子容器
        /// </summary>
        /// <param name="rect"></param>
        public void ModifyRegion(ref Rectangle rect)
        {
            // The total growth is the larger of 28 and PenWidth + 4, truncated to int, and it is
            // split around the box. With PenWidth 30.6, len is 34, so X and Y move back 17 and
            // width and height grow by 34. With an odd len, the extra pixel goes to the right and
            // bottom edges.
            var len = (int)Math.Max(28, PenWidth + 4);
            rect.X -= len / 2;
            rect.Y -= len / 2;
            rect.Width += len;
            rect.Height += len;
        }

        /// <summary>
        /// 判断点是否在线上
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsPointOnLine(Point point)
        {
            bool b = false;
            switch (DrawTypeNum)
            {
                case DrawPointerType.DrawStrightLine:
                    DrawStrightLine(point);
                    break;
                case DrawPointerType.DrawRectangle:
                    DrawRectangle(point);
                    break;
                case DrawPointerType.DrawEllipse:
                    DrawEllipse(point);
                    break;
                case DrawPointerType.DrawPen:
                    DrawPen(point);
                    break;
                case DrawPointerType.DrawMarker:
                    DrawMarker(point);
                    break;
                default:
                    break;
            }
            return b;
        }
        private bool DrawStrightLine(Point point)
        {
            bool b = false;
            return b;
        }
        private bool DrawRectangle(Point point)
        {
            bool b = false;
            return b;
        }
        private bool DrawEllipse(Point point)
        {
            bool b = false;
            return b;
        }
        private bool DrawPen(Point point)
        {
            bool b = false;
            return b;
        }
        private bool DrawMarker(Point point)
        {
            bool b = false;
            return b;
        }

        /// <summary>
        /// Builds the normalized rectangle spanned by two points in either order; equal points give
        /// a 0x0 rectangle at that point.
        /// </summary>
        private Rectangle JudgePoints(Point pt1, Point pt2)
        {
            return new Rectangle(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Abs(pt1.X - pt2.X), Math.Abs(pt1.Y - pt2.Y));
        }


    }
}
