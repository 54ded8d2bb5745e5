/*
 * Turns a stored page (DalbedexSourePage) into editable child controls on a CPicEdite surface, and
 * writes their state back when the page is saved or a new page is created. Each add, delete, data
 * change and move is recorded in a per-page undo store (AllPageTmpData), and
 * Current_E_UserActionHandler replays that store on back/forward. Child controls are mostly kept
 * hidden and painted into Ctrl.Image, and Refresh and RenderLays rebuild that bitmap from the
 * SubCtrlNames entries whose IsExist is true. Point-wipe erasing keeps a separate bitmap of the
 * stroke controls only: GetEraseLayer builds it, RenderLays lays it over the other layers, and
 * DelPt and MatchDrawData work through it. ShowPage loads a page before editing starts. The static
 * SubCtrlNames and allPageTmpData are shared by all instances and reset by each constructor.
 */
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;
using EvdaVo.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// Implements IDisposable to detach the static and recorder event subscriptions made in the
    /// constructor and to release eraseImg.
    /// </summary>
    public class EditCtrl : IDisposable
    {
        #region 字段
        /// <summary>
        /// Assigned as TabIndex when InsertImg.PageCh is set; the add, delete and data-change
        /// recorders skip any control carrying this value, so it never enters the undo history
        /// through them.
        /// </summary>
        private const int PagechSel = 1111;
        /// <summary>
        /// Pending listener that waits for a click to place text; AddCtrl cancels and drops it on
        /// every call and creates a new one only for text items.
        /// </summary>
        private TextListener textListener;
        internal CPicEdite Ctrl;
        public event EventHandler InsertTextHandler;
        /// <summary>
        /// Static and shared by all instances, but the constructor replaces it, so history gathered
        /// under an earlier EditCtrl is dropped when a new one is built.
        /// </summary>
        private static AllPageTmpData allPageTmpData = new AllPageTmpData();

        /// <summary>
        /// Created by GetEraseLayer around eraseImg; DelPt forwards erase points to it and
        /// MatchDrawData reads strokes back through it, so GetEraseLayer must run before DelPt.
        /// </summary>
        private EraseImgOpter eraseImgOpter = null;
        /// <summary>
        /// Sized to Ctrl when GetEraseLayer runs; in point-wipe mode Ctrl_SizeChanged creates it on
        /// the first resize if it is still null.
        /// </summary>
        private Bitmap eraseImg = null;  //各个临时图片合并后的 背景色+图片+画笔两次笔画+笔画数据备份（因动橡皮擦的时候之前的笔画数据就会变化，所以这里存放之前的笔画数据，这样才能保证，原视频里面的笔画的Z序不会因为时间的流逝而改变）
        public static Bitmap BackImgColone = null;
        /// <summary>
        /// 在擦除笔画之后如果调用扫描笔画数据并加到橡皮的笔画数据的话，会导致橡皮扫描出来的笔画所在的面板不在原来的位置，所以需要标记因擦除后还没有扫描过笔画
        /// </summary>
        private bool IsGetErasesData = false;
        public Bitmap ImgColone = null;
        /// <summary>
        /// Keyed by control Name, which AddCtrl and the text handler set to the page index as text;
        /// removed controls stay here with IsExist false, so every compositing loop checks IsExist.
        /// </summary>
        public static Dictionary<string, CEditbase> SubCtrlNames = new Dictionary<string, CEditbase>();
        /// <summary>
        /// Replaced by ShowPage; its maxIndex counter supplies the Tag, Name and data index of
        /// every new control.
        /// </summary>
        public DalbedexSourePage CurrentPg = new DalbedexSourePage();
        #endregion 字段

        #region CTOR
        /// <summary>
        /// Subscribes to recorder back/forward actions, child add/remove on the surface, main
        /// window resizes, and the static CEditbase and MouseMoveDragCtrl events; Dispose detaches
        /// the static and recorder subscriptions again.
        /// </summary>
        public EditCtrl(CPicEdite ctrl)
        {
            this.Ctrl = ctrl;
            RecordCtrl.Current.E_UserActionHandler += new Del_UserAction(Current_E_UserActionHandler);
            ctrl.ControlAdded += Ctrl_ControlAdded;
            ctrl.ControlRemoved += Ctrl_ControlRemoved;
            if (CenterCtrl.Instance.FrmMain != null)
            {
                CenterCtrl.Instance.FrmMain.SizeChanged += Ctrl_SizeChanged;
            }
            // Resets the shared static state so each new EditCtrl starts with an empty history and
            // an empty control map.
            allPageTmpData = new AllPageTmpData();
            SubCtrlNames.Clear();
            SubCtrlNames = new Dictionary<string, CEditbase>();
            CEditbase.E_DataBreakHandler += new System.EventHandler(Picb_E_DataBreakHandler);
            // Assigned rather than combined, so only the most recently constructed EditCtrl
            // receives CEditbase add notifications.
            CEditbase.E_AddHandler = new EventHandler(AddNewCtrlHandler);
            MouseMoveDragCtrl.EProfileHandler += new EventHandler(Ctrli_SizeChanged);
        }
        #endregion CTOR

        #region 接口
        #region AddAOpt
        /// <summary>
        /// Static, so it writes the MODIFY_TEXT entry into whatever history the last-constructed
        /// EditCtrl created, under the given page name.
        /// </summary>
        public static void Add(CEditText Ctrli, string PicName)
        {
            UserActionCtrl Aopt = new UserActionCtrl(E_UserAction.MODIFY, null);
            Aopt.ModifyProp = MODIFYPROP.MODIFY_TEXT;
            Aopt.PointToCtrlNames.Add(Ctrli.Name);
            allPageTmpData.AddAOpter(PicName, Aopt);
        }
        #endregion AddAOpt

        #region ShowPage
        public void ShowPage(ref DalbedexSourePage CurrentPg)
        {
            // Emptied before Render refills it; Render registers controls with Dictionary.Add,
            // which throws if a name from the previous page were still present.
            SubCtrlNames.Clear();
            this.CurrentPg = CurrentPg;
            // The surface add/remove handlers are detached while Render rebuilds the controls, so
            // loading a page records no ADD entries and does no per-control compositing; they are
            // attached again afterwards.
            Ctrl.ControlAdded -= Ctrl_ControlAdded;
            Ctrl.ControlRemoved -= Ctrl_ControlRemoved;
            Render();
            Ctrl.ControlAdded += new ControlEventHandler(Ctrl_ControlAdded);
            Ctrl.ControlRemoved += new ControlEventHandler(Ctrl_ControlRemoved);
            // After loading, the page's back/forward availability is sent to the recorder.
            bool backstatus = allPageTmpData.GetBackStatus(CurrentPg.PicName);
            bool frontstatus = allPageTmpData.GetFrontStatus(CurrentPg.PicName);
            RecordCtrl.Current.SendMsgIn(backstatus, frontstatus);
        }
        #endregion ShowPage

        #region DelOldPage
        public void DelOldPage(string pageName)
        {
            allPageTmpData.DelOldPage(pageName);
        }
        #endregion DelOldPage

        #region AddCtrl
        /// <summary>
        /// 加入新控件
        /// </summary>
        /// <param name="dalbedexCtrl"></param>
        public void AddCtrl(DalbedexCtrlBase dalbedexCtrl, InsertImg img)
        {
            // CancleCtrl unhooks the mouse only if the listener has not fired yet; the reference
            // is dropped either way.
            if (textListener != null)
            {
                textListener.CancleCtrl();
                textListener = null;
            }
            Ctrl.SuspendLayout();
            // A DalbedexDrawCtrl is handled only when it also passes the DalbedexImgCtrl test,
            // since its branch sits inside this one.
            if (dalbedexCtrl is DalbedexImgCtrl)
            {
                if (dalbedexCtrl is DalbedexDrawCtrl)
                {
                    DalbedexDrawCtrl ctrl = dalbedexCtrl as DalbedexDrawCtrl;
                    CEditDraw newcEDraw = ctrl.GetFromData();
                    // The page counter gives Tag, Name and data index, then advances: with
                    // maxIndex 5 the control is tagged 5 and named "5", and the next insert gets
                    // 6.
                    newcEDraw.Tag = CurrentPg.maxIndex;
                    if (img.PageCh) newcEDraw.TabIndex = PagechSel;
                    ctrl.index = CurrentPg.maxIndex;
                    CurrentPg.maxIndex++;
                    newcEDraw.Name = newcEDraw.Tag.ToString();
                    // Adding fires Ctrl_ControlAdded, which flattens the visible controls into
                    // Ctrl.Image and hooks events; a CEditDraw is registered in SubCtrlNames
                    // later, by AddNewCtrlHandler, not there.
                    Ctrl.Controls.Add(newcEDraw);
                    newcEDraw.BringToFront();
                    // Initial runs only after the control is on the surface and in front.
                    newcEDraw.Initial(img);

                    CurrentPg.dalbedexImg.Add(ctrl);
                }
                else
                {
                    DalbedexImgCtrl ctrl = dalbedexCtrl as DalbedexImgCtrl;
                    CEditPic newCEPic = ctrl.GetFromData();
                    newCEPic.Tag = CurrentPg.maxIndex;
                    if (img != null)
                    {
                        if (img.PageCh)
                            newCEPic.TabIndex = PagechSel;
                        else
                        {
                            // The state (true, false) is pushed to the recorder only while
                            // RecordCom.IsContinueDrawing is below 1; the increment stops repeats
                            // on later inserts.
                            if (RecordCom.IsContinueDrawing < 1)
                            {
                                RecordCtrl.Current.SendMsgIn(true, false);
                                RecordCom.IsContinueDrawing++;
                            }
                        }
                    }
                    ctrl.index = CurrentPg.maxIndex;
                    CurrentPg.maxIndex++;
                    newCEPic.Name = newCEPic.Tag.ToString();
                    Ctrl.Controls.Add(newCEPic);
                    newCEPic.BringToFront();
                    CurrentPg.dalbedexImg.Add(ctrl);
                    // The new picture becomes the surface's selected control.
                    Ctrl.SelCtrl = newCEPic;
                }
            }
            else if (dalbedexCtrl is DalbedexTextCtrl)
            {
                // Text is not placed here: TextListener waits for a mouse-up in text mode, and
                // TextListener_TextInPutHandler then builds the control.
                textListener = new TextListener(Ctrl, dalbedexCtrl as DalbedexTextCtrl);
                textListener.TextInPutHandler += new EventHandler(TextListener_TextInPutHandler);
            }
            // Passing false resumes layout without forcing an immediate layout pass.
            Ctrl.ResumeLayout(false);
        }
        #endregion AddCtrl

        #region ClearCtrl
        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearCtrl()
        {
            // Empties the page data and marks every known control as gone, so compositing skips
            // them; the controls themselves stay on the surface and in SubCtrlNames until
            // RemoveCtlEdites runs.
            CurrentPg.Clear();
            foreach (var Ctrl in SubCtrlNames.Values)
                Ctrl.IsExist = false;
        }
        #endregion ClearCtrl

        #region DelCtrl
        /// <summary>
        /// Removes the first child whose Tag equals tag, then the matching page item. Tag holds a
        /// boxed int, so Equals compares by value, and a Tag of another type never matches. Removal
        /// fires Ctrl_ControlRemoved, which records a DEL entry. With no match, the surface is only
        /// invalidated.
        /// </summary>
        public void DelCtrl(int tag)
        {
            for (int i = 0; i < Ctrl.Controls.Count; i++)
            {
                if (Ctrl.Controls[i].Tag != null)
                    if (Ctrl.Controls[i].Tag.Equals(tag))
                    {
                        Ctrl.Controls.RemoveAt(i);
                        CurrentPg.Remove(tag);
                        break;
                    }
            }
            Ctrl.Invalidate();
        }
        #endregion DelCtrl

        #region SaveChange
        public void SaveThisPage()
        {
            // Each control is turned back into its data class by the matching Edit overload; a
            // control of no listed type is skipped.
            foreach (Control pic in SubCtrlNames.Values)
            {
                if (pic is CEditPic)
                    Edit(pic as CEditPic);
                else if (pic is CEditText)
                    Edit(pic as CEditText);
                else if (pic is CEditDraw)
                    Edit(pic as CEditDraw);
                else { }
            }
            // Background colour, background layout and type, and the flattened image are taken
            // from the surface itself, not from the controls.
            CurrentPg.backcolor = Ctrl.BackColor.ToArgb();
            if (Ctrl.BackgroundImage != null)
            {
                CurrentPg.BackImg = new DalbedexImg((int)Ctrl.BackgroundImageLayout);
                // Ctrl.Tag holds the ImagType set by Render; the cast needs it to be a boxed int
                // whenever a background image is present.
                CurrentPg.ImagType = (int)Ctrl.Tag;
            }
            else
            {
                CurrentPg.BackImg = null;
                CurrentPg.ImagType = -1;
            }
            if (Ctrl.Image != null)
            {
                CurrentPg.Img = new DalbedexImg(Ctrl.Image as Bitmap);
            }
            CurrentPg.Save();

            CurrentPg.Clear();
            // Tells the recorder preview that the page was saved.
            RecordCtrl.Current.SendMsgIn(new LKRecordPackage<string>()
            {
                type = TypeILKRecorderCtrl.CPICPREVIEW,
                lkrecord = LKRECORD.SAVEPAGE,
                pathname = CurrentPg.PicName
            });

        }
        #endregion SaveChange

        #region Create NEW
        /// <summary>
        /// With isfirst, stores the surface's current look on CurrentPg, saves it and announces a
        /// new page, passing whether it came from the mouse. In every case it registers PicName in
        /// the undo store.
        /// </summary>
        public void CreateNewPage(bool isfirst = true, bool ismouse = false)
        {
            if (isfirst)
            {
                CurrentPg.backcolor = Ctrl.BackColor.ToArgb();
                if (Ctrl.BackgroundImage != null)
                {
                    CurrentPg.BackImg = new DalbedexImg((int)Ctrl.BackgroundImageLayout);
                    CurrentPg.ImagType = (int)Ctrl.Tag;
                }
                else
                {
                    CurrentPg.BackImg = null;
                    CurrentPg.ImagType = -1;
                }
                if (Ctrl.Image != null)
                {
                    CurrentPg.Img = new DalbedexImg(Ctrl.Image as Bitmap);
                }
                CurrentPg.Save();
                RecordCtrl.Current.SendMsgIn(new LKRecordPackage<string>()
                {
                    type = TypeILKRecorderCtrl.CPICPREVIEW,
                    lkrecord = LKRECORD.NEWPAGE,
                    pathname = CurrentPg.PicName,
                    IsMouse = ismouse
                });
            }
            allPageTmpData.AddNewPage(CurrentPg.PicName);
        }
        #endregion Create NEW

        #region Render
        public void Render()
        {

            // A main window 750 px high or less sets CurWinFormType to 0; anything taller sets it
            // to 1.
            if (CenterCtrl.Instance.FrmMain != null)
                GLobalRecord.CurWinFormType = CenterCtrl.Instance.FrmMain.Height <= 750 ? 0 : 1;
            if (CurrentPg != null)
            {
                Ctrl.SuspendLayout();
                // A stored colour of -102 leaves the current BackColor unchanged.
                if (CurrentPg.backcolor != -102)
                    Ctrl.BackColor = Color.FromArgb(CurrentPg.backcolor);

                // The background is picked from PenPaperMap by ImagType plus an offset: 0 or 6 for
                // heights of 750 or less, 3 or 9 above, taking the larger when
                // GLobalRecord.IsPenOpen is set. For example, ImagType 2 in an 800 px window with
                // the pen open uses index 11.
                if (CurrentPg.ImagType != -1 && CurrentPg.BackImg != null)
                {
                    if (CenterCtrl.Instance.FrmMain.Height <= 750)
                    {
                        Ctrl.BackgroundImage = GLobalRecord.IsPenOpen ? VeldaVo.PenPaperMap.Images[CurrentPg.ImagType + 6] : VeldaVo.PenPaperMap.Images[CurrentPg.ImagType];
                    }
                    else
                    {
                        Ctrl.BackgroundImage = GLobalRecord.IsPenOpen ? VeldaVo.PenPaperMap.Images[CurrentPg.ImagType + 9] : VeldaVo.PenPaperMap.Images[CurrentPg.ImagType + 3];

                    }
                    // Storing ImagType in Tag is what lets SaveThisPage and CreateNewPage read the
                    // type back.
                    Ctrl.Tag = CurrentPg.ImagType;
                    Ctrl.BackgroundImageLayout = ImageLayout.Stretch;
                    Ctrl.BackColor = Color.White;
                }
                else Ctrl.BackgroundImage = null;


                if (CenterCtrl.Instance.FrmMain != null)
                    GLobalRecord.CurWinFormType = CenterCtrl.Instance.FrmMain.Height <= 750 ? 0 : 1;

                // The stored flattened image becomes the surface image, or null when the page has
                // none.
                Ctrl.Image = CurrentPg.Img?.Transform2Img();
                // Each stored item becomes a hidden control. Because ShowPage detaches the surface
                // add handler around Render, Render hooks events and registers each control in
                // SubCtrlNames itself.
                foreach (DalbedexCtrlBase img in CurrentPg.dalbedexImg)
                {
                    if (img is DalbedexDrawCtrl)
                    {

                        // Stroke controls are loaded as already finished, and they also report
                        // data changes and stroke breaks.
                        CEditDraw editimg = (img as DalbedexDrawCtrl).GetFromData();
                        editimg.InitialLoad();
                        editimg.picbx.FinishDraw = true;
                        editimg.Visible = false;
                        Ctrl.Controls.Add(editimg);
                        editimg.SizeChanged += Ctrli_SizeChanged;
                        editimg.LocationChanged += Ctrli_SizeChanged;
                        editimg.E_DataChangHandler += Picb_DataChangHandler;
                        editimg.E_DataBreakHandler += Picb_E_DataBreakHandler;
                        editimg.BringToFront();
                        SubCtrlNames.Add(editimg.Name, editimg);
                    }
                    else if (img is DalbedexImgCtrl)
                    {
                        CEditPic editimg = (img as DalbedexImgCtrl).GetFromData();
                        editimg.Visible = false;
                        Ctrl.Controls.Add(editimg);
                        editimg.SizeChanged += Ctrli_SizeChanged;
                        editimg.LocationChanged += Ctrli_SizeChanged;
                        editimg.BringToFront();
                        SubCtrlNames.Add(editimg.Name, editimg);
                    }
                    else
                    {
                        // Text controls are reset to the origin, sized to the surface and docked
                        // Fill, so each text layer spans the whole surface.
                        CEditText editimg = (img as DalbedexTextCtrl).GetFromData();
                        editimg.Visible = false;
                        editimg.isSel = false;
                        editimg.Location = new Point();
                        editimg.Width = Ctrl.Width;
                        editimg.Height = Ctrl.Height;
                        editimg.Dock = DockStyle.Fill;
                        Ctrl.Controls.Add(editimg);
                        editimg.SizeChanged += Ctrli_SizeChanged;
                        editimg.LocationChanged += Ctrli_SizeChanged;
                        editimg.E_DataChangHandler += Picb_DataChangHandler;
                        editimg.BringToFront();
                        SubCtrlNames.Add(editimg.Name, editimg);
                    }
                }
                Ctrl.ResumeLayout(false);
                // Control.Refresh on the surface repaints it; this class's own Refresh, which
                // recomposites, is not called here.
                Ctrl.Refresh();
            }
        }
        #endregion Render

        #region Refresh
        /// <summary>
        /// Rebuilds Ctrl.Image from scratch: a new bitmap the size of Ctrl, into which each
        /// SubCtrlNames control with IsExist draws itself in dictionary order. Any exception,
        /// including one from a null FrmMain, is swallowed by the empty catch.
        /// </summary>
        public void Refresh()
        {
            try
            {
                if (CenterCtrl.Instance.FrmMain != null)
                    GLobalRecord.CurWinFormType = CenterCtrl.Instance.FrmMain.Height <= 750 ? 0 : 1;
                // Invoke runs the work synchronously on the main form's thread, so the caller
                // waits until the new image is in place.
                CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
                {
                    // A zero width is skipped because a Bitmap of zero size cannot be constructed.
                    if (Ctrl.Width != 0)
                    {
                        Bitmap bitmap = new Bitmap(Ctrl.Width, Ctrl.Height);
                        // The previous image is disposed before the new bitmap replaces it.
                        if (Ctrl.Image != null) Ctrl.Image.Dispose();
                        Graphics gs = Graphics.FromImage(bitmap);
                        BufferedGraphics graphicsBuffer = BufferedGraphicsManager.Current.Allocate(gs, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                        ControlsStyle.SetGraphicsStyle(gs);
                        foreach (var editctrl in SubCtrlNames.Values)
                        {
                            if (editctrl.IsExist)
                            {
                                editctrl.DrawParentImg(gs, bitmap);
                            }
                        }
                        graphicsBuffer.Dispose();
                        gs.Dispose();
                        Ctrl.Image = bitmap;
                        // DoEvents pumps pending messages so the new image can paint before
                        // Refresh returns.
                        Application.DoEvents();
                    }
                }));
            }
            catch { }
        }
        #endregion Refresh

        #region 橡皮擦操作
        /// <summary>
        /// Builds the stroke-only layer: the old eraseImg is disposed, and a fresh surface-sized
        /// bitmap gets every CEditDraw with IsExist drawn into it. That bitmap is then handed to a
        /// new EraseImgOpter, so erase operations always act on the current strokes.
        /// </summary>
        public void GetEraseLayer()
        {
            if (eraseImg != null)
            {
                eraseImg.Dispose();
            }
            eraseImg = new Bitmap(Ctrl.Width, Ctrl.Height);
            Graphics gs = Graphics.FromImage(eraseImg);
            BufferedGraphics graphicsBuffer = BufferedGraphicsManager.Current.Allocate(gs, new Rectangle(0, 0, eraseImg.Width, eraseImg.Height));
            ControlsStyle.SetGraphicsStyle(gs);
            foreach (var editctrl in SubCtrlNames.Values)
            {
                if (editctrl is CEditDraw)
                {
                    if (editctrl.IsExist)
                        editctrl.DrawParentImg(gs, eraseImg);
                }
            }
            graphicsBuffer.Dispose();
            gs.Dispose();

            eraseImgOpter = new EraseImgOpter(Ctrl, eraseImg);
        }


        /// <summary>
        /// 重新合并层
        /// </summary>
        public void RenderLays()
        {
            // Lays the non-stroke controls first and eraseImg over them, so strokes always sit
            // above pictures and text; eraseImg must already exist.
            if (Ctrl.Image != null) Ctrl.Image.Dispose();
            // The scan stops at the first existing non-stroke control; finding none means the
            // image is just a copy of the stroke layer.
            bool IsHasePic = false;
            foreach (var editctrl in SubCtrlNames.Values)
            {
                if (!(editctrl is CEditDraw))
                {
                    if (editctrl.IsExist)
                    {
                        IsHasePic = true;
                        break;
                    }
                }
            }


            if (IsHasePic)
            {
                Bitmap bitmap = new Bitmap(Ctrl.Width, Ctrl.Height);
                Graphics gs = Graphics.FromImage(bitmap);
                BufferedGraphics graphicsBuffer = BufferedGraphicsManager.Current.Allocate(gs, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                ControlsStyle.SetGraphicsStyle(gs);
                foreach (var editctrl in SubCtrlNames.Values)
                {
                    if (!(editctrl is CEditDraw))
                    {
                        if (editctrl.IsExist)
                            editctrl.DrawParentImg(gs, bitmap);
                    }
                }
                gs.DrawImage(eraseImg, new PointF(0, 0));
                graphicsBuffer.Dispose();
                gs.Dispose();
                Ctrl.Image = bitmap;
            }
            else
                Ctrl.Image = (Bitmap)eraseImg.Clone();
        }

        /// <summary>
        /// 从画笔画的数据中获取擦除过 一次的笔画数据 
        /// </summary>
        public void MatchDrawData()
        {
            // Does nothing before GetEraseLayer has created the operator; otherwise ModifyImgBack
            // pushes erased stroke data back into SubCtrlNames once, until the next DelPt clears
            // the flag.
            if (eraseImgOpter != null)
            {
                if (!IsGetErasesData)
                    eraseImgOpter.ModifyImgBack(SubCtrlNames);
                IsGetErasesData = true;
            }
        }


        /// <summary>
        /// 对与点与中的数据进行擦除
        /// </summary>
        /// <param name="point"></param>
        /// <param name="IsStart">是否是刚开始</param>
        public void DelPt(Point point, bool IsStart = false)
        {
            // Marks the read-back data stale so the next MatchDrawData rescans; eraseImgOpter must
            // exist, or this call throws NullReferenceException.
            IsGetErasesData = false;
            eraseImgOpter.DelPt(point, IsStart);
        }

        #endregion

        #region 释放资源
        public void Dispose()
        {
            // Removing with new delegate instances works because delegates compare equal by target
            // and method.
            MouseMoveDragCtrl.EProfileHandler -= new EventHandler(Ctrli_SizeChanged);
            CEditbase.E_DataBreakHandler -= new System.EventHandler(Picb_E_DataBreakHandler);
            RecordCtrl.Current.E_UserActionHandler -= new Del_UserAction(Current_E_UserActionHandler);
            // E_AddHandler is assigned rather than combined, so clearing it is how this instance
            // stops receiving add notifications.
            CEditbase.E_AddHandler = null;
            if (eraseImg != null) eraseImg.Dispose();
        }
        #endregion

        #endregion 接口

        #region 内部方法
        /// <summary>
        /// 编辑图片控件 并更新到数据集
        /// </summary>
        /// <param name="selCtrl">编辑对象</param>
        private void Edit(CEditDraw selCtrl)
        {
            // Builds a fresh data object from the stroke control, takes its index from Tag (which
            // must be a boxed int), and lets ChangeData replace the page entry with that index.
            DalbedexDrawCtrl cctrl = new DalbedexDrawCtrl();
            cctrl.GetDataFromCtrl(selCtrl);
            cctrl.index = (int)selCtrl.Tag;
            CurrentPg.ChangeData(cctrl);
        }

        /// <summary>
        /// 编辑图片控件 并更新到数据集
        /// </summary>
        /// <param name="selCtrl">编辑对象</param>
        private void Edit(CEditPic selCtrl)
        {
            // Same as the stroke overload, for picture controls.
            DalbedexImgCtrl cctrl = new DalbedexImgCtrl();
            cctrl.GetDataFromCtrl(selCtrl);
            cctrl.index = (int)selCtrl.Tag;
            CurrentPg.ChangeData(cctrl);
        }

        /// <summary>
        /// 编辑文字控件 并更新到数据集
        /// </summary>
        /// <param name="selCtrl">编辑对象</param>
        private void Edit(CEditText selCtrl)
        {
            // Same conversion for text controls; the index again comes from the boxed int in Tag.
            DalbedexTextCtrl cctrl = new DalbedexTextCtrl();
            cctrl.GetDataFromCtrl(selCtrl);
            cctrl.index = (int)selCtrl.Tag;
            CurrentPg.ChangeData(cctrl);
        }

        private void TextListener_TextInPutHandler(object sender, EventArgs e)
        {
            // Text placement is ignored while the eraser tool is selected.
            if (InsertImg.DrawType != DrawPointerType.DrawEraser)
            {

                CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
                {
                    DalbedexTextCtrl lctrl = sender as DalbedexTextCtrl;
                    // Colour and size come from the current text tool settings; the font family
                    // comes from GLobalRecord.Font.
                    lctrl.FColor = RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText].Color.ToArgb();
                    lctrl.LFont.Size = RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText].Thickness;
                    CEditText newtextctrl = new CEditText();
                    newtextctrl.ForeColor = Color.FromArgb(lctrl.FColor);
                    newtextctrl.Font = GLobalRecord.Font;
                    newtextctrl.SetFont();
                    // The start point is the 1×1 click rectangle that TextListener stored on the
                    // data object.
                    newtextctrl.LocIntial = new PointF(lctrl.Rect.Left, lctrl.Rect.Top);
                    newtextctrl.Angle = 0;
                    // Text controls span the whole surface; the text's own position is kept in
                    // LocIntial.
                    newtextctrl.Bounds = new Rectangle(0, 0, Ctrl.Width, Ctrl.Height);
                    // Same index scheme as AddCtrl: Tag, Name and the data index all take
                    // maxIndex, which then advances.
                    newtextctrl.Tag = CurrentPg.maxIndex;
                    newtextctrl.Name = newtextctrl.Tag.ToString();
                    lctrl.GetDataFromCtrl(newtextctrl);
                    CurrentPg.maxIndex++;
                    // Adding fires Ctrl_ControlAdded, which registers the text control in
                    // SubCtrlNames and records an ADD entry, since its TabIndex is not PagechSel.
                    Ctrl.Controls.Add(newtextctrl);
                    CurrentPg.dalbedexImg.Add(lctrl);
                    newtextctrl.BringToFront();
                    newtextctrl.isSel = true;
                    newtextctrl.Visible = true;
                    newtextctrl.Focus();
                    // Same one-time recorder notice as for inserted pictures.
                    if (RecordCom.IsContinueDrawing < 1)
                    {
                        RecordCtrl.Current.SendMsgIn(true, false);
                        RecordCom.IsContinueDrawing++;
                    }

                    // Subscribers receive the new text control as sender before it takes input
                    // focus.
                    InsertTextHandler?.Invoke(newtextctrl, null);
                    newtextctrl.FocusOn();
                }));
            }
        }

        /// <summary>
        /// Expects the control to be registered in SubCtrlNames, or the indexer throws
        /// KeyNotFoundException. The entry is kept with IsExist false, which lets replay revive the
        /// same entry. The handlers hooked on add are detached here.
        /// </summary>
        public void Ctrl_ControlRemoved(object sender, ControlEventArgs e)
        {
            var editbase = e.Control as CEditbase;
            if (editbase != null)
            {
                SubCtrlNames[editbase.Name].IsExist = false;
                editbase.SizeChanged -= Ctrli_SizeChanged;
                editbase.LocationChanged -= Ctrli_SizeChanged;
                editbase.E_DataChangHandler -= Picb_DataChangHandler;
                UserActionCtrl DelAOpter = new UserActionCtrl(E_UserAction.DEL, null);
                DelAOpter.PointToCtrlNames.Add(editbase.Name);
                if (editbase.TabIndex != PagechSel)
                    allPageTmpData.AddAOpter(CurrentPg.PicName, DelAOpter);
            }
        }
        
        /// <summary>
        /// Flattens before hooking: Ctrl.Image is created if missing, each visible registered
        /// control is hidden and drawn into it, and a new CEditPic is drawn too. New text and
        /// stroke controls are not drawn into the image here.
        /// </summary>
        public void Ctrl_ControlAdded(object sender, ControlEventArgs e)
        {
            var editbase = e.Control as CEditbase;
            if (editbase != null)
            {
                if (Ctrl.Image == null)
                {
                    Ctrl.Image = new Bitmap(Ctrl.Width, Ctrl.Height);
                }
                Graphics gs = Graphics.FromImage(Ctrl.Image);
                BufferedGraphics graphicsBuffer = BufferedGraphicsManager.Current.Allocate(gs, new Rectangle(0, 0, Ctrl.Image.Width, Ctrl.Image.Height));
                ControlsStyle.SetGraphicsStyle(gs);

                foreach (var editctrl in SubCtrlNames.Values)
                {
                    if (editctrl.Visible)
                    {
                        editctrl.Visible = false;
                        editctrl.DrawParentImg(gs, Ctrl.Image as Bitmap);
                    }
                }
                if (editbase is CEditPic)
                {
                    editbase.DrawParentImg(gs, Ctrl.Image as Bitmap);
                }
                graphicsBuffer.Dispose();
                gs.Dispose();

                editbase.SizeChanged += Ctrli_SizeChanged;
                editbase.LocationChanged += Ctrli_SizeChanged;
                editbase.E_DataChangHandler += Picb_DataChangHandler;
                // Stroke controls are skipped here; AddNewCtrlHandler registers them and records
                // their ADD. Any other control is added with Dictionary.Add, which throws on a
                // duplicate name.
                if (!(editbase is CEditDraw))
                {
                    SubCtrlNames.Add(editbase.Name, editbase);
                    UserActionCtrl AddAOpter = new UserActionCtrl(E_UserAction.ADD, null);
                    AddAOpter.PointToCtrlNames.Add(editbase.Name);
                    AddAOpter.Ctrol = editbase;
                    if (editbase.TabIndex != PagechSel)
                        allPageTmpData.AddAOpter(CurrentPg.PicName, AddAOpter);
                }
            }
        }

        /// <summary>
        /// Raised through CEditbase.E_AddHandler with a CEditDraw as sender; each name is
        /// registered and recorded only once.
        /// </summary>
        private void AddNewCtrlHandler(object sender, EventArgs e)
        {
            var editbase = sender as CEditDraw;
            if (!SubCtrlNames.Keys.Contains(editbase.Name))
            {
                SubCtrlNames.Add(editbase.Name, editbase);
                UserActionCtrl AddAOpter = new UserActionCtrl(E_UserAction.ADD, null);
                AddAOpter.PointToCtrlNames.Add(editbase.Name);
                AddAOpter.Ctrol = editbase;
                if (editbase.TabIndex != PagechSel)
                    allPageTmpData.AddAOpter(CurrentPg.PicName, AddAOpter);
            }
        }

        /// <summary>
        /// Handles main window resizes. In point-wipe eraser mode the layers are built only if
        /// eraseImg is missing, and otherwise only a wider surface triggers a repaint; any other
        /// tool recomposites fully with Refresh.
        /// </summary>
        private void Ctrl_SizeChanged(object sender, EventArgs e)
        {
            if (InsertImg.DrawType == DrawPointerType.DrawEraser && InsertImg.delAction == DelAction.PointToWipe)//橡皮擦有图层 有数据备份比较复杂 不用每次都刷新，因为直接刷新会导致画笔历史数据中的数据 Z序发生变换，而这些画笔数据并没有擦除 所以当做完擦除后要还原历史画笔数据
            {
                if (eraseImg != null)
                {
                    if (Ctrl.Width > eraseImg.Width)//只有当新图片的宽大于之前的宽的时候才裁剪  否则不用管
                    {
                        Resizelayers();
                        Ctrl.Refresh();
                    }
                }
                else
                {
                    GetEraseLayer();
                    RenderLays();
                }
            }
            else
            {
                Refresh();
            }
        }



        /// <summary>
        /// Records a MODIFY_DATA entry for the sender, unless its TabIndex is PagechSel.
        /// </summary>
        private void Picb_DataChangHandler(object sender, EventArgs e)
        {
            UserActionCtrl modifyClass = new UserActionCtrl(E_UserAction.MODIFY, null);
            modifyClass.ModifyProp = MODIFYPROP.MODIFY_DATA;
            var editbase = sender as CEditbase;
            modifyClass.PointToCtrlNames.Add(editbase.Name);
            if (editbase.TabIndex != PagechSel)
                allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
        }

        /// <summary>
        /// Raised by child size and location changes and by MouseMoveDragCtrl.EProfileHandler; the
        /// sender must be a CEditbase. Bounds history is written only when InsertImg.IsBkFrtStatus
        /// is false and the left mouse button is up.
        /// </summary>
        private void Ctrli_SizeChanged(object sender, EventArgs e)
        {

            // In pointer mode the surface is recomposited on every move or resize, before anything
            // is recorded.
            if (InsertImg.DrawType == DrawPointerType.DrawPointer)
                Refresh();
            CEditbase editbase = (CEditbase)sender;
            // For controls with dobj, history is kept only if drawObjModifyData already exists. On
            // the first record the old BeforeBound goes in as a baseline with its own entry, then
            // the new bounds: a first move from (10,10) to (40,10) stores both and adds two
            // MODIFY_BOND entries.
            if (editbase.dobj != null)
            {
                if (!InsertImg.IsBkFrtStatus)
                {
                    if (MouseMoveCutCtrl.IsLeftMouseUp)
                    {
                        UserActionCtrl modifyClass = new UserActionCtrl(E_UserAction.MODIFY, null);
                        modifyClass.ModifyProp = MODIFYPROP.MODIFY_BOND;
                        modifyClass.PointToCtrlNames.Add(((Control)sender).Name);
                        if (editbase.drawObjModifyData != null)
                        {
                            if (editbase.drawObjModifyData.HisBoundsOPTs.OptDatas.Count == 0)
                            {
                                editbase.drawObjModifyData.Add(editbase.BeforeBound);
                                allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
                            }
                            editbase.BeforeBound = new RECTTEXT() { Left = editbase.Left, Top = editbase.Top, Width = editbase.Width, Height = editbase.Height };
                            editbase.drawObjModifyData.Add(editbase.BeforeBound);
                            allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
                        }
                    }
                }
            }
            else if (editbase is CEditPic)
            {
                if (!InsertImg.IsBkFrtStatus)
                {
                    if (MouseMoveCutCtrl.IsLeftMouseUp)
                    {
                        UserActionCtrl modifyClass = new UserActionCtrl(E_UserAction.MODIFY, null);
                        modifyClass.ModifyProp = MODIFYPROP.MODIFY_BOND;
                        modifyClass.PointToCtrlNames.Add(((Control)sender).Name);
                        if (editbase.drawObjModifyData == null)
                        {
                            editbase.drawObjModifyData = new DrawObjectEraseData();
                            editbase.drawObjModifyData.Add(editbase.BeforeBound);
                            allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
                        }
                        editbase.BeforeBound = new RECTTEXT() { Left = editbase.Left, Top = editbase.Top, Width = editbase.Width, Height = editbase.Height };
                        editbase.drawObjModifyData.Add(editbase.BeforeBound);
                        allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);

                    }
                }
            }

            else if (editbase is CEditText)
            {
                // Text bounds come from LocIntial, SWidth, RHeight and Angle, not from the
                // control, because the control fills the surface.
                if (InsertImg.IsBkFrtStatus || !MouseMoveCutCtrl.IsLeftMouseUp) return;
                var editText = editbase as CEditText;
                RECTTEXT newBound = new RECTTEXT() { Left = (int)editText.LocIntial.X, Top = (int)editText.LocIntial.Y, Width = editText.SWidth, Height = editText.RHeight, Angle = editText.Angle };
                // A resize of the surface only resizes the docked control; the text itself has
                // not moved, so nothing is recorded.
                if (newBound.Equals(editbase.BeforeBound)) return;
                UserActionCtrl modifyClass = new UserActionCtrl(E_UserAction.MODIFY, null);
                modifyClass.ModifyProp = MODIFYPROP.MODIFY_BOND;
                modifyClass.PointToCtrlNames.Add(((Control)sender).Name);
                // The history restarts with a baseline when it is missing or empty.
                if (editbase.drawObjModifyData == null || editbase.drawObjModifyData.HisBoundsOPTs.OptDatas.Count == 0)
                {
                    editbase.drawObjModifyData = new DrawObjectEraseData();
                    editbase.drawObjModifyData.Add(editbase.BeforeBound);
                    allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
                }
                editbase.BeforeBound = newBound;
                editbase.drawObjModifyData.Add(editbase.BeforeBound);
                allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
            }
        }


        /// <summary>
        /// Here the sender is a list of control names, not a control; all of them go into one
        /// MODIFY_DRAW_ELE entry, without the PagechSel check.
        /// </summary>
        private void Picb_E_DataBreakHandler(object sender, EventArgs e)
        {
            UserActionCtrl modifyClass = new UserActionCtrl(E_UserAction.MODIFY, null);
            modifyClass.ModifyProp = MODIFYPROP.MODIFY_DRAW_ELE;
            modifyClass.PointToCtrlNames.AddRange(sender as List<string>);
            allPageTmpData.AddAOpter(CurrentPg.PicName, modifyClass);
        }


        private void ShowBg(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 数据回退 前进接口
        /// </summary>
        /// <param name="userAction">回退 前进枚举</param>
        public void Current_E_UserActionHandler(UserAction userAction)
        {
            // The surface add/remove handlers are detached for the whole replay, so controls
            // re-added or removed here neither record history nor flatten; they are attached again
            // at the end.
            Ctrl.ControlAdded -= new ControlEventHandler(Ctrl_ControlAdded);
            Ctrl.ControlRemoved -= new ControlEventHandler(Ctrl_ControlRemoved);
            ControlAddDel control = null;
            switch (userAction)
            {
                //根据 类型做出响应来将临时的控件数据做还原，所以 
                // 1.临时数据需要随着页面的切换而释放掉 2.上一页面的临时数据不会因为下一页面的临时数据的操作而被干扰
                //类型1------当 上一页面 控件变动后，到现在删除了之前加入的控件被修改过的数据
                case UserAction.GoBack:

                    // In point-wipe mode, erased stroke data is gathered before stepping back, and
                    // the stroke layer is rebuilt and merged afterwards.
                    if (InsertImg.delAction == DelAction.PointToWipe)
                    {
                        MatchDrawData();
                        CurrentPg.IsHasePErase = false;
                    }
                    // Returns what to undo as a ControlAddDel of controls to remove or add, or
                    // null when there is nothing to do.
                    control = allPageTmpData.BackAOpter(CurrentPg.PicName);
                    if (InsertImg.delAction == DelAction.PointToWipe)
                    {
                        GetEraseLayer();
                        RenderLays();
                    }
                    else
                    {
                        Refresh();
                    }
                    break;
                //类型2------恢复之前被删除的数据
                case UserAction.GoUp:
                    if (InsertImg.delAction == DelAction.PointToWipe)
                    {
                        MatchDrawData();
                        CurrentPg.IsHasePErase = false;
                    }
                    control = allPageTmpData.FrontAOpter(CurrentPg.PicName);
                    if (InsertImg.delAction == DelAction.PointToWipe)
                    {
                        GetEraseLayer();
                        RenderLays();
                    }
                    else
                    {
                        Refresh();
                    }
                    break;
                // Marks all controls gone and strips editable children; Refresh then produces an
                // image with nothing drawn, since no entry has IsExist.
                case UserAction.CREATNEW:
                    ClearCtrl();
                    RemoveCtlEdites();
                    Refresh();
                    break;
                case UserAction.ClearScreen:
                    // The whole clear is recorded as one DEL entry listing every existing control,
                    // so a single back step can bring them all back.
                    UserActionCtrl aopt = new UserActionCtrl(E_UserAction.DEL, null);
                    aopt.PointToCtrlNames = new List<string>();
                    foreach (var ctrl in SubCtrlNames.Values)
                    {
                        if (ctrl.IsExist)
                        {
                            aopt.PointToCtrlNames.Add(ctrl.Name);
                            ctrl.IsExist = false;
                        }
                    }
                    allPageTmpData.AddAOpter(CurrentPg.PicName, aopt);
                    ClearCtrl();
                    RemoveCtlEdites();
                    Refresh();
                    break;
                // Both wipe modes hide each visible existing control; Fill-docked ones (text) are
                // undocked and shrunk to 1×1, so they no longer span the whole surface.
                case UserAction.ObjectToWipe:
                    foreach (var subctrl in SubCtrlNames.Values)
                    {
                        if (subctrl.Visible && subctrl.IsExist)
                        {
                            subctrl.Visible = false;
                            if (subctrl.Dock == DockStyle.Fill)
                            {
                                subctrl.Dock = DockStyle.None;
                                subctrl.Width = 1;
                                subctrl.Height = 1;
                            }
                        }
                    }
                    break;
                case UserAction.PointToWipe:
                    foreach (var subctrl in SubCtrlNames.Values)
                    {
                        if (subctrl.Visible && subctrl.IsExist)
                        {
                            subctrl.Visible = false;
                            if (subctrl.Dock == DockStyle.Fill)
                            {
                                subctrl.Dock = DockStyle.None;
                                subctrl.Width = 1;
                                subctrl.Height = 1;

                            }
                        }
                    }
                    break;
                case UserAction.VISUALDRAWPANEL:
                    Refresh();
                    break;
                case UserAction.UNVISUALDRAWPANEL:
                    foreach (Control subctrl in Ctrl.Controls)
                    {
                        subctrl.Visible = false;
                    }
                    break;

            }
            // Del_Add 0 removes the listed controls by name and marks them gone; 1 puts them back
            // and re-registers or revives their entries.
            if (control != null)
            {
                switch (control.Del_Add)
                {
                    case 0:
                        foreach (Control con in control.Controls)
                        {
                            Ctrl.Controls.RemoveByKey(con.Name);

                            if (SubCtrlNames.ContainsKey(con.Name))
                            {
                                SubCtrlNames[con.Name].IsExist = false;
                            }
                            else
                            {
                            }
                        }
                        break;
                    case 1:
                        // Re-added while the handlers are detached, so no ADD entry is recorded
                        // and nothing is flattened; each item is cast to CEditbase in the loop.
                        Ctrl.Controls.AddRange(control.Controls.ToArray());
                        foreach (CEditbase Cp in control.Controls)
                        {
                            if (Cp != null)
                            {
                                if (!SubCtrlNames.ContainsKey(Cp.Name))
                                {
                                    SubCtrlNames.Add(Cp.Name, Cp);
                                }
                                else
                                {
                                    SubCtrlNames[Cp.Name].IsExist = true;
                                }
                            }
                        }
                        break;
                }
                Ctrl.Invalidate();
            }
            Ctrl.ControlAdded += new ControlEventHandler(Ctrl_ControlAdded);
            Ctrl.ControlRemoved += new ControlEventHandler(Ctrl_ControlRemoved);
        }

        /// <summary>
        /// Collects the indices of editable children in descending order by inserting each at the
        /// front, so removing by index never shifts one still waiting: children at 1 and 3 are
        /// removed as 3, then 1. It is only called from replay, where the surface handlers are
        /// detached, so no DEL entries are recorded.
        /// </summary>
        void RemoveCtlEdites()
        {
            List<int> index = new List<int>();
            int i = 0;
            foreach (Control con in Ctrl.Controls)
            {
                if (con is CEditbase)
                {
                    index.Insert(0, i);
                }
                i++;
            }
            foreach (var ind in index)
            {
                Ctrl.Controls.RemoveAt(ind);
            }
        }

        void Resizelayers()
        {
        }
        #endregion 内部方法

        #region TextListener
        /// <summary>
        /// 监听点击位置以插入文字
        /// </summary>
        private class TextListener
        {
            /// <summary>
            /// The text data object that receives the click rectangle and is passed as sender when
            /// the listener fires.
            /// </summary>
            private DalbedexTextCtrl dalbedexCtrl;
            private Control Ctrl { get; set; }
            public event EventHandler TextInPutHandler;
            private bool iswrite = false;

            /// <summary>
            /// Setting IsWrite, whatever the value, unhooks the mouse listener and raises
            /// TextInPutHandler, so each listener fires at most once.
            /// </summary>
            public bool IsWrite
            {
                get
                {
                    return iswrite;
                }
                set
                {
                    iswrite = value;
                    UnregMouseevent();
                    TextInPutHandler?.Invoke(dalbedexCtrl, null);
                }
            }

            /// <summary>
            /// Hides every visible child of the surface, then listens for mouse-up on it.
            /// </summary>
            public TextListener(Control ctrl, DalbedexTextCtrl dalbedexCtrl)
            {
                Ctrl = ctrl;
                this.dalbedexCtrl = dalbedexCtrl;
                foreach (Control subctrl in ctrl.Controls)
                {
                    if (subctrl.Visible) subctrl.Visible = false;
                }
                ctrl.MouseUp += new MouseEventHandler(Ctrl_MouseUp);
            }

            /// <summary>
            /// Unhooks only if the listener has not fired; once IsWrite has been set, the handler
            /// is already gone.
            /// </summary>
            public void CancleCtrl()
            {
                if (!iswrite)
                {
                    UnregMouseevent();
                }
            }

            private void Ctrl_MouseUp(object sender, MouseEventArgs e)
            {
                // Only the text tool places text; a click on existing text places nothing and
                // keeps listening.
                if (InsertImg.DrawType == DrawPointerType.DrawText)
                {
                    // IsHit takes screen coordinates, so the click point is converted with
                    // PointToScreen.
                    if (!JudgeHitText(Ctrl.PointToScreen(e.Location)))
                    {
                        // A 1×1 rectangle at the click point, in surface coordinates, later
                        // becomes the new text's LocIntial.
                        dalbedexCtrl.Rect = new RECT() { Left = e.Location.X, Top = e.Location.Y, Width = 1, Height = 1 };
                        IsWrite = true;
                    }
                }
                else
                {
                    // Any other tool ends listening without raising TextInPutHandler.
                    iswrite = false;
                    CancleCtrl();
                }
            }

            private void UnregMouseevent()
            {
                // Removal with a new delegate instance works because delegates compare equal by
                // target and method.
                Ctrl.MouseUp -= new MouseEventHandler(Ctrl_MouseUp);
            }

            /// <summary>
            /// 判断点击位置是否落在已有文字上
            /// </summary>
            private bool JudgeHitText(Point point)
            {
                // The scan stops at the first text control that reports a hit.
                bool isHit = false;
                foreach (Control con in Ctrl.Controls)
                {
                    if (con is CEditText)
                    {
                        CEditText editText = con as CEditText;
                        if (editText.IsHit(point))
                        {
                            isHit = true;
                            break;
                        }
                    }
                }
                return isHit;
            }
        }
        #endregion TextListener

    }
}
