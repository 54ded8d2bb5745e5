/*
 * Erases points from image data by painting an eraser stroke onto the layer bitmap and then
 * reading that layer back. DelPt or DelPt1 is called with IsStart true to begin a stroke. Later
 * calls add points and draw each segment onto elayer, while deldobj collects the stroke's points.
 * ModifyImgBack is then called: for each image item whose rectangle meets the stroke's regions, it
 * finds the still-visible points that lie over low-alpha layer pixels, clears their transport
 * flags and records their indexes as one erase step on that item. One overload scans
 * RecordCom.DrawNewDatas and the other scans a supplied control dictionary.
 */
using EvdaVo.Core.Model.ShapeObject;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using Point = System.Drawing.Point;


namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 用于橡皮擦数据的修改
    /// </summary>
    internal class EraseImgOpter
    {

        #region 字段和属性
        /// <summary>
        /// 显示橡皮区域的绘制图层
        /// </summary>
        protected Bitmap elayer;
        /// <summary>
        /// 开始擦除点
        /// </summary>
        private Point ptdelSt; 
        /// <summary>
        /// 橡皮在能在上面画的ctrl
        /// </summary>
        private System.Windows.Forms.Control Ctrl { get; set; }
        /// <summary>
        /// 绘制一个橡皮画出的数据
        /// </summary>
        protected DrawObject deldobj = null;
        /// <summary>
        /// 橡皮的绘制样式1
        /// </summary>
        private Pen delp = new Pen(Color.Transparent, 20);
        /// <summary>
        /// 橡皮的绘制样式2
        /// </summary>
        private Pen delp1 = new Pen(Color.FromArgb(1, 0, 0, 0), 20);
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="elayer"></param>
        public EraseImgOpter(Control ctrl, Bitmap elayer)
        {
            // The layer bitmap is kept by reference, so strokes are drawn straight into the
            // caller's bitmap, and the later pixel tests read that same bitmap.
            Ctrl = ctrl;
            this.elayer = elayer;
            // Round caps on both pens let consecutive segments, each drawn separately, overlap at
            // their shared point, so the stroke shows no gaps at the joints.
            delp.StartCap = LineCap.Round;
            delp.EndCap = LineCap.Round;
            delp1.StartCap = LineCap.Round;
            delp1.EndCap = LineCap.Round;

        }
        #endregion

        #region 方法
        /// <summary>
        /// 绘制橡皮数据
        /// </summary>
        /// <param name="point"></param>
        /// <param name="IsStart"></param>
        public void DelPt(Point point, bool IsStart = false)
        {
            // Draws with delp, whose colour has alpha 0; under SourceCopy this sets covered pixels
            // to alpha 0, which both ModifyImgBack overloads treat as erased.
            DelptFun(point, IsStart, delp);
        }
        /// <summary>
        /// 绘制小范围的橡皮数据
        /// </summary>
        /// <param name="point"></param>
        /// <param name="IsStart"></param>
        public void DelPt1(Point point, bool IsStart = false)
        {
            // Draws with delp1, whose colour has alpha 1; only the parameterless ModifyImgBack
            // counts these pixels, because it tests alpha <= 1 while the dictionary overload tests
            // alpha == 0.
            DelptFun(point, IsStart, delp1);
        }

       

        /// <summary>
        /// 橡皮擦下修改最早的背景点数据
        /// </summary>
        public void ModifyImgBack()
        {
            // With no layer there is nothing to read, so no data changes.
            if (elayer != null)
            {

                // Starts empty, so when no stroke has begun the count check below skips the whole
                // scan and the bitmap is never locked.
                List<Rectangle> SRegions = new List<Rectangle>();

                if (deldobj!=null) {
                    // The regions come from the current stroke only; a new IsStart call replaces
                    // deldobj, so earlier strokes are not scanned again.
                    SRegions = deldobj.GetSRegions(100);
                }
               
                if (SRegions.Count > 0 )
                {
                    // Locking as Format32bppArgb gives 4 bytes per pixel, stored as B, G, R, A, so
                    // the alpha byte sits at offset 3 of each pixel; the lock is released at
                    // UnlockBits after the scan.
                    var bits = elayer.LockBits(new Rectangle(0, 0, elayer.Width, elayer.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                    unsafe
                    {
                        //将bitmap对象转为指针，方便操作
                        byte* ptrScan0 = (byte*)bits.Scan0.ToPointer();

                        //记录修改后的ind
                        List<Int32> listCtrlNames = new List<int>();
                        foreach (ScDrawData item in RecordCom.DrawNewDatas)
                        {

                            // Items that are no longer present, or that have no list to take an
                            // erase step, are skipped.
                            if (item.IsExist && item.DrawObjModifyData != null)
                            {

                                System.Drawing.Rectangle CtrlRect = item.Rect;
                                // Only items whose rectangle meets at least one stroke region are
                                // tested point by point, which limits the pixel reads to the area
                                // the eraser touched.
                                if (DrawObject.IntersectsWith(SRegions, CtrlRect))
                                {
                                    //生成一个修改数据对象
                                    OnceEraseData OneEraseData = new OnceEraseData(false);
                                    List<int> TrDel = new List<int>();


                                    // The loop bound comes from DataErasesX, and the same i
                                    // indexes DataErasesY and Transport, so the three arrays are
                                    // read as parallel arrays of equal length.
                                    if (item.ImgData != null && item.ImgData.DataErasesX != null)
                                    {
                                        // Pinning the arrays lets the pointer writes to transport
                                        // land in the item's own array, so a cleared flag persists
                                        // after the scan.
                                        fixed (short* erasesX = item.ImgData.DataErasesX)
                                        {
                                            fixed (short* erasesY = item.ImgData.DataErasesY)
                                            {
                                                fixed (byte* transport = item.ImgData.Transport)
                                                {
                                                    for (int i = 0; i < item.ImgData.DataErasesX.Length; i++)
                                                    {
                                                        // A zero flag means the point was already erased, so
                                                        // each point is recorded in at most one erase step.
                                                        if (transport[i] != 0)
                                                        {
                                                            // Point coordinates are relative to the item; for
                                                            // example, Rect.Y 50 and erasesY 10 give layer row
                                                            // 60, and a result outside the bitmap is skipped
                                                            // before any pixel is read.
                                                            short y = (short)(CtrlRect.Y + erasesY[i]);
                                                            if (y >= 0 && y < elayer.Height)
                                                            {

                                                                int IndexY = y * bits.Stride;
                                                                short x = (short)(CtrlRect.X + erasesX[i]);
                                                                if (x >= 0 && x < elayer.Width)
                                                                {
                                                                    // For example, with Stride 4000, y 60 and x 60, the
                                                                    // pixel starts at 240000 + 240 = 240240, and its
                                                                    // alpha byte is at 240243.
                                                                    int downIndex = IndexY + x * 4;
                                                                    // Alpha 0 or 1 matches pixels painted by either
                                                                    // eraser pen, as well as any layer pixel already at
                                                                    // that alpha.
                                                                    if (ptrScan0[downIndex + 3] <= 1)
                                                                    {

                                                                        TrDel.Add(i);
                                                                        transport[i] = 0;
                                                                    }

                                                                }

                                                            }


                                                        }
                                                    }

                                                }
                                            }
                                        }
                                        //图片变更过                           
                                        if (TrDel.Count > 0)
                                        {
                                            // The erased indexes are stored as one step on the
                                            // item, so they can be handled as a single unit later.
                                            OneEraseData.TrDel = TrDel.ToArray();
                                            TrDel.Clear();
                                            item.DrawObjModifyData.Add(OneEraseData);
                                            listCtrlNames.Add(item.Index);
                                            // Marks the item as changed. Only items that lost at
                                            // least one point are listed for EraseDataAPT.
                                            item.IsBreak = true;//表示图片变了
                                        }
                                        else
                                        {
                                            // An item with no newly erased point gets no empty
                                            // step.
                                            OneEraseData = null;
                                        }
                                        TrDel = null;
                                    }
                                        



                                }
                            }
                        }
                       
                        // EraseDataAPT is called once, with all changed item indexes, after every
                        // item has been scanned.
                        if (listCtrlNames.Count > 0) { ScDrawData.EraseDataAPT(listCtrlNames); }
                        System.Console.WriteLine("Numof ListCtrlNames.Count=" + listCtrlNames.Count.ToString() + "  ListCtrlNames =" + listCtrlNames.Count.ToString());
                        // The bitmap must be unlocked before elayer is drawn on or read again.
                        elayer.UnlockBits(bits);
                    }
                }

            }
        }

        /// <summary>
        /// 橡皮擦下修改最早的背景点数据
        /// </summary>
        public void ModifyImgBack(Dictionary<string, CEditbase> SubCtrlNames)
        {
            // Runs the same scan as the overload above, but over the supplied controls. Controls
            // are keyed by name, and only pixels with alpha exactly 0 count.
            if (elayer != null)
            {
                List<Rectangle> SRegions = new List<Rectangle>();


                if (deldobj != null)
                {
                    SRegions = deldobj.GetSRegions(100);
                }
               
                if (SRegions.Count > 0)
                {
                    var bits = elayer.LockBits(new Rectangle(0, 0, elayer.Width, elayer.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                    unsafe
                    {
                        //将bitmap对象转为指针，方便操作
                        byte* ptrScan0 = (byte*)bits.Scan0.ToPointer();

                        //记录修改后的ind
                        List<string> listCtrlNames = new List<string>();
                        foreach (CEditbase item in SubCtrlNames.Values)
                        {
                            if (item.IsExist)
                            {
                                // Only drawing controls that have a draw object carry point data
                                // to erase; any other control is ignored.
                                if (item is CEditDraw cEditDraw && item.dobj!=null)
                                {
                                    //父空间
                                    Point picbaseLo = cEditDraw.picbx.Location;

                                    // The layer position is the picture box location plus the
                                    // control location; for example, (5, 5) plus (100, 200) gives
                                    // (105, 205).
                                    Point pttlo = new Point() { X =  picbaseLo.X + item.Location.X, Y = item.Location.Y+ picbaseLo.Y };


                                    // The test rectangle takes its size from the picture box, not
                                    // from the control.
                                    System.Drawing.Rectangle CtrlRect = new Rectangle(pttlo, cEditDraw.picbx.Size);
                                    if (DrawObject.IntersectsWith(SRegions, CtrlRect))
                                        {
                                            //生成一个修改数据对象
                                            OnceEraseData OneEraseData = new OnceEraseData(false);
                                            List<int> TrDel = new List<int>();


                                            // As above, the same i indexes the X, Y and Transport
                                            // arrays, so they are read as parallel arrays.
                                            if (cEditDraw.imgData != null && cEditDraw.imgData.DataErasesX != null)
                                            {
                                                fixed (short* erasesX = cEditDraw.imgData.DataErasesX)
                                                {
                                                    fixed (short* erasesY = cEditDraw.imgData.DataErasesY)
                                                    {
                                                        fixed (byte* transport = cEditDraw.imgData.Transport)
                                                        {
                                                            for (int i = 0; i < cEditDraw.imgData.DataErasesX.Length; i++)
                                                            {
                                                                if (transport[i] != 0)
                                                                {
                                                                    short y = (short)(CtrlRect.Y + erasesY[i]);
                                                                    if (y >= 0 && y < elayer.Height)
                                                                    {

                                                                        int IndexY = y * bits.Stride;
                                                                        short x = (short)(CtrlRect.X + erasesX[i]);
                                                                        if (x >= 0 && x < elayer.Width)
                                                                        {
                                                                            int downIndex = IndexY + x * 4;
                                                                            // Only alpha 0 counts here, so segments drawn with
                                                                            // DelPt1, which leave alpha 1, erase nothing in this
                                                                            // overload.
                                                                            if (ptrScan0[downIndex + 3] == 0)
                                                                            {

                                                                                TrDel.Add(i);
                                                                                transport[i] = 0;

                                                                            }
                                                                        }

                                                                    }


                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                                //图片变更过
                                                if (TrDel.Count > 0)
                                                {
                                                    OneEraseData.TrDel = TrDel.ToArray();
                                                    TrDel.Clear();
                                                    // Records the step on the control, and records the
                                                    // control's name so that EraseDataAPT handles it
                                                    // once the scan ends.
                                                    cEditDraw.drawObjModifyData.Add(OneEraseData);
                                                    listCtrlNames.Add(cEditDraw.Name);
                                                    // The changed flag is set on the control's draw
                                                    // object, not on the control.
                                                    item.dobj.IsBreak = true;//表示图片变了
                                                }
                                                else
                                                {
                                                    OneEraseData = null;
                                                }
                                                TrDel = null;
                                            }
                                               


                                        }
                                }
                            }
                        }

                        //再对已经删除的控件做下后续处理
                        if (listCtrlNames.Count > 0) { CEditbase.EraseDataAPT(listCtrlNames); }

                        elayer.UnlockBits(bits);
                    }
                }
            }         

        }
      


        /// <summary>
        /// 橡皮絮逐点绘制
        /// </summary>
        /// <param name="point">点</param>
        /// <param name="IsStart">是否是橡皮擦的起始点</param>
        private void DelptFun(Point point, bool IsStart, Pen pen)
        {

            // A stroke is one IsStart call followed by plain calls; each plain call draws one
            // segment from the last collected point.
            Point ptt = point;

            if (IsStart)
            {
                // A new DrawObject drops the previous stroke, so ModifyImgBack afterwards uses
                // only this stroke's regions.
                deldobj = new DrawObject()
                {
                    StartPoint = ptt
                };
                deldobj.EntityPointCollector.Add(new EntPoint(ptt.X,ptt.Y));
                ptdelSt = point;

            }
            else
            {
                // If no stroke has started, deldobj is null and the exception is swallowed, so the
                // point is dropped and nothing is drawn.
                try
                {

                    int LastIndex = deldobj.EntityPointCollector.Count - 1;
                    if (LastIndex >= 0)
                    {               
                        // A Graphics object is created and disposed for each segment, so nothing
                        // holds the bitmap between calls.
                        Graphics M_Graphics = Graphics.FromImage(elayer);
                        // SourceCopy writes the pen colour, alpha included, straight into the
                        // pixels; with the default blending, a transparent pen would leave the
                        // pixels unchanged.
                        M_Graphics.CompositingMode = CompositingMode.SourceCopy;
                        M_Graphics.DrawLine(pen, deldobj.EntityPointCollector[LastIndex].Point, ptt);
                        // The point is added after drawing, so the next segment starts here.
                        deldobj.EntityPointCollector.Add(new EntPoint(ptt.X, ptt.Y));

                        M_Graphics.Dispose();
                    }
                    else
                    {
                        // With no earlier point there is nothing to join, so the point only starts
                        // the path.
                        deldobj.EntityPointCollector.Add(new EntPoint(ptt.X, ptt.Y));
                    }
                }
                catch { }
            }

        }
        #endregion
    }
}
