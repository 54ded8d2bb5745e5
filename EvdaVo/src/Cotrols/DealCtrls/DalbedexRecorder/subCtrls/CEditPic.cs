/*
 * Hosts an inserted picture on the recorder canvas as a selectable element. The constructor wires
 * move, resize, double-click and delete handling, records the current window type and installs
 * mouse handling. OnLoad then fills BeforeBound and selects the control. While the picture is
 * unselected, DrawParentImg paints picbx.bitback into the parent's graphics, translating and
 * scaling it when the pen is open on another window type. IsHit maps a screen point the same way
 * and tests it against picbx's bounds.
 */
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 编辑图片
    /// </summary>
    public partial class CEditPic : CEditbase
    {
        #region 本地变量
        #endregion

        #region 初始化

        /// <summary>
        /// Unlike CEditDraw, everything is wired in the constructor rather than after a stroke
        /// finishes.
        /// </summary>
        public CEditPic()
        {
            this.InitializeComponent();
            this.BorderStyle = BorderStyle.None;
            // 指定用户进行绘画
            this.SetStyle(ControlStyles.UserPaint, true);
            // 启用双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // 在Windows消息中绘画
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.bdel.Visible = false;
            this.Load += new EventHandler(CEditPic_SizeChanged);
            this.SizeChanged += new EventHandler(CEditPic_SizeChanged);
            this.LocationChanged += new EventHandler(CEditPic_SizeChanged);
            this.picbx.DoubleClick += new EventHandler(CEditPic_Click);
            this.CenterCtrl = this.picbx;
            this.bdelbut = this.bdel;
            this.bdel.Click += new EventHandler(Bdel_Click);
            this.isPic = 1;
            // The window type is taken at construction, so the picture is translated whenever the
            // pen is open on a different window type.
            DrawWinFormType = Global.GLobalRecord.CurWinFormType;
            InstalMouseEnvet();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial()
        {

        }
        #endregion

        #region 绘制
        /// <summary>
        /// 绘制背景
        /// </summary>
        public override void DrawParentImg(Graphics g, Bitmap bit)
        {
            // Painting happens only while the element exists and is not selected. picbx.Image is
            // cleared and the picture is drawn from bitback instead; a null bitback draws nothing.
            if (this.IsExist)
            {
                if (!isSel)
                {
                    this.picbx.Image = null;
                    if (this.picbx.bitback != null)
                    {
                        // In the cross-window case, the location is translated as in CEditDraw and
                        // the size is scaled by the same factor: divided by CurWinFormScale for
                        // window 0, otherwise multiplied. A 150×154 picbx at scale 2 becomes 75×77
                        // or 300×308, and the int casts truncate.
                        if (Global.GLobalRecord.IsPenOpen && Global.GLobalRecord.CurWinFormType != DrawWinFormType)
                        {
                            PointF LeftWinformPointF = Global.GLobalRecord.PenParas[0].PaperMapSize.Location;
                            PointF RightWinformPointF = Global.GLobalRecord.PenParas[1].PaperMapSize.Location;
                            Point Loctmp = new Point();
                            int WidthTmp = 1, HeightTmp = 1;
                            if (DrawWinFormType == 0)
                            {
                                Loctmp = VeldaVo.PenPaperDrawPara.GetTranLoc(this.Location, LeftWinformPointF, RightWinformPointF, 1 / Global.GLobalRecord.CurWinFormScale);
                                WidthTmp = (int)(this.picbx.Width / Global.GLobalRecord.CurWinFormScale);
                                HeightTmp = (int)(this.picbx.Height / Global.GLobalRecord.CurWinFormScale);
                            }
                            else
                            {
                                Loctmp = VeldaVo.PenPaperDrawPara.GetTranLoc(this.Location, RightWinformPointF, LeftWinformPointF, Global.GLobalRecord.CurWinFormScale);
                                WidthTmp = (int)(this.picbx.Width * Global.GLobalRecord.CurWinFormScale);
                                HeightTmp = (int)(this.picbx.Height * Global.GLobalRecord.CurWinFormScale);
                            }
                            // picbx's offset is added after translation, without scaling.
                            Loctmp.X += this.picbx.Location.X;
                            Loctmp.Y += this.picbx.Location.Y;
                            Rectangle rect = new Rectangle()
                            {
                                Location = Loctmp,
                                Width = WidthTmp,
                                Height = HeightTmp
                            };
                            // The whole bitback is stretched into the computed rectangle.
                            g.DrawImage(this.picbx.bitback, rect, new Rectangle(0, 0, this.picbx.bitback.Width, this.picbx.bitback.Height), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            // On the same window, the picture is drawn at picbx's position in
                            // parent coordinates and at picbx's size.
                            Point ponit = this.Location;
                            ponit.X += this.picbx.Location.X;
                            ponit.Y += this.picbx.Location.Y;
                            Rectangle rect = new Rectangle()
                            {
                                Location = ponit,
                                Width = this.picbx.Width,
                                Height = this.picbx.Height
                            };
                            g.DrawImage(this.picbx.bitback, rect);
                        }
                    }
                    return;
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
            // Maps the point as CEditDraw.IsHitg does, including the inverse scale in the
            // cross-window case, but any point inside picbx's client rectangle is a hit, with no
            // pixel test.
            bool ishit = false;
            Point realpoint = new Point();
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
                var tcpoint = this.PointToClient(point);
                realpoint = new Point( tcpoint.X - this.picbx.Location.X, tcpoint.Y - this.picbx.Location.Y);
            }
            ishit = this.picbx.ClientRectangle.Contains(realpoint);
            return ishit;
        }
        #endregion

        #region 选中获取焦点
        /// <summary>
        /// 获取焦点
        /// </summary>
        public override void FocusOn()
        {
            // Shows the delete button and repaints with isSel set; DrawParentImg skips the picture
            // while it is selected.
            this.isSel = true;
            this.Invalidate();
            this.bdel.Visible = true;
        }
        /// <summary>
        /// 失去焦点
        /// </summary>
        public override void LoseFocus()
        {
            // Hides the whole control; with isSel now false, DrawParentImg paints the picture
            // again.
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
            // PictureZoom is attached to the whole control and reports rectangles to the base
            // handler; PictureMove is attached to picbx with no subscription. The null check on
            // PictureZoom guards both, since they are created and removed together.
            if (this.PictureZoom == null)
            {
                PictureZoom = new MouseMoveDragCtrl(this);
                this.PictureZoom.EPicRecieveRectHandler += new Del_SelectRect(TopMouseMoveCtrl_EPicRecieveRectHandler);

                PictureMove = new MouseMoveCutCtrl(this.picbx);//从顶级控件上下拖动
            }
        }
        /// <summary>
        /// 解除安装鼠标
        /// </summary>
        public override void UnInstalMouseEnvet()
        {
            // Removes both handlers from the controls they were attached to and clears them, so
            // InstalMouseEnvet can create new ones.
            if (this.PictureZoom != null)
            {
                this.PictureZoom.UnRegMosuse(this);
                this.PictureZoom.EPicRecieveRectHandler -= new Del_SelectRect(TopMouseMoveCtrl_EPicRecieveRectHandler);
                this.PictureZoom = null;

                this.PictureMove.UnRegMosuse(this.picbx);

                this.PictureMove = null;
            }
        }
        #endregion
        #region 事件内容
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A BeforeBound whose width plus height is 0 counts as unset and is filled from the
            // current bounds with an angle of 0; a preset one is kept. The control then starts
            // selected.
            if (this.BeforeBound.Width + this.BeforeBound.Height == 0)
            {
                this.BeforeBound.Top = this.Location.Y;
                this.BeforeBound.Left = this.Location.X;
                this.BeforeBound.Height = this.Height;
                this.BeforeBound.Width = this.Width;
                this.BeforeBound.Angle = 0;
            }
            this.FocusOn();
        }


        #endregion

        #region 其他private
        #region
        /// <summary>
        /// Both are set together by InstalMouseEnvet and cleared by UnInstalMouseEnvet; null means
        /// mouse handling is not installed.
        /// </summary>
        private CoreHelper.UIHelper.MouseMoveDragCtrl PictureZoom { get; set; }
        private CoreHelper.UIHelper.MouseMoveCutCtrl PictureMove { get; set; }
        #endregion

        #endregion
    }

}
