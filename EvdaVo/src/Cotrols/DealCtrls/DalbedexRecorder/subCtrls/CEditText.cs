/*
 * Provides a rotatable, selectable text element for a drawing surface, built on CTextBox. While
 * the element is selected, OnPaint draws the text with a frame, a delete icon and a caret or
 * selection. Once it is deselected, DrawParentImg renders the text into a parent bitmap instead.
 * SetAngle places selectRegion at LocIntial, or at a point mapped between the two pen paper
 * origins when pen mode is on and the current window type differs from the one the text was
 * created under. BackAOpt and FrontAOpt replay undo and redo snapshots held in drawObjModifyData.
 * LoseFocus adds the current text to those snapshots and registers the element with EditCtrl.
 */
using EvdaVo.Contrlers.DealContrls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Properties;
using EvdaVo.Global;
using VeldaVo;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public class CEditText : CTextBox
    {
        /// <summary>
        /// Created lazily by InstalMouseEnvet and cleared by UnInstalMouseEnvet, so at most one
        /// drag handler is attached at a time.
        /// </summary>
        private MouseMoveDragCtrl topMouseMoveCtrl = null;

        public CEditText()
        {
            // The element starts selected, so the first OnPaint draws the edit frame and caret.
            IsAngleText = true;
            isSel = true;
            this.BorderStyle = BorderStyle.None;//设置libel无边框
            this.BackColor = Color.Transparent;//设置label背景为透明
            this.Dock = DockStyle.Fill;
            // Records the window type the text was created under; SetAngle and DrawParentImg
            // compare it with the current type to decide whether to map coordinates between the
            // pen papers.
            DrawWinFormType = GLobalRecord.CurWinFormType;
        }
        /// <summary>
        /// 设置字体 大小
        /// </summary>
        public void SetFont()
        {  
            // Box size follows the font height: a Font.Height of 20 gives SWidth (int)(10*20*0.9)
            // = 180 and SHeight (int)(20*1.1) = 22.
            SWidth =(int)( 10*this.Font.Height*0.9);
            SHeight = (int)(this.Font.Height*1.1);
        }

        /// <summary>
        /// Converts a screen point to client coordinates, then to local text coordinates, and tests
        /// it against a rectangle at the origin whose height is RHeight.
        /// </summary>
        public override bool IsHit(Point point)
        {
            Point p = PointToClient(point);
            Point pt = mouse2LocPt(p);
            int tw =  selectRegion.GetSize();
            // A measured size of 1 is replaced by SWidth, so the hit box keeps the full nominal
            // width.
            if(tw==1)
            {
                tw = SWidth;
            } 
            Rectangle rc = new Rectangle(0,0,tw,RHeight);
            return rc.Contains(pt);
        }

        public override void InstalMouseEnvet()
        {     
            // Guard keeps repeated calls from creating a second handler and a duplicate event
            // subscription.
            if (topMouseMoveCtrl == null)
            {
                topMouseMoveCtrl = new MouseMoveDragCtrl(this);
                topMouseMoveCtrl.EPicRecieveRectHandler += new Del_SelectRect(TopMouseMoveCtrl_EPicRecieveRectHandler);
            }
        }
        public override void UnInstalMouseEnvet()
        {
            if (topMouseMoveCtrl != null)
            {
                topMouseMoveCtrl.UnRegMosuse(this);
                topMouseMoveCtrl.EPicRecieveRectHandler -= new Del_SelectRect(TopMouseMoveCtrl_EPicRecieveRectHandler);
                // Nulling the field lets a later InstalMouseEnvet build a fresh handler.
                topMouseMoveCtrl = null;
            }
        }
        /// <summary>
        /// 撤删
        /// </summary>
        /// <param name="modifyprop"></param>
        public override void BackAOpt(MODIFYPROP modifyprop)
        {
            if (drawObjModifyData != null)
            {
                switch (modifyprop)
                {
                    case MODIFYPROP.MODIFY_DRAW_ELE:
                        OnceEraseData oed = drawObjModifyData.GetBackEraseData();
                        ModifyDrawData(oed, false);
                        break;
                    // Restores the previous rectangle from the snapshot and marks the element as
                    // existing before re-placing it through SetAngle.
                    case MODIFYPROP.MODIFY_BOND:
                        RECTTEXT ret = drawObjModifyData.GetBackBounds();
                        IsExist = true;
                        SWidth = ret.Width;
                        RHeight = ret.Height;
                        LocIntial = new PointF(ret.Left, ret.Top);
                        Angle = ret.Angle;
                        SetAngle(Angle);
                        break;
                    case MODIFYPROP.MODIFY_DATA:
                        ElemtProp elepro = drawObjModifyData.GetBackElePros();
                        ModifyProps(elepro, true);
                        break;
                    case MODIFYPROP.MODIFY_TEXT:
                        String text = drawObjModifyData.GetBackText();
                        ModifyText(text);
                        break;
                }
            }
        }
        /// <summary>
        /// 撤删后 再恢复        
        /// </summary>
        /// <param name="modifyprop"></param>
        public override void FrontAOpt(MODIFYPROP modifyprop)
        {
            if (drawObjModifyData != null)
            {
                switch (modifyprop)
                {
                    case MODIFYPROP.MODIFY_DRAW_ELE:
                        OnceEraseData oed = drawObjModifyData.GetFrontEraseData();
                        ModifyDrawData(oed, true);
                        break;
                    case MODIFYPROP.MODIFY_BOND:
                        RECTTEXT ret =drawObjModifyData.GetFrontBounds();
                        SWidth = ret.Width;
                        RHeight = ret.Height;
                        LocIntial = new PointF(ret.Left, ret.Top);
                        Angle = ret.Angle;
                        SetAngle(Angle);
                        break;
                    case MODIFYPROP.MODIFY_DATA:
                        ElemtProp elepro = drawObjModifyData.GetFrontElePros();
                        ModifyProps(elepro, true);
                        break;
                    case MODIFYPROP.MODIFY_TEXT:
                        String text = drawObjModifyData.GetFrontText();
                        ModifyText(text);
                        break;
                }
            }
        }
        /// <summary>
        /// 设置文本旋转
        /// </summary>
        /// <param name="Angle"></param> 
        public void SetAngle(float Angle)
        {
            selectRegion.Angle = Angle;
            this.Angle = Angle;
            //从图像到纸的坐标变换
            if (GLobalRecord.IsPenOpen && GLobalRecord.CurWinFormType != DrawWinFormType)
            {
                PointF p0 = GLobalRecord.PenParas[0].PaperMapSize.Location;
                PointF p1 = GLobalRecord.PenParas[1].PaperMapSize.Location;
                PointF p;
                p = new PointF();
                // Maps LocIntial from the first pen paper origin to the second with factor
                // 1/CurWinFormScale, or back the other way with CurWinFormScale; with a scale of 2
                // the factors are 0.5 and 2.
                if (DrawWinFormType == WinFormType.CurWinFormType)
                {
                    p = PenPaperDrawPara.GetTranLocF(LocIntial, p0, p1, 1f / GLobalRecord.CurWinFormScale);
                }
                else
                {
                    p = PenPaperDrawPara.GetTranLocF(LocIntial, p1, p0, GLobalRecord.CurWinFormScale);
                }
                selectRegion.SetSize(SWidth, SHeight);
                selectRegion.Loc = p;
            }
            else
            {
                // Without the pen-mode mapping, the region sits directly at LocIntial.
                selectRegion.SetSize(SWidth, SHeight);
                selectRegion.Loc = LocIntial;
            }
            Invalidate();
        }
        /// <summary>
        /// 设置文本参数
        /// </summary>
        /// <param name="Angle"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="loc"></param>
        public void SetAngle(float Angle, int width, int height, PointF loc)
        {
            selectRegion.Angle = Angle;
            this.Angle = Angle;
            selectRegion.SetSize(width, height);
            selectRegion.Loc = loc;
            this.Invalidate();
        }
        public override void LoseFocus()
        {
            // Clearing isSel stops OnPaint from drawing and lets DrawParentImg render the text
            // into the parent bitmap.
            isSel = false;
            this.Invalidate();
            bdel.Visible = false;
            this.Visible = false;
            // The snapshot store is created on first use, then the current text is added to it.
            if(drawObjModifyData == null) drawObjModifyData = new DrawObjectEraseData();
            drawObjModifyData.Add(Text);
            // The element is registered with EditCtrl under CPicEdite.Pgname only while it still
            // has a parent.
            if (this.Parent != null)
            {
                EvdaVo.Contrlers.DealContrls.EditCtrl.Add(this, CPicEdite.Pgname);
            }
        }
        public override void DrawParentImg(Graphics g, Bitmap bit)
        {   
            // Draws only a live, unselected element with non-empty text; the Graphics made from
            // the bitmap is disposed in both branches.
            if (IsExist)
            {
                //接收区域消息  且 选中清空消息
                if (!isSel && Text != "")
                { 
                    Graphics gg = Graphics.FromImage(bit);
                    //当处于笔协同 且 窗体文本类型不同时 则进行 文本坐标的计算   
                    if (GLobalRecord.IsPenOpen && GLobalRecord.CurWinFormType != DrawWinFormType)
                    {
                        PointF p0 = GLobalRecord.PenParas[0].PaperMapSize.Location;//对应的笔记的坐标
                        PointF p1 = GLobalRecord.PenParas[1].PaperMapSize.Location;//对应的笔记的坐标
                        PointF p;
                        p = new PointF();
                        int w=SWidth;
                        int h=SHeight;
                        if (DrawWinFormType == WinFormType.CurWinFormType)
                        {
                            p = PenPaperDrawPara.GetTranLocF(LocIntial, p0, p1, 1f / GLobalRecord.CurWinFormScale);
                        }
                        else
                        {
                            p = PenPaperDrawPara.GetTranLocF(LocIntial, p1, p0, GLobalRecord.CurWinFormScale);
                        }
                        selectRegion.Loc= p;
                        SetAngle(Angle,w,h, p);
                        // Passes false as tGstyle for bitmap output, whereas OnPaint uses the
                        // default true.
                        drawImgFromText(gg, false);
                        gg.Dispose();               
                    }
                    else
                    {
                        selectRegion.Loc = LocIntial;
                        SetAngle(Angle);
                        drawImgFromText(gg, false);
                        gg.Dispose();
                    }
                }
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            InstalMouseEnvet();
            base.OnLoad(e);
            // Places the region and applies the rotation before BeforeBound is captured, so the
            // snapshot holds the loaded position.
            selectRegion.Loc = LocIntial;
            SetAngle(Angle);
            Invalidate();

            //设置文本移动前的参数
            BeforeBound.Top = (int)this.LocIntial.Y;
            BeforeBound.Left = (int)this.LocIntial.X;
            BeforeBound.Height = RHeight;
            BeforeBound.Width = SWidth;
            BeforeBound.Angle = Angle;

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting is skipped entirely when the element is unselected; in that state the text
            // appears only through DrawParentImg.
            if (isSel)
            {
                Graphics g = e.Graphics;
                drawImgFromText(g);      
            }
        }

        protected void CEditPic_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The drawing runs through Invoke on the control's thread. Any exception raised inside it
        /// is caught, and the call returns without drawing the rest.
        /// </summary>
        private void drawImgFromText(Graphics g,bool tGstyle=true)
        {
            try
            {
                Invoke(new Action(() =>
                {
                    selectRegion.SetSize(SWidth, SHeight);
                    int h;
                    using (Font font = ControlsStyle.SetControlFont(Font))
                    {                 
                        // Lays the text out in the region and returns its measured height in h;
                        // RHeight and BeforeBound.Height then follow the text as it wraps.
                        selectRegion.GetRegionsFromData(Text, font, ForeColor, g, out h,tGstyle);
                         RHeight=h;
                    }
                    BeforeBound.Height = RHeight;
                    // The caret position is looked up from the character index at SelectionStart.
                    TextMousePos selpos = selectRegion.GetCharPostion(SelectionStart);
                    ptstart = selpos.MousePos;

                    //框编辑显示
                    if (isSel)
                    {
                        // Eight circles of diameter pad sit at the corners and edge midpoints,
                        // joined by lines along each edge. With SWidth 180 and h 22, the
                        // top-middle circle is at x (180-5)/2 = 87, the right circles at x 174,
                        // and the side-middle circles at y (22-5)/2 = 8.
                        int pad = 5;
                        using (Pen pen = new Pen(Color.Gray, 1))
                        {
                            g.DrawEllipse(pen, 0, 0, pad, pad);
                            g.DrawEllipse(pen, (SWidth - pad) / 2, 0, pad, pad);
                            g.DrawEllipse(pen, SWidth - pad - 1, 0, pad, pad);
                            g.DrawEllipse(pen, 0, (h - pad) / 2, pad, pad);
                            g.DrawEllipse(pen, SWidth - pad - 1, (h - pad) / 2, pad, pad);
                            g.DrawEllipse(pen, 0, h - pad - 1, pad, pad);
                            g.DrawEllipse(pen, (SWidth - pad) / 2, h - pad - 1, pad, pad);
                            g.DrawEllipse(pen, SWidth - pad - 1, h - pad - 1, pad, pad);
                            g.DrawLine(pen, pad, pad / 2, (SWidth - pad) / 2, pad / 2);
                            g.DrawLine(pen, (SWidth + pad) / 2, pad / 2, SWidth - pad, pad / 2);
                            g.DrawLine(pen, pad / 2, pad, pad / 2, (h - pad) / 2);
                            g.DrawLine(pen, pad / 2, (h + pad) / 2, pad / 2, h - pad);
                            g.DrawLine(pen, SWidth - (pad / 2) - 1, pad, SWidth - (pad / 2) - 1, (h - pad) / 2);
                            g.DrawLine(pen, SWidth - (pad / 2) - 1, (h + pad) / 2, SWidth - (pad / 2) - 1, h - pad);
                            g.DrawLine(pen, pad, h - (pad / 2) - 1, (SWidth - pad) / 2, h - (pad / 2) - 1);
                            g.DrawLine(pen, (SWidth + pad) / 2, h - (pad / 2) - 1, SWidth - pad, h - (pad / 2) - 1);
                        }
                    
                        //右上方删除按钮
                        Image imgDel=EvdaVo.Properties.Resources.P_del;                       
                        // The icon is drawn flush with the top edge, 4 pixels in from the right
                        // edge.
                        g.DrawImage(imgDel, new Rectangle(SWidth-imgDel.Width-4, 0, imgDel.Width, imgDel.Height));

                        /*选中内容显示*/
                        if (SelP[0] != null && SelP[1] != null)
                        {
                            // When both selection endpoints are set, the highlight is drawn and
                            // its bounds are kept in selRec; otherwise only a caret of height
                            // Font.Height-2 is drawn.
                            selRec= selectRegion.DrawSelectRegion(SelP[0], SelP[1], SelectedText, Font, ForeColor, g);
                        }
                        else
                        {
                            SelectRegion.DrawCursor(g, Color.Black, ptstart, Font.Height - 2);//绘制光标
                        }
                    }

                }));

            }
            catch (Exception) {
            }
        }

       

    

        /// <summary>
        /// 获取编辑文字框 以中心坐标为原点 的坐标   以像素点为位置   将其保存的数据
        /// 选取其4个定位旋转后的坐标
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private GraphicsPath getRotShape(int ht)
        {
            // Corners are built around the box centre with a 2 pixel margin, and the top edge is
            // raised 30 more pixels. With SWidth 100, SHeight 20 and ht 20: cw 50, ch 10, ps[0]
            // (-52,-42) and ps[2] (52,12). Each corner is then rotated by Angle and shifted to the
            // centre.
            GraphicsPath path = new GraphicsPath();
            int cw = SWidth / 2;
            int ch = SHeight / 2;
            PointF pc = new PointF(LocIntial.X + cw, LocIntial.Y + ch);//获取中心的像素坐标
            PointF[] ps = new PointF[4];
            ps[0] = new PointF(-cw - 2, -ch - 2 - 30);
            ps[1] = new PointF(cw + 2, ps[0].Y);
            ps[2] = new PointF(cw + 2, ht - ch + 2);
            ps[3] = new PointF(-cw - 2, ps[2].Y);
            for (int i = 0; i < 4; i++)
            {
                ps[i] = Transform3d.M_Projection(ps[i], Angle);
                Transform3d.addPt(ref ps[i], pc);
            }

            path.AddPolygon(ps); //根据上面获取的坐标画点连接起来
            return path;
        }
    }
    /// <summary>
    /// Links a caret point to its character index; GetCharPostion returns one, and drawImgFromText
    /// reads its MousePos.
    /// </summary>
    public class TextMousePos
    {
        /// <summary>
        /// 鼠标网格位置
        /// </summary>
        public Point MousePos = new Point();
        /// <summary>
        /// 文本框里的位置 索引
        /// </summary>
        public int SelectionIndex = 0;
        /// <summary>
        /// 区域的位置
        /// </summary>
        public Point RegionPos = new Point();
        public bool IsLast = false;

        public TextMousePos()
        {

        }
        public TextMousePos(Point MousePos, int SelectionIndex)
        {
            this.MousePos = MousePos;
            this.SelectionIndex = SelectionIndex;
        }

    }

    /// <summary>
    /// 区域 类型  0为一个区域 ，1为两个区域，2为多边形
    /// </summary>
    public class TextSelRegion
    {
        /// <summary>
        /// 类型   0为一个区域 ，1为两个区域，2为多边形
        /// </summary>
        public int Type = 0;
        /// <summary>
        /// Filled by DrawRegion for Type 0 and Type 1.
        /// </summary>
        public RectangleF SelRect = new RectangleF();
        /// <summary>
        /// Filled together with SelRect when Type is 0.
        /// </summary>
        public RectangleF SelRectOther = new RectangleF();
        /// <summary>
        /// Must be set before DrawRegion is called with Type 1 or 2, since both fill this polygon.
        /// </summary>
        public PointF[] PointFs = null;
        public TextSelRegion()
        {

        }
        /// <summary>
        /// Type 0 fills both rectangles, Type 1 fills SelRect plus the polygon, and Type 2 fills
        /// only the polygon; any other Type draws nothing.
        /// </summary>
        public void DrawRegion(Graphics g,SolidBrush solidBrush)
        {
            switch (Type)
            {
                case 0://1个区域
                    g.FillRectangle(solidBrush, SelRect);
                    g.FillRectangle(solidBrush, SelRectOther);
                    break;
                case 1://2个区域 
                    g.FillRectangle(solidBrush, SelRect);
                    g.FillPolygon(solidBrush, PointFs);
                    break;
                case 2:
                    g.FillPolygon(solidBrush, PointFs);
                    break;
            }
        }
    }

}
