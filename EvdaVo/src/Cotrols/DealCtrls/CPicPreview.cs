/*
 * Shows a paged, vertical list of picture thumbnails for the pictures held in a SourceModal. The
 * page bar cpicChPg1 sits at the top and pCenter below it, holding CPicShow rows and, when the
 * page has room, the shared add tile cpAdd1. SelectCtrl and its pageModal keep the page numbers
 * and counts, and its RefreshPreImgHandler code rebuilds pCenter. ModifyData, add and delete
 * clicks change the SourceModal, pageModal and thumbnails together, and must keep them in step.
 * The code treats PageContentCount as the picture count plus one, so PageContentCount - 2 is the
 * last picture index. Clicking a thumbnail saves the open picture and opens the clicked one
 * through ShowSelPg.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaVo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;
using EvdaVo.Protocol;
using EvdaVo.UItool;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;

namespace EvdaVo.Cotrols.DealCtrls
{
    public partial class CPicPreview : ContrlFreshBase, ILKRecorderCtrl
    {
        /// <summary>
        /// Paging and selection helper; initial replaces it with a new instance that has the
        /// refresh handler attached.
        /// </summary>
        private SelectCtrl selectctrl;
        SourceModal sourceModal;
        /// <summary>
        /// Highlighted thumbnail; its Tag is used as a picture index everywhere below.
        /// </summary>
        CPicShow Curshow = null;
        /// <summary>
        /// Image captured from RecordCtrl.Current.GetImgCtrl; ModifyData disposes it and sets it to
        /// null once used.
        /// </summary>
        System.Drawing.Bitmap bit;
        /// <summary>
        /// Single add tile, moved between positions as pages are rebuilt; its height matches the
        /// 60-pixel thumbnail rows.
        /// </summary>
        CPAdd cpAdd1 = new CPAdd();
        /// <summary>
        /// -1 means no picture selected; CPicPreview_SizeChanged then skips restoring the
        /// highlight.
        /// </summary>
        int curSelectIndex = -1;
        public CPicPreview()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SizeChanged += new EventHandler(CPicPreview_SizeChanged);

            cpAdd1.Width = this.Width;
            cpAdd1.Height = 60;
            cpAdd1.pAdd.Click += new EventHandler(PAdd_Click);
            selectctrl = new SelectCtrl();
            // The image is captured into bit before the page bar saves, so the later ModifyData
            // call can store it.
            cpicChPg1.E_SaveEventBeforHandler += new EventHandler(CpicChPg1_E_SaveEventBeforHandler);
        }
        public void initial(ref SourceModal sourceModal)
        {
            selectctrl = new SelectCtrl();
            selectctrl.RefreshPreImgHandler += new EventHandler(Selectctrl_refreshPreImgHandler);
            // The caller's modal is cleared and then reloaded from its own directory; assigning
            // through the ref parameter hands the loaded instance back to the caller.
            sourceModal.ClearAll();
            sourceModal = selectctrl.LoadSourceModal(sourceModal.directory);
            this.sourceModal = sourceModal;
            // Only 215f is divided by scaleX before the subtraction; for a 1080-pixel screen and
            // scaleX 1.25 this gives 1080 - 172 = 908.
            int height = (int)(Global.Global.CurrentScreen.Bounds.Height - 215f / Global.Global.scaleX);
            ctrlshow(height);
        }
        public void ModifyData<T>(T package)
        {
            // Runs on the UI thread; any exception in the body, including a package that is not an
            // EditPage, is caught and ignored.
            this.Invoke(new Action(() =>
                {
                    EditPage ipakage = package as EditPage;
                    try
                    {
                        switch (ipakage.lkrecord)
                        {
                            // With no pictures yet the current image is captured. With a selected
                            // thumbnail, its slot is overwritten and the thumbnail is redrawn only
                            // if it is on the current page. With nothing selected, the image is
                            // appended as a new picture.
                            case LKRECORD.SAVEPAGE:
                                int count = sourceModal.sourcePaths.Count;
                                if (count == 0)
                                    bit = RecordCtrl.Current.GetImgCtrl;
                                if (Curshow != null)
                                {
                                    curSelectIndex = (int)Curshow.Tag;
                                    if (bit == null)
                                        bit = RecordCtrl.Current.GetImgCtrl;
                                    if (bit != null)
                                    {

                                        sourceModal.ModifyData(bit, ipakage.pathname);
                                        if (selectctrl.IsInThisPage(curSelectIndex)) Curshow.modifyImg(bit);
                                    }
                                    selectctrl.pageModal.SelectIndex = curSelectIndex;
                                    cpicChPg1.showPage();
                                }
                                else
                                {
                                    sourceModal.AddAfile(bit, ipakage.pathname);
                                    // The code is already on the UI thread here, so this Invoke
                                    // runs AddOneCtrl at once, before the break.
                                    this.Invoke(new Action(() =>
                                    {
                                        AddOneCtrl(bit);
                                    }));
                                }
                                break;
                            // Appends the current image, then re-highlights the previously
                            // selected thumbnail, because AddOneCtrl has replaced Curshow with the
                            // new one.
                            case LKRECORD.NEWPAGE:
                                bit = RecordCtrl.Current.GetImgCtrl;
                                sourceModal.AddAfile(bit, ipakage.pathname);
                                this.Invoke(new Action(() =>
                                {
                                    AddOneCtrl(bit);
                                }));
                                if (Curshow != null)
                                {
                                    curSelectIndex = (int)Curshow.Tag;
                                    SelectStyle(curSelectIndex);
                                }
                                selectctrl.pageModal.SelectIndex = curSelectIndex;
                                cpicChPg1.showPage();
                                break;
                        }
                        // Cleared so that the next save captures a fresh image rather than reusing
                        // this bitmap.
                        if (bit != null)
                        {
                            bit.Dispose();
                            bit = null;
                        }
                    }
                    catch
                    {

                    }
                }));
        }
        public void StartDalbedexHandler(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A new delegate for the same method removes the subscription made in OnLoad, because
        /// delegates compare equal by target and method.
        /// </summary>
        public void EndSfDalbedexHandler(object sender, EventArgs e)
        {
            Contrlers.CenterCtrl.Current[E_MCHTYPE.MCH_MIC].RecieveHandler -= new Del_Recive(CPicEdite_RecieveHandler);
        }
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                this.SizeChanged += new EventHandler(CPicPreview_SizeChanged);
                Contrlers.CenterCtrl.Current[E_MCHTYPE.MCH_MIC].RecieveHandler += new Del_Recive(CPicEdite_RecieveHandler);
            }
            catch
            {

            }
        }
        /// <summary>
        /// WS_EX_COMPOSITED, the same as UcBaseView.
        /// </summary>
        protected override CreateParams CreateParams { get { CreateParams baseparams = base.CreateParams; baseparams.ExStyle |= 0x02000000; return baseparams; } }
        /// <summary>
        /// If base handling throws, the control is redrawn instead of letting the exception escape.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // WM_ERASEBKGND (0x0014) is dropped; WM_PAINT goes on to base.WndProc, which
                // validates the region.
                if (m.Msg == 0x0014) // 禁掉清除背景消息 
                {
                    return;
                }
                base.WndProc(ref m);
            }
            catch
            {
                this.Refresh();
            }
        }
        private void CPicEdite_RecieveHandler(MchAction action)
        {
            // Only pen and mic actions are routed on; any other type is ignored.
            switch (action.type)
            {
                case E_MCHTYPE.MCH_PEN:
                    mchActionPen(action.action);
                    break;
                case E_MCHTYPE.MCH_MIC:
                    mchActionMic(action.action);
                    break;
            }
        }
        private void mchActionMic(E_ACTION action)
        {

        }
        private void mchActionPen(E_ACTION action)
        {
            E_ACTION actionl = action;
        }
        private void CpicChPg1_E_SaveEventBeforHandler(object sender, EventArgs e)
        {
            // The image is captured and SaveCurPic is called before BackEraseImg.
            bit = RecordCtrl.Current.GetImgCtrl;
            selectctrl.SaveCurPic();
            RecordCtrl.Current.BackEraseImg();
        }
        private void Selectctrl_refreshPreImgHandler(object sender, EventArgs e)
        {

            // The sender is an int code. 0 changes nothing, 3 moves to the next page and shows
            // only the add tile at its top, and any other value rebuilds the current page. The
            // code then finds the thumbnail whose Tag equals SelectIndex and opens it.
            this.BeginInvoke(new Action(() =>
            {
                switch ((int)sender)
                {
                    case 0://刷新当前页  

                        break;
                    case 3://跳转到下一页面
                        pCenter.SuspendLayout();
                        pCenter.Controls.Clear();
                        pCenter.Controls.Add(cpAdd1);
                        cpAdd1.Location = new Point(0, 0);
                        pCenter.ResumeLayout(true);
                        selectctrl.pageModal.CurPageNum++;
                        this.Refresh();
                        break;
                    default://改变数量
                        pCenter.SuspendLayout();
                        pCenter.Controls.Clear();
                        int st = selectctrl.pageModal.PageEachCount;
                        int cou = 0;
                        int height = 0;
                        int sum = sourceModal.sourcePaths.Count;
                        // Page number 0 is treated as page 1.
                        if (selectctrl.pageModal.CurPageNum == 0) selectctrl.pageModal.CurPageNum = 1;
                        // Starts at the first index of the current page: with PageEachCount 5 and
                        // CurPageNum 2, j runs from 5 and stops after 5 rows or at the last
                        // picture.
                        for (int j = (selectctrl.pageModal.CurPageNum - 1) * st; j < sum; j++)
                        {
                            CPicShow cpshow = new CPicShow();
                            cpshow.Name = cou.ToString();
                            cpshow.inital(j, sourceModal.sourcePaths[j]);
                            cpshow.Location = new System.Drawing.Point(0, height);
                            cpshow.DelEventHandler += new EventHandler(PDel_Click);
                            cpshow.EditEventHandler += new EventHandler(CPicShow_Click);
                            cpshow.Height = 60;
                            height += 60;
                            // Row pitch is 60 plus the spacing that InitialData stored in
                            // sourceModal.Space.
                            height += sourceModal.Space;
                            pCenter.Controls.Add(cpshow);
                            cou++;
                            if (cou == st)
                            {
                                break;
                            }
                        }
                        // The add tile is shown only when the page is not full of thumbnails.
                        if (cou < st)
                        {
                            pCenter.Controls.Add(cpAdd1);
                            cpAdd1.Location = new Point(0, height);
                        }
                        pCenter.ResumeLayout(true);
                        break;
                }
                foreach (Control cl in pCenter.Controls)
                {
                    if (cl is CPicShow)
                    {
                        if ((int)cl.Tag == selectctrl.pageModal.SelectIndex)
                        {
                            Curshow = cl as CPicShow;
                        }
                    }
                }
                // With no thumbnail selected yet there is no page to open.
                if (Curshow == null) return;
                FormTimerHander fh = new FormTimerHander();
                // Opening is handed to FormTimerHander with Curshow as the sender instead of
                // calling DoFreshWorkCl directly.
                fh.StartHandler(new EventHandler(DoFreshWorkCl), Curshow, 1);
            }));
        }
        private void CPicPreview_SizeChanged(object sender, EventArgs e)
        {
            // Skipped until initial has built the pager and pCenter has a real height; BeginInvoke
            // runs the resize after the current layout pass.
            if (selectctrl != null && selectctrl.pageModal != null && pCenter.Height > 1) this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        int wid = cpicChPg1.Width;
                        cpicChPg1.Refresh();
                        int width = this.Width;
                        ChgSize(pCenter.Height);
                        if (curSelectIndex != -1) SelectStyle(curSelectIndex);
                        this.Refresh();                        
                    }
                    catch
                    {
                    }
                }));
        }
        private void PAdd_Click(object sender, EventArgs e)
        {

            this.Invoke(new Action(() =>
           {
               // Captures and erases the current image, then asks SelectCtrl to add a picture with
               // an empty path.
               bit = RecordCtrl.Current.GetImgCtrl;
               RecordCtrl.Current.BackEraseImg();
               selectctrl.AddPic(string.Empty, false);
           }));
        }
        private void PDel_Click(object sender, EventArgs e)
        {
            // Sender is the deleted thumbnail. The code removes it from the counts, the
            // SourceModal and SelectCtrl, and from pCenter. It then moves later rows up one pitch,
            // renumbers them, and fills the vacated last row.
            this.Invoke(new Action(() =>
            {
                selectctrl.pageModal.PageContentCount--;
                selectctrl.pageModal.Refresh(selectctrl.pageModal.PageEachCount);
                if (selectctrl.pageModal.PageContentCount == 1) Curshow = null;
                int ckIndex = (int)(sender as Control).Tag;
                string ckpath = sourceModal[ckIndex];
                sourceModal.DelAfile(ckIndex);
                selectctrl.DelePic(ckpath, sourceModal);
                pCenter.SuspendLayout();
                pCenter.Controls.Remove(sender as Control);
                int div = 60 + sourceModal.Space;
                foreach (var item in pCenter.Controls)
                {
                    if (item is CPicShow)
                    {
                        CPicShow cs = item as CPicShow;
                        int i = (int)cs.Tag;
                        if (i > ckIndex)
                        {
                            // Each later row moves up one pitch and is renumbered relative to the
                            // deleted index.
                            cs.NumDelfresh(ckIndex);
                            cs.Location = new Point(0, cs.Location.Y - div);
                        }
                    }
                }
                int st = (selectctrl.pageModal.CurPageNum - 1) * selectctrl.pageModal.PageEachCount;
                // After the removal, pCenter holds exactly the remaining rows, so the filler row
                // goes directly below them.
                int height = pCenter.Controls.Count * div;
                // If a later page exists, its first picture, now shifted to the last slot of this
                // page, is pulled in. Example: PageEachCount 5, page 1, deleting index 2 of 8
                // pictures gives k = 4, the former index 5. On the last page, the add tile is
                // appended or moved up instead.
                if (selectctrl.pageModal.PageContentCount % selectctrl.pageModal.PageEachCount == 0)
                {
                    if (selectctrl.pageModal.CurPageNum < selectctrl.pageModal.PageCount)
                    {
                        int k = selectctrl.pageModal.CurPageNum * selectctrl.pageModal.PageEachCount - 1;
                        CPicShow cpshow = new CPicShow();
                        cpshow.Name = (selectctrl.pageModal.PageEachCount - 1).ToString();
                        cpshow.inital(k, sourceModal.sourcePaths[k]);
                        cpshow.Location = new System.Drawing.Point(0, height);
                        cpshow.DelEventHandler += new EventHandler(PDel_Click);
                        cpshow.EditEventHandler += new EventHandler(CPicShow_Click);
                        cpshow.Height = 60;
                        pCenter.Controls.Add(cpshow);
                    }
                    else
                    {
                        pCenter.Controls.Add(cpAdd1);
                        cpAdd1.Location = new Point(0, height);
                    }
                }
                else
                {
                    if (selectctrl.pageModal.CurPageNum != selectctrl.pageModal.PageCount)
                    {
                        int k = selectctrl.pageModal.CurPageNum * selectctrl.pageModal.PageEachCount - 1;
                        CPicShow cpshow = new CPicShow();
                        cpshow.Name = (selectctrl.pageModal.PageEachCount - 1).ToString();
                        cpshow.inital(k, sourceModal.sourcePaths[k]);
                        cpshow.Location = new System.Drawing.Point(0, height);
                        cpshow.DelEventHandler += new EventHandler(PDel_Click);
                        cpshow.EditEventHandler += new EventHandler(CPicShow_Click);
                        cpshow.Height = 60;
                        pCenter.Controls.Add(cpshow);
                    }
                    else
                    {
                        // On the last page the add tile is still among the controls, so its new
                        // slot is Count - 1.
                        height = (pCenter.Controls.Count - 1) * div;
                        cpAdd1.Location = new Point(0, height);
                    }
                }
                cpicChPg1.AddNewPg(selectctrl);
                pCenter.ResumeLayout(true);

                // A page deleted before the selection moves the selected page down one index.
                if (ckIndex < curSelectIndex) curSelectIndex--;
                // A selection at or past the last picture moves to the last picture. If that lands
                // just before this page's first index, the page bar's lSt_Click is called, because
                // the selection now lies on the preceding page.
                if (curSelectIndex >= selectctrl.pageModal.PageContentCount - 1)
                {
                    curSelectIndex = selectctrl.pageModal.PageContentCount - 2;
                    if (curSelectIndex == st - 1)
                    {
                        cpicChPg1.lSt_Click(null, null);
                    }
                }
                else
                {
                    // A selection that falls before this page's first index jumps to the last
                    // picture.
                    if (curSelectIndex < st)
                    {
                        curSelectIndex = selectctrl.pageModal.PageContentCount - 2;
                    }
                }
                // A negative index means no picture is left to open.
                if (curSelectIndex >= 0)
                    ShowSelPg();
            }));
            // Runs after the deletion, because the Invoke above completes synchronously.
            InsertImg.DrawTypes(InsertImg.drawType, InsertImg.drawisBg, false);
        }
        private void CPicShow_Click(object sender, EventArgs e)
        {
            // Erases before the deferred DoFreshWork captures and saves the open picture and opens
            // the clicked thumbnail.
            RecordCtrl.Current.BackEraseImg();
            FormTimerHander fh = new FormTimerHander();
            fh.StartHandler(new EventHandler(DoFreshWork), sender, 1);
        }
        /// <summary>
        /// Opens the thumbnail without saving the current picture first, unlike DoFreshWork; the
        /// draw mode is reapplied unless it is InsertPic.
        /// </summary>
        private void DoFreshWorkCl(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                Curshow = sender as CPicShow;
                curSelectIndex = (int)Curshow.Tag;
                ShowSelPg();
                if ((InsertImg.drawType != DrawType.InsertPic))
                {
                    InsertImg.DrawTypes(InsertImg.drawType, InsertImg.drawisBg, true);
                }
            }));
        }
        private void DoFreshWork(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    // Captures and saves the open picture before switching, so edits are stored
                    // under the old selection.
                    bit = RecordCtrl.Current.GetImgCtrl;
                    selectctrl.SaveCurPic();
                    Curshow = sender as CPicShow;
                    curSelectIndex = (int)Curshow.Tag;
                    ShowSelPg();
                    if ((InsertImg.drawType != DrawType.InsertPic))
                    {
                        InsertImg.DrawTypes(InsertImg.drawType, InsertImg.drawisBg, true);
                    }
                }));
            }
            catch
            {
            }
        }
        private void ShowSelPg()
        {
            // Clamps to the last picture index: with PageContentCount 4, the highest index opened
            // is 2. Negative indices are not clamped here.
            curSelectIndex = Math.Min(selectctrl.pageModal.PageContentCount - 2, curSelectIndex);
            string path = sourceModal[curSelectIndex];
            selectctrl.EditePic(path);
            SelectStyle(curSelectIndex);
            selectctrl.pageModal.SelectIndex = curSelectIndex;
            this.cpicChPg1.showPage();
        }
        private void AddOneCtrl(Bitmap bit)
        {

            pCenter.SuspendLayout();
            // Number of slots through the current page. If this equals PageContentCount, the add
            // tile fills the page's last slot and the new picture pushes it onto a new page.
            // Example: 5 per page, 4 pictures plus the tile.
            int lastPgnum = selectctrl.pageModal.CurPageNum * selectctrl.pageModal.PageEachCount;
            if (lastPgnum == selectctrl.pageModal.PageContentCount)
            {
                // The panel is cleared and only cpAdd1 is placed, at the top of the new page.
                pCenter.Controls.Clear();
                selectctrl.pageModal.PageContentCount++;
                selectctrl.pageModal.PageCount++;
                selectctrl.pageModal.Refresh(selectctrl.pageModal.PageEachCount);
                selectctrl.pageModal.CurPageNum++;
                Curshow = new CPicShow();
                Curshow.Name = (pCenter.Controls.Count - 2).ToString();
                Curshow.inital(selectctrl.pageModal.PageContentCount - 2, bit);
                Curshow.DelEventHandler += new EventHandler(PDel_Click);
                Curshow.EditEventHandler += new EventHandler(CPicShow_Click);
                Curshow.Height = 60;
                pCenter.Controls.Add(cpAdd1);
                cpAdd1.Location = new Point(0, 0);
            }
            else
            {
                selectctrl.pageModal.PageContentCount++;
                selectctrl.pageModal.Refresh(selectctrl.pageModal.PageEachCount);
                Curshow = new CPicShow();
                // Counts are taken before Curshow is added. Once it is added, the tile takes slot
                // Count - 1 and the new thumbnail slot Count - 2: for 2 rows plus the tile, the
                // tile moves to 3 pitches and the new row to 2.
                Curshow.Name = (pCenter.Controls.Count - 2).ToString();
                Curshow.inital(selectctrl.pageModal.PageContentCount - 2, bit);
                Curshow.DelEventHandler += new EventHandler(PDel_Click);
                Curshow.EditEventHandler += new EventHandler(CPicShow_Click);
                Curshow.Height = 60;
                pCenter.Controls.Add(Curshow);
                int div = 60 + sourceModal.Space;
                int height = (pCenter.Controls.Count - 1) * div;
                cpAdd1.Location = new Point(0, height);
                height = (pCenter.Controls.Count - 2) * div;
                Curshow.Location = new System.Drawing.Point(0, height);
            }
            cpicChPg1.AddNewPg(selectctrl);
            pCenter.ResumeLayout(true);
        }
        /// <summary>
        /// Full rebuild: recomputes the page size for the height, then draws page stpg, which
        /// defaults to the first page.
        /// </summary>
        private void ctrlshow(int height, int stpg = 1)
        {
            pCenter.SuspendLayout();
            pCenter.Controls.Clear();
            Point pt; int pagesize;
            InitialData(height, out pt, out pagesize);
            cpicChPg1.intial(selectctrl);
            drawOnePage(stpg,pt, pagesize);
            pCenter.ResumeLayout(true);
        }
        private void ChgSize(int height)
        {

            pCenter.SuspendLayout();
            // The control count is read before InitialData changes PageEachCount, so it reflects
            // the old layout.
            int cot = pCenter.Controls.Count;
            Point pt; int pagesize;
            InitialData(height, out pt, out pagesize);
            // Rebuilt when the panel holds more or fewer controls than the new Pagesize; otherwise
            // the existing thumbnails are kept.
            if (cot != selectctrl.pageModal.PageEachCount)
            {
                pCenter.Controls.Clear();
                drawOnePage(selectctrl.pageModal.CurPageNum, pt, pagesize);
            }
            pCenter.ResumeLayout(true);
        }
        private void InitialData(int height, out Point pt, out int pagesize)
        {
            // X of the returned point is used as thumbnails per page and Y as the spacing between
            // 60-pixel rows.
            pt = selectctrl.GetPageNum(height, 60);
            int singleHeight = pt.Y + 60;
            int sub = height - cpicChPg1.Height - splie.Height;
            pagesize = pt.X;

            // Stored so that later row placement uses the same spacing as the layout.
            sourceModal.Space = pt.Y;
            if (selectctrl.pageModal != null)
            {
                // Re-initialising the pager with the new page size would otherwise lose the page
                // being viewed, so it is restored afterwards.
                int crtn = selectctrl.pageModal.CurPageNum;
                selectctrl.Intial(sourceModal.sourcePaths.Count + 1, pagesize);
                selectctrl.SetCurPage(crtn);
            }
            else
            {
                selectctrl.Intial(sourceModal.sourcePaths.Count + 1, pagesize);
            }
            cpicChPg1.intial(selectctrl);

        }
        /// <summary>
        /// Lays out the rows of page stpg at a pitch of 60 + pt.Y, and adds the add tile when fewer
        /// than pagesize rows fit.
        /// </summary>
        private void drawOnePage(int stpg, Point pt,int pagesize)
        {
            int cou = 0;
            int height = 0;
            int sum = sourceModal.sourcePaths.Count;
            for (int i = sum, j = (stpg - 1) * pagesize; j < i; j++)
            {
                CPicShow cpshow = new CPicShow();
                cpshow.Name = cou.ToString();
                cpshow.inital(j, sourceModal.sourcePaths[j]);
                cpshow.Location = new System.Drawing.Point(0, height);
                cpshow.DelEventHandler += new EventHandler(PDel_Click);
                cpshow.EditEventHandler += new EventHandler(CPicShow_Click);
                cpshow.Height = 60;
                height += 60;
                height += pt.Y;
                pCenter.Controls.Add(cpshow);
                cou++;
                if (cou == pagesize)
                {
                    break;
                }
            }
            if (cou < pagesize)
            {
                cpAdd1.Location = new Point(0, height);
                pCenter.Controls.Add(cpAdd1);
            }
        }
        /// <summary>
        /// Every thumbnail receives the index and sets its own highlight; the add tile is skipped.
        /// </summary>
        private void SelectStyle(int indexi)
        {
            foreach (Control cl in pCenter.Controls)
            {
                if (cl is CPicShow)
                {
                    (cl as CPicShow).IsSelect(indexi);
                }
            }
        }
        private void DelShowWholeData()
        {

        }
        private void SelShowWhole()
        {

        }
    }
}
