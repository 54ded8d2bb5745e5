/*
 * Borderless, topmost, see-through overlay on which the user draws pen, marker, straight-line,
 * ellipse and rectangle strokes with the left mouse button, or erases them. Every stroke is a
 * DrawObject kept in the shared RecordCom.DrawDatas list. Mouse-down creates and appends one, and
 * mouse-move and mouse-up extend its end point list. OnPaint repaints all stored strokes before
 * the shape being dragged, while pen and marker segments are also drawn at once through
 * DrawConElement. Page keys and RecordCom's manual events hide or show the form and pass page
 * actions on through RecieveHandler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VeldaVo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Protocol;
using EvdaVo.UItool;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public partial class CDrawForm : Form
    {
        private Point dt2 = new Point();
        private Point commonPoint;
        /// <summary>
        /// Corners of the current drag: startPoint is fixed on mouse-down, and endPoint follows the
        /// cursor and is the target of each new segment or shape.
        /// </summary>
        private Point startPoint;
        private Point endPoint;
        /// <summary>
        /// Set only when a drawing stroke starts, not for eraser clicks, and cleared on release;
        /// the move and up handlers do nothing while it is false.
        /// </summary>
        private bool isMousePress = false;
        /// <summary>
        /// Set false when a stroke starts and true by RecordCom_manualHandler; while true, OnPaint
        /// draws no live pen or shape and appends no end points.
        /// </summary>
        private bool isUserCtrl = false;
        private Color selectcolor = Color.FromArgb(133, 133, 133);
        /// <summary>
        /// Stroke being drawn; the same instance is appended to RecordCom.DrawDatas on mouse-down,
        /// so points added here show in the stored list too. It is null after mouse-up until the
        /// next press or manual event.
        /// </summary>
        private DrawObject dobj = new DrawObject();
        /// <summary>
        /// Used as both BackColor and TransparencyKey in the constructor, so the unpainted
        /// background is see-through and only drawn strokes stay visible.
        /// </summary>
        private static Color transNoColor = Color.FromArgb(240, 241, 239);
        private static Color transInColor = Color.FromArgb(240, 240, 240);
        /// <summary>
        /// Diameter in pixels of the eraser markers; each circle is offset by width / 2, which is 7
        /// with integer division, so a point at (100, 50) gets the box (93, 43, 15, 15).
        /// </summary>
        private int width = 15;
        IntPtr ScreenInptr = WindowAPI.GetDC(IntPtr.Zero);
        /// <summary>
        /// Static, so every instance shares one subscriber list; raised from the page key handler
        /// with an MchAction whose in_type is "01" or "02".
        /// </summary>
        public static event Del_Recive RecieveHandler;
        public CDrawForm()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
           
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.BackColor = transNoColor;
            this.TransparencyKey = transNoColor;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            TopMost = true;
            RecordCom.manualHandler += new Del_Manual(RecordCom_manualHandler);
            RecordCom.ColorSetHandler += new Del_Manual(RecordCom_ColorSetHandler);
            // The handler named CDrawForm_KeyDown is wired to KeyUp, so page actions run on key
            // release; KeyPreview, set in the designer, lets the form see keys before its child
            // controls do.
            this.KeyUp += new KeyEventHandler(CDrawForm_KeyDown);
            this.VisibleChanged += new EventHandler(CDrawForm_VisibleChanged);
        }
        public void ShowSet(bool isshow)
        {
            
        }
        
        /// <summary>
        /// 删除事件
        /// </summary>
        public void DeleteEvent()
        {
            Invalidate();
        }
        #region Dialog_com功能
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dt2 = this.PointToScreen(new Point(0, 0));
            // These three handlers, attached once on load, drive each stroke: down starts it, move
            // extends it, up ends it.
            this.MouseDown += new MouseEventHandler(this.MouseHook_MouseDownEvent);
            this.MouseMove += new MouseEventHandler(this.MouseHook_MouseMoveEvent);
            this.MouseUp += new MouseEventHandler(this.MouseHook_MouseUpEvent);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            dt2 = this.PointToScreen(new Point(0, 0));
            Invalidate();
        }
        /// <summary>
        /// Repaints everything stored in RecordCom.DrawDatas, then either the eraser markers or the
        /// live part of the current stroke. For line, ellipse and rectangle, each repaint adds
        /// endPoint to the stroke's point list, so the list grows by one per paint during a drag
        /// and its last entry is where the shape ended.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
           
            GetGraphicTrack(g);

            if (InsertImg.drawType == DrawType.DrawEraser)
            {
                DrawDelMarker(g);
            }
            else
            {
                // dobj is null after mouse-up, so the repaint queued there draws only the stored
                // strokes.
                if (dobj != null)
                {
                    Color color = (Color)dobj.PenColor;
                    int num = (int)dobj.PenWidth;
                    switch (InsertImg.drawType)
                    {
                        case DrawType.DrawPen:
                            using (Pen p = new Pen(color, 1f))
                            {
                                //补全绘制  因为有事件堵塞情况
                                if (!isUserCtrl) {
                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                                    // The loop body runs only when the list holds at least two
                                    // points, which DrawLines requires; with just the seeded start
                                    // point nothing is drawn.
                                    for (int j = 0; j < dobj.EndPointList.Count - 1; ++j)
                                    {
                                        g.DrawLines(p, dobj.EndPointList.ToArray());
                                    }
                                    commonPoint = endPoint;
                                    dobj.EndPointList.Add(commonPoint);
                                }
                            }
                            break;

                        // Marker strokes draw nothing here; their segments come from
                        // DrawConElement in the mouse handlers and from the stored-stroke pass
                        // above.
                        case DrawType.DrawMarker:
                            if (RecordCom.Type == RecordType.SOFTWARE)
                            {
                            }
                            else if (RecordCom.Type == RecordType.PPT)
                            {
                            }
                            break;
                        case DrawType.DrawStrightLine:
                            using (Pen myPen = new Pen(color, num))
                            {
                             
                                if (!isUserCtrl)
                                {
                                    GraphicsPath MyGraphicsPath = new GraphicsPath();
                                    g.SmoothingMode = SmoothingMode.AntiAlias;
                                    GraphicsPath MyGraphicsPath1 = new GraphicsPath();
                                    MyGraphicsPath1.AddLine(startPoint, endPoint);
                                    MyGraphicsPath.AddPath(MyGraphicsPath1, false);
                                    g.DrawPath(myPen, MyGraphicsPath);
                                    MyGraphicsPath1.Dispose();
                                    MyGraphicsPath.Dispose();
                                    dobj.EndPointList.Add(endPoint);
                                }
                            }
                            break;
                        case DrawType.DrawEllipse:
                            using (Pen myPen = new Pen(color, num))
                            {
                                
                                if (!isUserCtrl)
                                {
                                    System.Drawing.Drawing2D.GraphicsPath MyGraphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
                                    // The ellipse is inscribed in the rectangle
                                    // RecordCom.GetRectangleLocation builds from the two drag
                                    // corners.
                                    Rectangle rect = RecordCom.GetRectangleLocation(startPoint, endPoint);
                                    MyGraphicsPath1.AddEllipse(rect);
                                    g.DrawPath(myPen, MyGraphicsPath1);

                                    MyGraphicsPath1.Dispose();
                                    dobj.EndPointList.Add(endPoint);
                                }
                            }
                            break;
                        case DrawType.DrawRectangle:
                            using (Pen myPen = new Pen(color, num))
                            {

                                if (!isUserCtrl)
                                {
                                    GraphicsPath MyGraphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
                                    Rectangle rect = RecordCom.GetRectangleLocation(startPoint, endPoint);
                                    MyGraphicsPath1.AddRectangle(rect);
                                    g.DrawPath(myPen, MyGraphicsPath1);
                                
                                    MyGraphicsPath1.Dispose();
                                    dobj.EndPointList.Add(endPoint);
                                }
                            }
                            break;

                    }
                }
            }
          
        }
        /// <summary>
        /// Handles left presses inside the client area. In eraser mode it deletes whatever
        /// RecordCom.DeleteObj finds at the point; otherwise it starts a new stroke.
        /// </summary>
        private void MouseHook_MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = e.Location;
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                if (rect.Contains(p))
                {
                    // Lst, the 2x2 label from the designer, is moved to the press point, and its
                    // Location then serves as the stroke's start and as the eraser's hit point.
                    Lst.Location = p;
                    if (InsertImg.drawType == DrawType.DrawEraser)
                    {
                        if (RecordCom.DeleteObj(Lst.Location))
                        {
                            // Repaints only when something was removed.
                            this.Invalidate();
                        }
                    }
                    else {
                        isUserCtrl = false;
                        dobj = new DrawObject();
                        dobj.DrawTypeNum = InsertImg.drawType;
                        LineType line = RecordCtrl.recordModal.drawModal.DrawSource[dobj.DrawTypeNum];
                        Color c = (Color)line.Drawcolor;
                        if (InsertImg.drawType == DrawType.DrawMarker)
                        {
                            // Marker strokes get alpha 120 of 255, about 47% opaque, and keep the
                            // configured RGB; other types keep the configured alpha.
                            dobj.PenColor = Color.FromArgb(120, c.R, c.G, c.B);
                        }
                        else
                        {
                            dobj.PenColor = Color.FromArgb((int)c.A, c.R, c.G, c.B);
                        }
                        dobj.PenWidth = line.Penframe;
                        isMousePress = true;
                        commonPoint = Lst.Location;
                        startPoint = Lst.Location;
                        endPoint = new Point(startPoint.X, startPoint.Y);
                        dobj.StartPoint = Lst.Location;
                        // Only pen and marker seed the point list with the start point, since
                        // DrawConElement draws each new segment from the list's last point; shapes
                        // get their points from OnPaint.
                        if (InsertImg.drawType == DrawType.DrawPen || InsertImg.drawType == DrawType.DrawMarker)
                        {
                            dobj.EndPointList.Add(commonPoint);
                        }
                       
                        // The new stroke is stored at once and IsChData is set, so the data counts
                        // as changed even if the mouse never moves.
                        RecordCom.IsChData = true;
                        RecordCom.DrawDatas.Add(dobj);
                    }
                   
                }

            }
        }

        /// <summary>
        /// While a stroke is active, moves endPoint to the cursor and updates the display. Pen
        /// segments are drawn at once by DrawConElement and a repaint is also queued. Marker queues
        /// a repaint and then draws its segment. Line, ellipse and rectangle rely on the repaint
        /// alone.
        /// </summary>
        private void MouseHook_MouseMoveEvent(object sender, MouseEventArgs e)
        {
          
            if (isMousePress)
            {
               
                endPoint = e.Location;

                dobj.DrawTypeNum = InsertImg.drawType;
                if (InsertImg.drawType == DrawType.DrawPen)
                {
                    //补全绘制 重绘会受事件堵塞影响
                    DrawConElement();
                }
                //补全绘制 重绘会受事件堵塞影响
                if (InsertImg.drawType == DrawType.DrawMarker)
                {
                    this.Invalidate();
                    DrawConElement();
                }
                else
                {
                    this.Invalidate();
                }

                // Writes dobj back into the last slot of DrawDatas; with a single stored stroke
                // the slot is not touched, though it already holds the same instance from
                // mouse-down.
                if (RecordCom.DrawDatas.Count > 1)
                    RecordCom.DrawDatas[RecordCom.DrawDatas.Count - 1] = dobj;
            }
        }

        /// <summary>
        /// Adds the release point the same way a move does, then ends the stroke. dobj is cleared
        /// before the queued repaint runs, so that repaint shows only stored strokes and adds no
        /// further points.
        /// </summary>
        private void MouseHook_MouseUpEvent(object sender, MouseEventArgs e)
        {
            if (isMousePress)
            {
                endPoint = e.Location;
                dobj.DrawTypeNum = InsertImg.drawType;
                if (InsertImg.drawType == DrawType.DrawPen)
                {
                    //补全绘制  因为有事件堵塞情况
                    DrawConElement();
                }
                //补全绘制  因为有事件堵塞情况
                if (InsertImg.drawType == DrawType.DrawMarker)
                {
                    this.Invalidate();
                    DrawConElement();
                    
                }
                else
                {
                    this.Invalidate();
                }
                isMousePress = false;
                if (dobj != null)
                {
                    if (RecordCom.DrawDatas.Count > 1)
                        RecordCom.DrawDatas[RecordCom.DrawDatas.Count - 1] = dobj;
                    dobj = null;
                }
            }
            
        }
        private void CDrawForm_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 按下置下快捷键时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDrawForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Page Down sends in_type "01" and Page Up sends "02"; either does nothing unless
            // RecieveHandler has a subscriber. The order is: hide the form, pass the action on,
            // then ask RecordCom to clear.
            if (e.KeyCode == Keys.Next)
            {
                if (RecieveHandler != null)
                {
                    RecordCom_manualHandler(UserAction.PageClearST);
                    RecieveHandler(new MchAction() { in_type = "01" });
                    RecordCom.Manual(UserAction.Clear);
                }
            }
            else if (e.KeyCode == Keys.Prior)
            {
                if (RecieveHandler != null)
                {
                    RecordCom_manualHandler(UserAction.PageClearST);
                    RecieveHandler(new MchAction() { in_type = "02" });
                    RecordCom.Manual(UserAction.Clear);
                }
            }
        }
        /// <summary>
        /// 获取轨迹数据 显示
        /// </summary>
        /// <param name="g"></param>
        private void GetGraphicTrack(Graphics g)
        {
           
                // Draws every stored stroke, including the one being dragged, through
                // RecordCom.DrawElement.
                foreach (DrawObject d in RecordCom.DrawDatas)
                {
                   RecordCom.DrawElement(g, d);
                }
          
          
        }
        /// <summary>
        /// 绘制删除删除轨迹标记
        /// </summary>
        /// <param name="g"></param>
        private void DrawDelMarker(Graphics g) {
        
            // Marks each stored stroke that has at least two points with black circles of diameter
            // width. Most strokes get them at their first and last points; ellipses get them at
            // the horizontal midpoint of those points, on the start's and the end's rows.
            foreach (DrawObject d in RecordCom.DrawDatas) {
                if (d.EndPointList.Count >= 2)
                {
                    using (Pen pen = new Pen(Color.Black, 1)) {
                        if (d.DrawTypeNum != DrawType.DrawEllipse) {
                            g.DrawEllipse(pen, new Rectangle(d.EndPointList[0].X - width / 2, d.EndPointList[0].Y - width / 2, width, width));
                            int num = d.EndPointList.Count - 1;
                            g.DrawEllipse(pen, new Rectangle(d.EndPointList[num].X - width / 2, d.EndPointList[num].Y - width / 2, width, width));

                        }
                        else
                        {
                            Point start = d.EndPointList[0];
                            Point end = d.EndPointList.LastOrDefault();
                            // Example: start (100, 40) and last point (200, 120) give x = 150,
                            // with markers centred on (150, 40) and (150, 120).
                            int x = (start.X + end.X) / 2;
                            Point po1 = new Point(x, start.Y);
                            Point po2 = new Point(x, end.Y);
                            g.DrawEllipse(pen, new Rectangle(po1.X - width / 2, po1.Y - width / 2, width, width));
                            g.DrawEllipse(pen, new Rectangle(po2.X - width / 2, po2.Y - width / 2, width, width));
                        }
                    }
                }
            }
           }

        private void RecordCom_ColorSetHandler(UserAction action)
        {
        }
        /// <summary>
        /// 接受按键信息
        /// </summary>
        /// <param name="action"></param>
        void RecordCom_manualHandler(UserAction action)
        {
            // Invoke runs the body on the form's UI thread and blocks the caller until it is done.
            this.Invoke(new Action(() => {
                // dobj is replaced with an empty object, detaching it from the stroke already
                // stored, and isUserCtrl stops OnPaint drawing live shapes until the next press.
                dobj = new DrawObject();
                isUserCtrl = true;
                // In SOFTWARE mode nothing more happens. Otherwise PageClearST and Clear hide the
                // form, PageClearED shows it, and any other action leaves visibility unchanged.
                if (RecordCom.Type == RecordType.SOFTWARE)
                {

                }
                else {
                    switch (action)
                    {
                        case UserAction.PageClearST:
                            this.Visible = false;
                            this.Invalidate();
                            break;
                        case UserAction.PageClearED:
                            this.Visible = true;
                            this.Invalidate();
                            break;
                        case UserAction.Clear:
                            this.Visible = false;
                            this.Invalidate();
                            break;

                    }
                }
            }));
          
        }
        /// <summary>
        /// 绘制线条
        /// </summary>
        private void DrawConElement() {
            // Draws one segment straight onto the window from the last recorded point to endPoint,
            // with round caps so joins look smooth, then records endPoint. This drawing is outside
            // OnPaint, so it lasts only until the next repaint, which redraws the stroke from the
            // stored points.
            using (Graphics g = this.CreateGraphics())
            using (Pen pen = new Pen(dobj.PenColor, dobj.PenWidth))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                if (InsertImg.drawType == DrawType.DrawMarker)
                {
                    // Marker width comes from RecordCom.MarkerWidth, not from the stroke's
                    // PenWidth.
                    pen.Width = RecordCom.MarkerWidth;
                }
                // LastOrDefault would give (0, 0) on an empty list; mouse-down seeds the pen and
                // marker lists, so those modes always start from a real point.
                g.DrawLine(pen, dobj.EndPointList.LastOrDefault(), endPoint);
            }
            dobj.EndPointList.Add(endPoint);
        }
        #endregion
       
    }
}
