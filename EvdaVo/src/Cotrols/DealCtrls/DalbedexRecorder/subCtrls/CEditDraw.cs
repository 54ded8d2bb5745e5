/*
 * Hosts one freehand pen or marker stroke on the recorder canvas as a movable, selectable element.
 * Initial builds a DrawObject from the insert settings and hands it to picbx, which records the
 * stroke. When picbx reports the stroke's bounding rectangle, the control resizes around it, and
 * AfterCreat turns picbx's background bitmap into per-pixel data in imgData and raises
 * E_AddHandler. After that, DrawParentImg paints the stroke into the parent's graphics, IsHit
 * tests points against the stored pixels, and ModifyDrawData applies erase or repair steps to
 * imgData.
 */
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public partial class CEditDraw : CEditbase
    {
        #region 事件
        /// <summary>
        /// Raised with this control as sender and null arguments each time the DrawObject created
        /// in Initial raises its own E_DataBreakHandler.
        /// </summary>
        public event EventHandler E_DataBreakHandler;
        #endregion

        #region 本地变量
        /// <summary>
        /// 上层鼠标控制器
        /// </summary>
        private MouseMoveCutCtrl topMouseMoveCtrl;//上层鼠标控制器
        #endregion

        #region 初始化
        /// <summary>
        /// The control starts unselected with the delete button hidden; isPic is 0 here, while
        /// CEditPic sets it to 1.
        /// </summary>
        public CEditDraw()
        {
            InitializeComponent();
            this.BorderStyle = BorderStyle.None;
            this.bdel.Visible = false;
            this.isSel = false;

            // 要绘制背景需要添加以下代码
            this.DoubleBuffered = true;
            // 指定用户进行绘画
            this.SetStyle(ControlStyles.UserPaint, true);
            // 启用双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // 在Windows消息中绘画
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Hands the designer-created children to the base-class fields that the base class
            // works through.
            this.CenterCtrl = this.picbx;
            this.bdelbut = this.bdel;
            this.isPic = 0;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial(InsertImg img)
        {
            // Each call replaces dobj with a new DrawObject; the pen settings come from img except
            // in the marker case below.
            dobj = new DrawObject();
            dobj.E_DataBreakHandler += Dobj_E_DataBreakHandler;
            var color = img.DrawColor;
            dobj.DrawTypeNum = img.DrawPointerType;
            // Markers ignore img.PenWidth and always use width 20 with the chosen color at alpha
            // 120 out of 255, so a red (255,0,0) marker becomes (120,255,0,0).
            if (dobj.DrawTypeNum == DrawPointerType.DrawMarker)
            {
                dobj.PenColor = Color.FromArgb(120, color.R, color.G, color.B);
                dobj.PenWidth = 20;
            }
            else
            {
                dobj.PenColor = color;
                dobj.PenWidth = img.PenWidth;
            }
            // picbx records the stroke into dobj; when it finishes, it raises FinishDrawHandler
            // with the stroke's bounding rectangle as sender.
            this.picbx.Initiation(this.dobj);
            this.picbx.FinishDrawHandler+=Picbx_FinishDrawHandler;
        }
        /// <summary>
        /// 初始化加载
        /// </summary>
        public void InitialLoad()
        {
            // This is the path for an element that is not drawn live. It stops picbx's stroke
            // capture and wires the same double-click, load, move and resize handlers that
            // AfterCreat wires.
            this.picbx.TerminationDrawingMouseTrajectory();
            this.RegisterHandler();
        }
        #endregion

        #region 修改属性
        /// <summary>
        /// 修改属性
        /// </summary>
        /// <param name="elemtProp"></param>
        public override void ModifyProps(ElemtProp elemtProp, bool isBackFront = false)
        {
            base.ModifyProps(elemtProp, isBackFront);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="onceerasedata"></param>
        public override void ModifyDrawData(OnceEraseData onceerasedata, bool isErase = false)
        {
            // Erase steps take pixels out of imgData and repair steps put them back; both update
            // imgData through ref, and a null onceerasedata leaves it unchanged.
            if (isErase)
            {
                if (onceerasedata != null) onceerasedata.ModifyImgErase(ref this.imgData);
            }
            else
            {
                // Repair is told whether the stroke is a marker. isMarker stays false when dobj is
                // null, as it is after AfterCreat finds no pixel data.
                bool isMarker = false;
                if (this.dobj != null)
                {
                    if (dobj.DrawTypeNum == DrawPointerType.DrawMarker)
                    {
                        isMarker = true;
                    }
                }
                if (onceerasedata != null) onceerasedata.ModifyImgRepair(ref this.imgData, isMarker);
            }
        }
        #endregion

        #region 绘制
        /// <summary>
        /// 绘制背景
        /// </summary>
        public override void DrawParentImg(Graphics g, Bitmap bit)
        {
            // Nothing is painted once IsExist is false, for example after an empty stroke. ponit
            // is the stroke origin in parent coordinates, so a control at (90,40) with picbx at
            // (10,10) draws from (100,50).
            if (this.IsExist)
            {
                Point ponit = this.Location;
                ponit.X += this.picbx.Location.X;
                ponit.Y += this.picbx.Location.Y;
                //绘制笔记
                if (dobj != null)
                {
                    // Once dobj reports IsBreak, the stroke is drawn from the pixel data in
                    // imgData in the pen color instead of from the vector object, and the method
                    // returns.
                    if (dobj.IsBreak)
                    {
                        if (this.imgData != null)
                        {
                            this.imgData.DrawImgFromData(bit, dobj.PenColor, ponit);
                        }
                        return;
                    }
                    // ModifyData runs on every paint, so it is called on the DeepClone result
                    // rather than on dobj.
                    DrawObject dobjtmp = dobj.DeepClone();
                    // This is the cross-window case: the pen is open on a window type other than
                    // the one the stroke was made on, so the origin is moved between the two paper
                    // map locations and scaled. A stroke made on window 0 uses 1/CurWinFormScale,
                    // otherwise CurWinFormScale; with a scale of 2, these factors are 0.5 and 2.
                    if (Global.GLobalRecord.IsPenOpen && Global.GLobalRecord.CurWinFormType != DrawWinFormType)
                    {
                        PointF LeftWinformPointF = Global.GLobalRecord.PenParas[0].PaperMapSize.Location;
                        PointF RightWinformPointF = Global.GLobalRecord.PenParas[1].PaperMapSize.Location;
                        if (DrawWinFormType == 0)
                        {
                            Point tmpP = VeldaVo.PenPaperDrawPara.GetTranLoc(ponit, LeftWinformPointF, RightWinformPointF, 1 / Global.GLobalRecord.CurWinFormScale);
                            dobjtmp.ModifyData(tmpP, 1 / Global.GLobalRecord.CurWinFormScale);
                        }
                        else
                        {
                            Point tmpP = VeldaVo.PenPaperDrawPara.GetTranLoc(ponit, RightWinformPointF, LeftWinformPointF, Global.GLobalRecord.CurWinFormScale);
                            dobjtmp.ModifyData(tmpP, Global.GLobalRecord.CurWinFormScale);
                        }
                    }
                    else
                        dobjtmp.ModifyData(ponit);
                    RecordCom.DrawElement(g, dobjtmp);
                    dobjtmp = null;
                }
            }
        }
        #endregion

        #region 命中测试
        /// <summary>
        /// 命中测试
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override bool IsHit(Point point)
        {
            // Delegates to IsHitg, which reads imgData's arrays through pointers.
            return IsHitg(point);
        }
        #endregion

        #region 选中获取焦点
        /// <summary>
        /// 获取焦点
        /// </summary>
        public override void FocusOn()
        {
            // Shows the delete button and repaints with isSel set.
            this.isSel = true;
            this.Invalidate();
            this.bdel.Visible = true;
        }
        /// <summary>
        /// 失去焦点
        /// </summary>
        public override void LoseFocus()
        {
            // Besides clearing the selection and hiding the delete button, this empties rect and
            // hides the whole control.
            this.isSel = false;
            this.Invalidate();
            rect = new Rectangle();
            this.bdel.Visible = false;
            this.Visible = false;
        }
        #endregion

        #region 安装鼠标事件
        /// <summary>
        ///安装鼠标事件
        /// </summary>
        public override void InstalMouseEnvet()
        {
            // Creates the drag handler on picbx once; the null check keeps repeated calls from
            // adding a second handler and subscription. The rectangles it reports go to the
            // base-class TopMouseMoveCtrl_EPicRecieveRectHandler.
            if (topMouseMoveCtrl == null)
            {
                topMouseMoveCtrl = new MouseMoveCutCtrl(this.picbx);//从顶级控件上下拖动
                this.topMouseMoveCtrl.EPicRecieveRectHandler += new Del_SelectRect(TopMouseMoveCtrl_EPicRecieveRectHandler);
            }
        }
        /// <summary>
        /// 解除安装鼠标
        /// </summary>
        public override void UnInstalMouseEnvet()
        {
            // Unregisters mouse handling from picbx, drops the rectangle subscription and clears
            // the field, so a later install builds a fresh handler.
            if (this.topMouseMoveCtrl != null)
            {
                this.topMouseMoveCtrl.UnRegMosuse(this.picbx);
                this.topMouseMoveCtrl.EPicRecieveRectHandler -= new Del_SelectRect(TopMouseMoveCtrl_EPicRecieveRectHandler);
                this.topMouseMoveCtrl = null;
            }
        }
        #endregion

        #region 事件内容
        /// <summary>
        /// Delete clicks are wired on load and go to the base-class delete handling through the
        /// override below.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.bdel.Click += new EventHandler(Bdel_Click);
        }

        protected override void Bdel_Click(object sender, EventArgs e)
        {
            base.Bdel_Click(sender, e);
        }

        /// <summary>
        /// 绘制完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picbx_FinishDrawHandler(object sender, EventArgs e)
        {
            // picbx passes the finished stroke's bounding rectangle as sender. A non-empty stroke
            // grows the control by 10 pixels on each side, matching picbx's (10,10) offset, so a
            // rectangle of (100,50,30,20) gives bounds of (90,40,50,40).
            var rectend = (Rectangle)sender;
            if (rectend.Width + rectend.Height > 0)
            {
                this.Bounds = new Rectangle(rectend.X - 10, rectend.Y - 10, rectend.Width + 20, rectend.Height + 20);
                this.AfterCreat();
            }
            else
            {
                // An empty stroke, with width and height both 0, leaves an invisible zero-size
                // control with IsExist false, so DrawParentImg skips it. InsertImg.DrawTypes is
                // still called with 2, as in AfterCreat.
                Size = new Size(0, 0);
                Visible = false;
                IsExist = false;
                InsertImg.DrawTypes(InsertImg.DrawType, 2);
            }
        }

        private void Dobj_E_DataBreakHandler(object sender, EventArgs e)
        {
            E_DataBreakHandler?.Invoke(this, null);
        }
        #endregion
        #region 内部方法
        /// <summary>
        /// 创建后事件
        /// </summary>
        private void AfterCreat()
        {
            // Records which window type the stroke was made on; drawing and hit testing compare it
            // with CurWinFormType to decide whether to translate coordinates.
            DrawWinFormType = Global.GLobalRecord.CurWinFormType;
            this.Dock = DockStyle.None;
            this.bdel.Visible = false;
            // Puts the delete button at the right edge, 5 pixels above the top; with a
            // 50-pixel-wide control and a 30-pixel button, it lands at (20,-5).
            if (this.bdel != null) this.bdel.Location = new Point(this.Width - this.bdel.Width, -5);
            this.isSel = false;
            // picbx's background image holds the rendered stroke. A StartPoint whose X+Y is 0
            // counts as no stroke, and then no pixel data, BeforeBound or E_AddHandler is
            // produced.
            Bitmap bit = (Bitmap)this.picbx.BackgroundImage;
            this.RegisterHandler();
            if (bit != null && this.dobj != null && (this.dobj.StartPoint.X + this.dobj.StartPoint.Y) != 0)
            {
                this.drawObjModifyData = new DrawObjectEraseData();
                this.drawObjModifyData.ctrlname = this.Name;
                // GetIntialData derives the pixel coordinates and per-pixel values from the
                // bitmap. imgData receives Clone results of these arrays, and both Transport and
                // TransportBc are cloned from Transport.
                drawObjModifyData.GetIntialData(bit);
                this.imgData = new ImgData();
                if (this.drawObjModifyData.DataErasesX != null)
                {
                    this.imgData.DataErasesX = (short[])this.drawObjModifyData.DataErasesX.Clone();
                    this.imgData.DataErasesY = (short[])this.drawObjModifyData.DataErasesY.Clone();
                    this.imgData.Transport = (byte[])this.drawObjModifyData.Transport.Clone();
                    this.imgData.TransportBc = (byte[])this.drawObjModifyData.Transport.Clone();
                }
                else
                {
                    // With no pixel data, dobj and drawObjModifyData are cleared, so IsHitg
                    // returns false and DrawParentImg draws nothing for this element.
                    this.dobj = null;
                    this.drawObjModifyData = null;
                }
                // After the pixel data is taken, the raster and picbx's background image are
                // released; later painting uses dobj or imgData.
                bit.Dispose();
                bit = null;
                if (this.picbx.BackgroundImage != null)
                {
                    this.picbx.BackgroundImage.Dispose();
                    this.picbx.BackgroundImage = null;
                }
                // BeforeBound stores the bounds at creation with an angle of 0.
                BeforeBound = new RECTTEXT()
                {
                    Top = this.Top,
                    Left = this.Left,
                    Width = this.Width,
                    Height = this.Height,
                    Angle = 0f
                };
                // E_AddHandler is raised only on this path, that is, for a stroke with a bitmap
                // and a non-zero StartPoint.
                E_AddHandler?.Invoke(this, null);
            }
            // Runs on every completion, whether or not a stroke was added.
            EvdaVo.Protocol.InsertImg.DrawTypes(EvdaVo.Protocol.InsertImg.DrawType, 2);
        }

        /// <summary>
        /// 是否命中
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private unsafe bool IsHitg(Point point)
        {
            bool ishit = false;
            // The check needs dobj and a non-zero StartPoint, the same test AfterCreat uses before
            // it sets imgData, which the loops below read.
            if (this.dobj != null && (this.dobj.StartPoint.X + this.dobj.StartPoint.Y) != 0)
            {
                Point realpoint = new Point();
                // In the cross-window case, the point is taken in parent coordinates and mapped
                // back with GetRealLoc using the inverse of DrawParentImg's factor:
                // CurWinFormScale for window 0, otherwise 1/CurWinFormScale. The control and picbx
                // offsets are then subtracted.
                if (Global.GLobalRecord.IsPenOpen && Global.GLobalRecord.CurWinFormType != DrawWinFormType)
                {
                    var tcpoint = this.Parent.PointToClient(point);
                    PointF LeftWinformPointF = Global.GLobalRecord.PenParas[0].PaperMapSize.Location;
                    PointF RightWinformPointF = Global.GLobalRecord.PenParas[1].PaperMapSize.Location;
                    if (DrawWinFormType == 0)
                    {
                        tcpoint = VeldaVo.PenPaperDrawPara.GetRealLoc(tcpoint, LeftWinformPointF, RightWinformPointF, Global.GLobalRecord.CurWinFormScale);
                    }
                    else
                    {
                        tcpoint = VeldaVo.PenPaperDrawPara.GetRealLoc(tcpoint, RightWinformPointF, LeftWinformPointF, 1 / Global.GLobalRecord.CurWinFormScale);
                    }
                    realpoint = new Point(tcpoint.X - this.Location.X - this.picbx.Location.X, tcpoint.Y - this.Location.Y - this.picbx.Location.Y);
                }
                else
                {
                    // Otherwise the point is made relative to picbx's top-left corner.
                    var tcpoint = this.PointToClient(point);
                    realpoint = new Point(tcpoint.X - this.picbx.Location.X, tcpoint.Y - this.picbx.Location.Y);
                }
                // The bounds test only filters; a hit also needs a stored pixel near the point.
                ishit = this.picbx.ClientRectangle.Contains(realpoint);
                if (ishit)
                {
                    ishit = false;
                    // Pens narrower than 6 accept a non-zero Transport pixel within 3 pixels on
                    // both axes; for example, a point at (40,20) hits a pixel at (42,18). Wider
                    // pens need a pixel exactly at the point.
                    if (dobj.PenWidth < 6)
                    {
                        fixed (short* px = imgData.DataErasesX, py = imgData.DataErasesY)
                        {
                            fixed (byte* pt = imgData.Transport)
                            {
                                for (int i = 0; i < imgData.DataErasesX.Length; i++)
                                {
                                    // The scan stops at the first entry more than 3 pixels below
                                    // the point, so it relies on the arrays being ordered by
                                    // ascending Y.
                                    int num = py[i] - realpoint.Y;
                                    if (num > 3)
                                    {
                                        break;
                                    }
                                    if (pt[i] != 0x00)
                                    {
                                        num = Math.Abs(num);
                                        num = Math.Abs(num);
                                        if (num <= 3)
                                        {
                                            int num2 = Math.Abs(px[i] - realpoint.X);
                                            if (num2 <= 3)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        fixed (short* px = imgData.DataErasesX, py = imgData.DataErasesY)
                        {
                            fixed (byte* pt = imgData.Transport)
                            {
                                for (int i = 0; i < imgData.DataErasesX.Length; i++)
                                {
                                    // Uses the same early stop on ascending Y as the thin-pen
                                    // loop.
                                    if ((py[i] - realpoint.Y) > 3)
                                    {
                                        break;
                                    }
                                    if (pt[i] != 0x00)
                                    {
                                        if (px[i] == realpoint.X && py[i] == realpoint.Y)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ishit;
        }
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterHandler()
        {
            // Routes double-clicks on picbx, and the load, move and resize of the control, to the
            // base-class CEditPic_Click and CEditPic_SizeChanged handlers; each call adds these
            // subscriptions again.
            this.picbx.MouseDoubleClick += new MouseEventHandler(this.CEditPic_Click);
            this.Load += new EventHandler(this.CEditPic_SizeChanged);
            this.LocationChanged += new System.EventHandler(this.CEditPic_SizeChanged);
            this.SizeChanged += new EventHandler(this.CEditPic_SizeChanged);
        }

        private void CEditDraw_LocationChanged(object sender, EventArgs e)
        {
            // Writes the new location to the console on every move; this handler is wired in the
            // designer.
            Console.WriteLine($"CEditDraw.Location{Location}");
        }
        #endregion

        #region 其他private
        #endregion
    }
}
