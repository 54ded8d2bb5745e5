/*
 * Fits an A5 page into a window and renders background grids for it. GetCilentRect fits a
 * rectangle with the page's aspect ratio into a given size and sets the shared scale. PenPaperMap
 * uses it to render twelve static bitmaps in three styles (ruled lines, square grid, dots) at a
 * small and a big size. It records the first layout computed for each size in penPaperDrawParas.
 * PenPaperDrawPara holds the pixel scale and paper rectangle used to turn pen coordinates into
 * screen points, plus helpers that move points between offset frames.
 */
using System;
using System.Drawing;
using VeldaVo.SmartPenHelper;

namespace VeldaVo
{
    public class PenPaper
    {
        /// <summary>
        /// Page size in pen units; 250 / 140.07 ≈ 1.7848, the same ratio as WHRatio in PenPaperMap.
        /// </summary>
        public const float A5_WIDTH = 250f;
        public const float A5_HEIGHT = 140.07f;

        /// <summary>
        /// PenPaperMap multiplies XVector into each PenPaperDrawPara.PenSacle.
        /// </summary>
        public static double XVector { get; set; } = 1.524;
        public static double YVector { get; set; } = 1.524;

        /// <summary>
        /// Grid spacing in page units; DrawLinesMain multiplies it by the current scale to get the
        /// step in pixels.
        /// </summary>
        public static float DIV_SIZE = 10f / 1;
        public static Color BG_LINE_COLOR = Color.LightGray;
    }

    public class PenPaperDrawPara
    {
        /// <summary>
        /// Pixels per pen unit; PenPaperMap sets it to scale * PenPaper.XVector.
        /// </summary>
        public double PenSacle = 1; // 点阵笔的比例。
        public RectangleF PaperMapSize; // 显示记录纸的区域

        /// <summary>
        /// E.g. a base PenSacle of 2 and a para PenSacle of 3 give 1.5.
        /// </summary>
        public static double GetShowRatio(PenPaperDrawPara basep, PenPaperDrawPara para)
        {
            return para.PenSacle / basep.PenSacle; // 第二个的比率比第一个大几倍。
        }

        /// <summary>
        /// Moves a point from the frame with origin plocIn to the frame with origin plocOut,
        /// scaling the offset. E.g. realLoc (10,10), plocIn (0,0), plocOut (5,5) and scale 2 give
        /// (25,25); results are truncated toward zero.
        /// </summary>
        public static Point GetTranLoc(Point realLoc, PointF plocIn, PointF plocOut, float CurWinFormScale)
        {
            return new Point((int)((realLoc.X - plocIn.X) * CurWinFormScale + plocOut.X),
                (int)((realLoc.Y - plocIn.Y) * CurWinFormScale + plocOut.Y));
        }

        /// <summary>
        /// Same mapping as GetTranLoc for PointF; the int casts still truncate each coordinate to a
        /// whole number.
        /// </summary>
        public static PointF GetTranLocF(PointF realLoc, PointF plocIn, PointF plocOut, float CurWinFormScale)
        {
            return new PointF((int)((realLoc.X - plocIn.X) * CurWinFormScale + plocOut.X),
                            (int)((realLoc.Y - plocIn.Y) * CurWinFormScale + plocOut.Y));

        }
        /// <summary>
        /// Takes the offset of showLoc from plocshow, scales it and adds it to plocdraw. E.g.
        /// showLoc (30,30), plocshow (10,10), plocdraw (0,0) and scale 0.5 give (10,10).
        /// </summary>
        public static Point GetRealLoc(Point showLoc, PointF plocdraw, PointF plocshow, float CurWinFormScale)
        {
            return new Point((int)((showLoc.X - plocshow.X) * CurWinFormScale + plocdraw.X),
                    (int)((showLoc.Y - plocshow.Y) * CurWinFormScale + plocdraw.Y));
        }

        /// <summary>
        /// Unscaled form: shifts showLoc by plocdraw minus plocshow.
        /// </summary>
        public static Point GetRealLoc(Point showLoc, PointF plocdraw, PointF plocshow)
        {
            return new Point((int)(showLoc.X - plocshow.X + plocdraw.X),
                            (int)(showLoc.Y - plocshow.Y + plocdraw.Y));
        }

        /// <summary>
        /// Converts a page point to a pixel inside PaperMapSize and clamps negative results to 0.
        /// E.g. PaperMapSize at (0,12.5), PenSacle 2 and point (10,20) give (20,52).
        /// </summary>
        public Point SetMouseLoc(PointD paperpt)
        {
            return new Point(
                Math.Max((int)(PaperMapSize.X + paperpt.X * PenSacle), 0),
                Math.Max((int)(PaperMapSize.Y + paperpt.Y * PenSacle), 0));
        }
    }

    public class PenPaperMap
    {
        Size smallSize;//the small Windows size,We provide for user when initialize this class
        Size BigSize;//the big Windows Size,We provide for user when initialize this class
        RectangleF PaperMapSize;//the printing paper size

