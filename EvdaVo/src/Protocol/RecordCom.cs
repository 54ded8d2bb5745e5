/*
 * Holds shared recording state and drawing data as static members and relays pen, color and menu
 * actions to whichever handlers subscribe. Pen movement goes through PenDraw to the
 * PenDrawEventHandler delegate, and color changes go through SetColor to ColorSetHandler. Menu
 * actions go through Manual, which clears the shape list for screen or page clears before raising
 * ManualHandler. Shapes drawn while recording live in one list guarded by SyncObj. DeleteObj hides
 * the topmost shape under a point instead of removing it. DrawElement renders one DrawObject as
 * pen strokes, marker strokes, a line, an ellipse or a rectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvreDor.Aliyun.Client;
using EvreDor.Core.Interface;
using EvreDor.RecorderOperation;
using SytaRo;
using RalviRex;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Core.Model.ShapeObject;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using System.Drawing;
using System.Drawing.Drawing2D;
using EvvoZa.alivideo;
using System.Windows.Forms;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.CoreHelper;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;


namespace EvdaVo.Protocol
{
    /// <summary>
    /// 录播数据处理器
    /// </summary>
    public static class RecordCom
    {
        /// <summary>
        /// Fixed stroke width for marker shapes; DrawElement applies it in place of the object's
        /// own PenWidth.
        /// </summary>
        public const int MarkerWidth = 20;
        public static bool ShowSetcolor { get; set; } = false;

        public static int IsContinueDrawing { get; set; } = -1;

        /// <summary>
        /// 当前模式
        /// </summary>
        public static RecordType Type => RecordCtrl.Current.Type;

        /// <summary>
        /// 笔尖初始点坐标
        /// </summary>
        public static Point PfRef { get; set; } = new Point(0, 0);

        /// <summary>
        /// 是否在录播，避免收到视频的流数据时而未录播时进行发送视频数据
        /// 另外一个功能是，当在主界面的单行文本框时，取消触发开始录播，以免麦克风未裏
        /// </summary>
        public static bool IsRecording { get; set; } = false;

        /// <summary>
        /// 如果没有麦克风的时候用
        /// </summary>
        public static bool IsMicOut { get; set; } = false;

        #region 对外使用事件
        /// <summary>
        /// 功能指操作处理函数
        /// </summary>
        public static event Action<UserAction> ManualHandler;
        /// <summary>
        /// Raised only by SetColor, always with UserAction.DEFAULT.
        /// </summary>
        public static event Action<UserAction> ColorSetHandler;
        #endregion

        #region 触发方法

        /// <summary>
        /// 笔移动事件
        /// 作为画画 滑动画面 鼠标的左右键
        /// </summary>
        /// <param name="mouse"></param>
        /// <param name="entPoint"></param>
        public static void PenDraw(VeldaVo.SmartPenHelper.DotAction mouse, EntPoint entPoint)
        {
         
            // Does nothing when no delegate is assigned; because PenDrawEventHandler is a public
            // field, assigning to it replaces any earlier handler.
            PenDrawEventHandler?.Invoke(mouse, entPoint);
        }

        /// <summary>
        /// 颜色设置事件
        /// </summary>
        public static void SetColor()
        {
            ColorSetHandler?.Invoke(UserAction.DEFAULT);
        }
        #endregion

        /// <summary>
        /// 画图片的数据现在处理处理逻辑
        /// </summary>
        public static Action<VeldaVo.SmartPenHelper.DotAction, EntPoint> PenDrawEventHandler;
        /// <summary>
        /// 动态界面（画画或者图片）需要确保的数据 采取的作法是确保一次后 
        /// </summary>
        private static List<ScDrawData> drawnewdatas = new List<ScDrawData>();

        /// <summary>
        ///录制的过程中，点击了手写板，但是
        /// </summary>
        public static List<ScDrawData> DrawNewDatas
        {
            get
            {
                // Returns the same list instance that DeleteObj and Manual work on.
                lock(SyncObj)
                {
                    return drawnewdatas;
                }
               
            }
        }

        /// <summary>
        /// 删除 动态区域的图形数据
        /// </summary>
        /// <param name="pf"></param>
        /// <returns></returns>
        public static bool DeleteObj(Point pf)
        {
            // 图形的数量
            lock(SyncObj)
            {
                bool isDel = false;
                int count = drawnewdatas.Count;
                if (count > 0)
                {
                    for (int i = count - 1; i >= 0; i--) //为了判断被框中的数据的最上层那个删除
                    {
                        // Shapes already marked deleted are skipped, so a second click on the same
                        // spot reaches the next shape beneath.
                        if (!drawnewdatas[i].IsExist) continue;
                        if (drawnewdatas[i].IsHit(pf))
                        {
                            // Marks rather than removes, so indices stay stable and at most one
                            // shape is hidden per call; an empty list or a miss returns false.
                            drawnewdatas[i].IsExist = false;
                            isDel = true;
                            break;
                        }
                    }
                }

                return isDel;
            }
        }

        /// <summary>
        /// Lock object shared by DeleteObj and the DrawNewDatas getter.
        /// </summary>
        private static readonly object SyncObj = new object();
        #region 功能区数据
        /// <summary>
        /// 功能枚举
        /// 个人授课模式：下课用ADD
        /// 创建一个新的环境数据当遇到这四类数据时需要创建新的环境数据
        ///添加页面 添加单次 添加到当前 清屏
        /// </summary>
        /// <param name="action"></param>
        public static void Manual(UserAction action)
        {
            switch (action)
            {
                case UserAction.ClearScreen:
                    // Only screen and page clears empty the list here; the other listed actions
                    // change nothing locally.
                    drawnewdatas.Clear();
                    DrawNewDatas.Clear();
                    break;
                case UserAction.PageClearED:
                    drawnewdatas.Clear();
                    DrawNewDatas.Clear();
                    break;

                case UserAction.GoBack:
                    break;
                case UserAction.GoUp:
                    break;
                case UserAction.ADD:
                    break;
            }

            // Every action is forwarded after the local clearing, so subscribers already see the
            // emptied list.
            ManualHandler?.Invoke(action);

        }
        #endregion

        #region 图片处理方式
        /// <summary>
        /// 绘制图形数据
        /// </summary>
        /// <param name="g"></param>
        /// <param name="obj"></param>
        public static void DrawElement(Graphics g, DrawObject obj)
        {
            GraphicsPath gp = new GraphicsPath();
            using (Pen p = new Pen(obj.PenColor, obj.PenWidth))
            {
                // Round caps and joins keep short consecutive segments looking like one continuous
                // stroke.
                p.StartCap = LineCap.Round;
                p.EndCap = LineCap.Round;
                p.LineJoin = LineJoin.Round;
                switch (obj.DrawTypeNum)
                {
                    case DrawPointerType.DrawPen:  //钢笔
                        // Each pair of neighbouring points is drawn separately, with the width
                        // from the earlier point's GetDiameter, so the thickness can vary along
                        // the stroke; fewer than two points draws nothing.
                        for (int i = 0; i < obj.EntityPointCollector.Count - 1; i++)
                        {
                            p.Width = obj.EntityPointCollector[i].GetDiameter(obj.PenWidth);
                            g.DrawLine(p, obj.EntityPointCollector.ElementAt(i).Point, obj.EntityPointCollector.ElementAt(i + 1).Point);
                        }
                        break;
                    case DrawPointerType.DrawMarker: //记号笔
                        for (int i = 0; i < obj.EntityPointCollector.Count - 1; i++)
                            gp.AddLine(obj.EntityPointCollector.ElementAt(i).Point, obj.EntityPointCollector.ElementAt(i + 1).Point);
                        // Marker segments are joined into one path and drawn once at MarkerWidth.
                        p.Width = MarkerWidth;
                        g.DrawPath(p, gp);
                        break;
                    case DrawPointerType.DrawStrightLine: //直线
                        // Line, ellipse and rectangle shapes need at least one collected point and
                        // span from StartPoint to the last point.
                        if (obj.EntityPointCollector.Count > 0)
                        {
                            gp.AddLine(obj.StartPoint, obj.EntityPointCollector.LastOrDefault().Point);
                            g.DrawPath(p, gp);
                        }
                        break;
                    case DrawPointerType.DrawEllipse: //椭圆
                        if (obj.EntityPointCollector.Count > 0)
                        {
                            gp.AddEllipse(GetRectangle(obj.StartPoint, obj.EntityPointCollector.LastOrDefault().Point));
                            g.DrawPath(p, gp);
                        }
                        break;
                    case DrawPointerType.DrawRectangle: //矩形
                        if (obj.EntityPointCollector.Count > 0)
                        {
                            gp.AddRectangle(GetRectangle(obj.StartPoint, obj.EntityPointCollector.LastOrDefault().Point));
                            g.DrawPath(p, gp);
                        }
                        break;
                }
            }
            gp.Dispose();
        }

        /// <summary>
        /// 获取绘制直线 矩形 椭圆的矩形
        /// </summary>
        /// <param name="StartPoint"></param>
        /// <param name="EndPoint"></param>
        /// <returns></returns>
        private static Rectangle GetRectangle(Point StartPoint, Point EndPoint)
        {
            // Normalizes the two corners: start (50,10) and end (20,40) give X 20, Y 10, width 30
            // and height 30, so dragging in any direction yields a positive size.
            return new Rectangle(StartPoint.X > EndPoint.X ? EndPoint.X : StartPoint.X, StartPoint.Y > EndPoint.Y ? EndPoint.Y : StartPoint.Y,
                    Math.Abs(StartPoint.X - EndPoint.X), Math.Abs(StartPoint.Y - EndPoint.Y));
        }
        #endregion
    }
}
