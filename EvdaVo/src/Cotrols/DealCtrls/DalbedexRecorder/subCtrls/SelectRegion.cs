/*
 * Text layout for a rotatable text box. Layout splits the text at line feeds and wraps each
 * paragraph character by character at the width. It stores each line's start and length and the
 * measured x of every caret stop; these tables drive drawing, conversion between character index
 * and caret point, selection shapes and MeasureString. All points are in the region's own
 * coordinates, which tranAngle maps onto the graphics by moving to Loc and rotating Angle degrees
 * about the center. The position methods read the last layout, so a layout has to run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 文本框的排版区域：按宽度折行、绘制文本、字符位置与鼠标位置互换、选中区域与光标绘制；
    /// 区域以 Loc 为左上角、绕自身中心旋转 Angle 度
    /// </summary>
    public class SelectRegion
    {
        public float Angle = 0;

        public PointF Loc = new PointF();

        /// <summary>
        /// 文本末尾的光标位置
        /// </summary>
        public Point ptstart = new Point();

        /// <summary>
        /// The wrap limit. SetSize keeps it at least 1.
        /// </summary>
        private int width = 1;

        private int height = 1;

        /// <summary>
        /// The font height, at least 1, so dividing by it is safe.
        /// </summary>
        private int lineHeight = 1;

        /// <summary>
        /// 每行的起始字符下标与字符数
        /// </summary>
        private List<int[]> lines = new List<int[]>();

        /// <summary>
        /// 每行各字符左边的 X（含行尾）
        /// </summary>
        private List<float[]> charX = new List<float[]>();

        private string text = string.Empty;

        public int GetSize()
        {
            return width;
        }

        public void SetSize(int w, int h)
        {
            width = Math.Max(1, w);
            height = Math.Max(1, h);
        }

        /// <summary>
        /// 设置绘图质量
        /// </summary>
        public void setStyle(Graphics g, bool isText)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (isText) g.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// 把区域的位置与旋转设到绘图上
        /// </summary>
        public void tranAngle(Graphics g)
        {
            // The reset stops repeated calls from stacking. Moving to the center, rotating, then
            // moving back by half the size pivots the rotation on the center: Loc (10, 20) with
            // size 100x40 pivots at (60, 40).
            g.ResetTransform();
            g.TranslateTransform(Loc.X + width / 2f, Loc.Y + height / 2f);
            g.RotateTransform(Angle);
            g.TranslateTransform(-width / 2f, -height / 2f);
        }

        /// <summary>
        /// 排版并绘制文本，返回排版后的高度；绘图保留区域的变换，供随后绘制选中区域与光标
        /// </summary>
        public void GetRegionsFromData(string text, Font font, Color color, Graphics g, out int fheight, bool style)
        {
            if (style) setStyle(g, true);
            // The text is laid out again before every draw, so the tables always match what is
            // drawn.
            Layout(text ?? string.Empty, font, width, g);
            tranAngle(g);
            using (SolidBrush brush = new SolidBrush(color))
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    string s = this.text.Substring(lines[i][0], lines[i][1]);
                    if (s.Length > 0)
                        g.DrawString(s, font, brush, 0, i * lineHeight, StringFormat.GenericTypographic);
                }
            }
            // Empty text still reserves one line of height.
            fheight = Math.Max(1, lines.Count) * lineHeight;
            ptstart = GetCharPostion(this.text.Length).MousePos;
        }

        /// <summary>
        /// 第 index 个字符前的光标位置
        /// </summary>
        public TextMousePos GetCharPostion(int index)
        {
            // Before any layout, the caret stays at the origin.
            if (lines.Count == 0) return new TextMousePos(new Point(0, 0), 0) { IsLast = true };
            // The index is clamped to 0..text length, so out-of-range values snap to the ends.
            index = Math.Max(0, Math.Min(index, text.Length));
            for (int i = 0; i < lines.Count; i++)
            {
                int start = lines[i][0], len = lines[i][1];
                bool last = i == lines.Count - 1;
                // An index at the end of a line stays on that line when it is the last line or a
                // line feed follows. At a wrap it goes to the next line's start. With lines {0,5}
                // and {5,3}, index 5 maps to row 1, column 0.
                if (index < start + len || (index == start + len && (last || NextStartsAfter(i, index))))
                {
                    int col = index - start;
                    // A line has one more caret stop than characters, so col may equal the line
                    // length.
                    return new TextMousePos(new Point((int)charX[i][col], i * lineHeight), index)
                    {
                        RegionPos = new Point(col, i),
                        IsLast = index == text.Length
                    };
                }
            }
            return new TextMousePos(new Point(0, 0), 0);
        }

        /// <summary>
        /// 鼠标位置（区域内坐标）处最近的字符下标
        /// </summary>
        public TextMousePos GetCharPostion(Point location, int lineh)
        {
            if (lines.Count == 0) return new TextMousePos(new Point(0, 0), 0) { IsLast = true };
            // The row is y divided by the line height, clamped to the existing rows: y 45 with
            // height 20 gives row 2.
            int row = Math.Max(0, Math.Min(lines.Count - 1, location.Y / Math.Max(1, lineHeight)));
            float[] xs = charX[row];
            int col = 0;
            // The nearest caret stop to x wins. On a tie the earlier stop is kept.
            for (int c = 0; c < xs.Length; c++)
            {
                if (Math.Abs(xs[c] - location.X) < Math.Abs(xs[col] - location.X)) col = c;
            }
            int index = lines[row][0] + col;
            return new TextMousePos(new Point((int)xs[col], row * lineHeight), index)
            {
                RegionPos = new Point(col, row),
                IsLast = index == text.Length
            };
        }

        /// <summary>
        /// 绘制两个光标位置之间的选中区域
        /// </summary>
        public TextSelRegion DrawSelectRegion(TextMousePos p0, TextMousePos p1, string selText, Font font, Color color, Graphics g)
        {
            TextSelRegion reg = new TextSelRegion();
            // The endpoints are ordered by index, so dragging backwards gives the same shape.
            TextMousePos a = p0.SelectionIndex <= p1.SelectionIndex ? p0 : p1;
            TextMousePos b = a == p0 ? p1 : p0;
            // Positions are rebuilt from the indexes, so the points passed in only supply the
            // indexes.
            a = GetCharPostion(a.SelectionIndex);
            b = GetCharPostion(b.SelectionIndex);
            // On the same row the selection is a single rectangle (Type 0).
            if (a.MousePos.Y == b.MousePos.Y)
            {
                reg.Type = 0;
                reg.SelRect = new RectangleF(a.MousePos.X, a.MousePos.Y, b.MousePos.X - a.MousePos.X, lineHeight);
            }
            else
            {
                // Across rows the selection is an eight-point outline: from a's stop to the right
                // edge, down to b's row, left to b's stop, down one line, left to the edge, up to
                // below a's row, then back to a.
                reg.Type = 2;
                float right = width;
                reg.PointFs = new PointF[]
                {
                    new PointF(a.MousePos.X, a.MousePos.Y),
                    new PointF(right, a.MousePos.Y),
                    new PointF(right, b.MousePos.Y),
                    new PointF(b.MousePos.X, b.MousePos.Y),
                    new PointF(b.MousePos.X, b.MousePos.Y + lineHeight),
                    new PointF(0, b.MousePos.Y + lineHeight),
                    new PointF(0, a.MousePos.Y + lineHeight),
                    new PointF(a.MousePos.X, a.MousePos.Y + lineHeight),
                };
            }
            // A translucent highlight with alpha 80 of 255, so the text stays readable.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(80, 51, 153, 255)))
            {
                reg.DrawRegion(g, brush);
            }
            return reg;
        }

        /// <summary>
        /// 绘制光标
        /// </summary>
        public static void DrawCursor(Graphics g, Color color, Point pt, int height)
        {
            using (Pen pen = new Pen(color, 1))
            {
                // A vertical line one line tall, starting one pixel below pt.
                g.DrawLine(pen, pt.X, pt.Y + 1, pt.X, pt.Y + 1 + height);
            }
        }

        /// <summary>
        /// 按宽度排版，返回排版大小与 selectionStart 处的光标位置
        /// </summary>
        public static Size MeasureString(string text, Font font, int width, int selectionStart, out Point pt)
        {
            // A throwaway region and a 1x1 bitmap provide a Graphics for measuring only; nothing
            // is drawn.
            SelectRegion region = new SelectRegion();
            region.SetSize(width, 1);
            using (Bitmap bit = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bit))
            {
                region.Layout(text ?? string.Empty, font, region.width, g);
            }
            pt = region.GetCharPostion(selectionStart).MousePos;
            float w = 0;
            // The last stop of each line is that line's full width. The widest line gives the
            // width, rounded up.
            foreach (float[] xs in region.charX) w = Math.Max(w, xs[xs.Length - 1]);
            // The height is the number of lines times the line height, with one line for empty
            // text.
            return new Size((int)Math.Ceiling(w), Math.Max(1, region.lines.Count) * region.lineHeight);
        }

        private bool NextStartsAfter(int i, int index)
        {
            // 换行符处的光标留在本行末尾；自动折行处的光标归下一行行首
            return lines[i + 1][0] > index;
        }

        /// <summary>
        /// 按换行符分段，每段按宽度逐字折行
        /// </summary>
        private void Layout(string text, Font font, int maxWidth, Graphics g)
        {
            this.text = text;
            lines.Clear();
            charX.Clear();
            lineHeight = Math.Max(1, font.Height);
            int pos = 0;
            while (true)
            {
                int nl = text.IndexOf('\n', pos);
                int end = nl < 0 ? text.Length : nl;
                // A carriage return just before the line feed is left out of the paragraph.
                int segEnd = end > pos && text[end - 1] == '\r' ? end - 1 : end;
                int start = pos;
                // The do-while gives an empty paragraph one empty line, so blank lines still take
                // a row.
                do
                {
                    List<float> xs = new List<float>() { 0 };
                    int count = 0;
                    while (start + count < segEnd)
                    {
                        // Each growing prefix is measured whole, so the stops include spacing
                        // between characters; the cost grows with the square of the line length.
                        float x = Measure(g, text.Substring(start, count + 1), font);
                        // At least one character stays on each line even when it is wider than the
                        // limit, so the loop always advances. A width of 1 or less means no
                        // wrapping.
                        if (count > 0 && maxWidth > 1 && x > maxWidth) break;
                        xs.Add(x);
                        count++;
                    }
                    lines.Add(new int[] { start, count });
                    charX.Add(xs.ToArray());
                    start += count;
                } while (start < segEnd);
                if (nl < 0) break;
                // Layout resumes after the line feed. Text ending with a line feed adds a final
                // empty line.
                pos = nl + 1;
            }
        }

        private static float Measure(Graphics g, string s, Font font)
        {
            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
            // Without this flag, trailing spaces measure as zero width and a caret after a space
            // would not move.
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            return g.MeasureString(s, font, int.MaxValue, sf).Width;
        }
    }
}