        /// <summary>
        /// Index 0 holds the small-size layout and index 1 the big-size one. Each is filled on the
        /// first GetMapBitmap call for its size and is not recomputed afterwards.
        /// </summary>
        public PenPaperDrawPara[] penPaperDrawParas = new PenPaperDrawPara[2];

        /// <summary>
        /// Equals A5_WIDTH / A5_HEIGHT, so the fitted rectangle keeps the page's aspect ratio.
        /// </summary>
        float WHRatio = 1.7848217f;
        Pen[] BackPen = new Pen[12];
        /// <summary>
        /// Static, so it is shared by every instance. Slots 0–2 hold the small size and 3–5 the big
        /// size; i % 3 picks the style. Slots 6–11 are drawn with the same indices 0–5.
        /// </summary>
        public static Bitmap[] Images = new Bitmap[12];
        int[] WidthBase = new int[12];
        int[] HeightBase = new int[12];

        /// <summary>
        /// Pixels per page unit for the size last given to GetCilentRect; DrawLinesMain and the
        /// draw parameters read it, so GetCilentRect must run first.
        /// </summary>
        float scale = 1;

        /// <summary>
        /// Pens and base sizes are set for indices 0–5 and copied to 6–11; both halves share the
        /// same Pen objects.
        /// </summary>
        public PenPaperMap(Size smallSize, Size BigSize)
        {
            this.smallSize = smallSize;
            this.BigSize = BigSize;
            BackPen[0] = new Pen(PenPaper.BG_LINE_COLOR, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid };
            BackPen[1] = new Pen(PenPaper.BG_LINE_COLOR, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid };
            BackPen[2] = new Pen(PenPaper.BG_LINE_COLOR, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid };
            BackPen[3] = new Pen(PenPaper.BG_LINE_COLOR, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid };
            BackPen[4] = new Pen(PenPaper.BG_LINE_COLOR, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid };
            BackPen[5] = new Pen(PenPaper.BG_LINE_COLOR, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid };

            WidthBase[0] = this.smallSize.Width;
            WidthBase[1] = this.smallSize.Width;
            WidthBase[2] = this.smallSize.Width;
            WidthBase[3] = BigSize.Width;
            WidthBase[4] = BigSize.Width;
            WidthBase[5] = BigSize.Width;

            HeightBase[0] = this.smallSize.Height;
            HeightBase[1] = this.smallSize.Height;
            HeightBase[2] = this.smallSize.Height;
            HeightBase[3] = BigSize.Height;
            HeightBase[4] = BigSize.Height;
            HeightBase[5] = BigSize.Height;

            for (int i = 0; i < 6; i++)
            {
                int j = i + 6;
                BackPen[j] = BackPen[i];
                WidthBase[j] = WidthBase[i];
                HeightBase[j] = HeightBase[i];
            }
        }

        /// <summary>
        /// linetype is not read. Each bitmap call refits PaperMapSize and scale for its own size
        /// before drawing, so these shared fields end up holding the big-size values.
        /// </summary>
        public void GetMapBitmap(int linetype = 0)
        {
            for (int i = 0; i < 6; i++)
            {
                Images[i] = GetBitmapstyle(i);
            }
            for (int i = 0; i < 6; i++)
            {
                Images[i + 6] = GetBitmapstyle0(i);
            }
        }

        /// <summary>
        /// Indices 0–2 use the small size and 3–5 the big size. The draw parameters for that size
        /// are taken from the rectangle just fitted, only if they are still null.
        /// </summary>
        Bitmap GetBitmapstyle(int index)
        {
            int w = 1, h = 1;
            if (index < 3)
            {
                w = smallSize.Width;
                h = smallSize.Height;
                GetCilentRect(smallSize);
                if (penPaperDrawParas[0] == null)
                {

                    penPaperDrawParas[0] = new PenPaperDrawPara
                    {
                        PenSacle = scale * PenPaper.XVector,
                        PaperMapSize = PaperMapSize
                    };
                }
            }
            else
            {
                w = BigSize.Width;
                h = BigSize.Height;
                GetCilentRect(BigSize);
                if (penPaperDrawParas[1] == null)
                {
                    penPaperDrawParas[1] = new PenPaperDrawPara
                    {
                        PenSacle = scale * PenPaper.XVector,
                        PaperMapSize = PaperMapSize
                    };
                }
            }


            Bitmap img = new Bitmap(w, h);
            Graphics graphic = Graphics.FromImage(img);
            DrawLinesMain(graphic, index);
            graphic.Dispose();
            return img;
        }
        /// <summary>
        /// Draws the same styles as GetBitmapstyle but never touches penPaperDrawParas.
        /// </summary>
        Bitmap GetBitmapstyle0(int index)
        {
            int w = 1, h = 1;
            if (index < 3)
            {
                w = smallSize.Width;
                h = smallSize.Height;
                GetCilentRect(smallSize);
            }
            else
            {
                w = BigSize.Width;
                h = BigSize.Height;
                GetCilentRect(BigSize);
            }
            Bitmap img = new Bitmap(w, h);
            Graphics graphic = Graphics.FromImage(img);
            DrawLinesMain(graphic, index);
            graphic.Dispose();
            return img;
        }
        /// <summary>
        /// Width-limited case: 800x600 has ratio 1.333 &lt; 1.7848, giving width 800, height ≈
        /// 448.2, top ≈ 75.9 and scale 3.2. Height-limited case: 1000x400 gives height 400, width ≈
        /// 713.9, left ≈ 143.0 and scale ≈ 2.856.
        /// </summary>
        private void GetCilentRect(Size rectangle)
        {
            float scwh = (float)rectangle.Width / (float)rectangle.Height;
            if (WHRatio > scwh)
            {
                PaperMapSize = new RectangleF
                {
                    Width = rectangle.Width
                };
                PaperMapSize.Height = PaperMapSize.Width / WHRatio;
                PaperMapSize.Location = new PointF(0, (rectangle.Height - PaperMapSize.Height) / 2);
                scale = PaperMapSize.Width / PenPaper.A5_WIDTH;
            }
            else
            {
                PaperMapSize = new RectangleF
                {
                    Width = rectangle.Height * WHRatio
                };
                PaperMapSize.Height = rectangle.Height;
                PaperMapSize.Location = new PointF((rectangle.Width - PaperMapSize.Width) / 2, 0);
                scale = PaperMapSize.Height / PenPaper.A5_HEIGHT;
            }
        }
        /// <summary>
        /// indexi % 3 picks the style. 0 draws horizontal lines only; 1 draws vertical lines and
        /// then falls through to the horizontal ones, making a square grid; 2 draws dots only and
        /// returns. Lines start at the page's left or top edge and run outward both ways, so the
        /// grid lines up with the page and also covers the margins.
        /// </summary>
        private void DrawLinesMain(Graphics g,int indexi)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // E.g. a scale of 3.2 gives a 32-pixel step.
            float DIVSIZE1 = scale * PenPaper.DIV_SIZE;//笔画;

            int type = indexi % 3;
            if (type == 1)
            {
                float drawx = PaperMapSize.Left;
                // Walks left from the page edge down to 0, then right from one step past the edge,
                // so the edge line is drawn only once.
                while (drawx >= 0)
                {
                    g.DrawLine(BackPen[indexi], new PointF(drawx, 0), new PointF(drawx, HeightBase[indexi]));
                    drawx -= DIVSIZE1;
                }
                drawx = PaperMapSize.Left + DIVSIZE1;
                while (drawx <= WidthBase[indexi])
                {
                    g.DrawLine(BackPen[indexi], new PointF(drawx, 0), new PointF(drawx, HeightBase[indexi]));
                    drawx += DIVSIZE1;
                }
            }
            if (type == 2)
            {
                // kk / 2 is integer division giving 2, so each 4x4 square is centred on its grid
                // point.
                int kk = 4;
                SolidBrush brush = new SolidBrush(PenPaper.BG_LINE_COLOR);
                float drawx = PaperMapSize.Left - kk / 2;
                // For each column, left of the edge and then right of it, squares are filled
                // upward from the top edge and then downward; the >= -kk/2 bound keeps a point
                // lying on 0.
                for (; drawx >= -kk / 2; drawx -= DIVSIZE1)
                {
                    float drawy = PaperMapSize.Top - kk / 2;
                    for (; drawy >= -kk / 2; drawy -= DIVSIZE1)
                    {
                        g.FillRectangle(brush, new RectangleF(drawx, drawy, kk, kk));
                    }
                    drawy = PaperMapSize.Top - kk / 2 + DIVSIZE1;
                    for (; drawy <= HeightBase[indexi]; drawy += DIVSIZE1)
                    {
                        g.FillRectangle(brush, new RectangleF(drawx, drawy, kk, kk));
                    }
                }
                drawx = PaperMapSize.Left - kk / 2 + DIVSIZE1;
                for (; drawx <= WidthBase[indexi]; drawx += DIVSIZE1)
                {
                    float drawy = PaperMapSize.Top - kk / 2;
                    for (; drawy >= -kk / 2; drawy -= DIVSIZE1)
                    {
                        g.FillRectangle(brush, new RectangleF(drawx, drawy, kk, kk));
                    }
                    drawy = PaperMapSize.Top - kk / 2 + DIVSIZE1;
                    for (; drawy <= HeightBase[indexi]; drawy += DIVSIZE1)
                    {
                        g.FillRectangle(brush, new RectangleF(drawx, drawy, kk, kk));
                    }

                }
                return;
            }
            // Horizontal lines use the same outward pattern from the page's top edge, for style 0
            // and for the fall-through from style 1.
            float drawh = PaperMapSize.Top;
            while (drawh >= 0)
            {

                g.DrawLine(BackPen[indexi], new PointF(0, drawh), new PointF(WidthBase[indexi], drawh));
                drawh -= DIVSIZE1;
            }
            drawh = PaperMapSize.Top + DIVSIZE1;
            while (drawh <= HeightBase[indexi])
            {
                g.DrawLine(BackPen[indexi], new PointF(0, drawh), new PointF(WidthBase[indexi], drawh));
                drawh += DIVSIZE1;

            }
        }
    }
}
