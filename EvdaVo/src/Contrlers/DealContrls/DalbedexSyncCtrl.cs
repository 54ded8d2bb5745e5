/*
 * Keeps an in-memory list of lesson records for a sync list view and hands it out one page at a
 * time. The singleton DalbedexSyncCtrl builds the list in GetData from database rows, preferring
 * models held by UploadQueue or by the previous list, and raises ChgTypeHandler with the item
 * count after a reload. SyncViewPageConctrl, backed by PageModalFix, turns a page number into an
 * inclusive index range and calls Show, which fills the UcSyncList item slots.
 * MyDalbedexSyncOptCtrl acts on one record: it deletes the record after confirmation, shows a
 * share QR code, or sends share and publish requests and then reloads the list. Initial has to run
 * first, because Render, Show and Refresh use the control and the list it sets up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using AxWMPLib;
using DalbedexCommon;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using SytaRo;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using AlteVia;
using EvdaVo.CoreHelper.UIHelper;
using System.Windows.Interop;
using EvdaVo.Core.Model.UIObject;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// Singleton that owns the record list used by the pager and the per-record actions below;
    /// reach it only through Instance.
    /// </summary>
    public class DalbedexSyncCtrl
    {
        /// <summary>
        /// Created along with the type, so the locked branch in Instance only runs if this field
        /// were null, and nothing here sets it to null.
        /// </summary>
        private static DalbedexSyncCtrl CurInstance = new DalbedexSyncCtrl();
        private static readonly object SyncObj = new object();
        public static DalbedexSyncCtrl Instance
        {
            get
            {
                if (CurInstance == null)
                {
                    lock (SyncObj)
                    {
                        if (CurInstance == null)
                            CurInstance = new DalbedexSyncCtrl();
                    }
                }
                return CurInstance;
            }
        }
       
        
        /// <summary>
        /// List control whose SyncItems slots Render fills; Initial sets it, and Render
        /// dereferences it without a check.
        /// </summary>
        internal EvdaVo.Cotrols.DealCtrls.MyLuke.UcSyncList UcSyncList { get; set; } = null;
 
        //记录当前微课类型
        private MicroCourseDisplayType dalbedexShowType = MicroCourseDisplayType.ALL;
        private EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls.UcResourcePreview mvprew;
        /// <summary>
        /// Null until the first GetData; Refresh, Show, ClearDelete and ClearDeleteById index it
        /// without a null check, so they need Initial to have run.
        /// </summary>
        private List<DalbedexModel> LstDalbedexModels = null;
        private DalbedexSyncCtrl()
        {
        }
        /// <summary>
        /// Returns -1 for a null control. Otherwise it stores the control, loads the list, passes
        /// it with page index 0 and returns the number of records.
        /// </summary>
        public int Initial(EvdaVo.Cotrols.DealCtrls.MyLuke.UcSyncList centerCtrl, string Path, int pagesize)
        {
            if (centerCtrl == null) return -1;
            UcSyncList = centerCtrl;
            GetData();
            
            centerCtrl.SetData(LstDalbedexModels, pagesize,0);
            return LstDalbedexModels.Count;
        }
        public int Refresh(EvdaVo.Cotrols.DealCtrls.MyLuke.UcSyncList centerCtrl, int currentPage, int pagesize)
        {
            if (centerCtrl == null) return -1;

            // Page count rounded up, e.g. 7 records at 3 per page gives 2 + 1 = 3; 6 records gives
            // exactly 2.
            int pcount = LstDalbedexModels.Count % pagesize == 0 ? LstDalbedexModels.Count / pagesize : LstDalbedexModels.Count / pagesize + 1;
            // Turns the 1-based page into a 0-based index and steps back one more page when that
            // page no longer exists, e.g. 6 records, 3 per page, page 3 asked: 6 % 3 == 0 and 3 >
            // 2, so index 1 (page 2).
            int curpage = (LstDalbedexModels.Count % pagesize == 0 && currentPage > pcount) ? currentPage - 2 : currentPage - 1;
            
            centerCtrl.SetData(LstDalbedexModels, pagesize, curpage);
            return LstDalbedexModels.Count;
        }

        /// <summary>
        /// Sets isSelect on every record whose SQLData id matches, not just the first one;
        /// ClearDelete later removes the flagged records.
        /// </summary>
        public void CheckedData(string id,bool ischeck)
        {
            if(LstDalbedexModels!=null && LstDalbedexModels.Count > 0)
            {
                for(int i=0;i< LstDalbedexModels.Count;i++)
                {
                    if (LstDalbedexModels[i].SQLData["id"].Equals(id))
                        LstDalbedexModels[i].isSelect = ischeck;
                }
            }
        }
        /// <summary>
        /// Rebuilds LstDalbedexModels in row order from the database, taking a model for each row
        /// from UploadQueue first, then from the previous list, and only then building a new local
        /// model.
        /// </summary>
        private void GetData()
        {
            var dt = JalraTro.UpdateDatabaseHelper.QuerySQLDataList("id", "");
            Dictionary<string, DalbedexModel> dict = new Dictionary<string, DalbedexModel>();

            //已上传的列表中的数据
            if (LstDalbedexModels == null)
            {
                LstDalbedexModels = new List<DalbedexModel>();
            }
            else
            {
                // Indexes the old models by id so a reload keeps their state, such as isSelect; if
                // two old models share an id, the later one wins.
                foreach (DalbedexModel model in LstDalbedexModels)
                {
                    dict[model.id] = model;
                }
                LstDalbedexModels.Clear();
            }
            //需要上传列表中的数据
            foreach (var dic in dt)
            {
                // A model held by the upload queue takes precedence, so a record that is being
                // uploaded shows the queue's own object.
                DalbedexModel existModel = DalbedexCommon.UploadQueue.Instance.GetModel(dic["id"]);
                if (existModel != null)
                {
                    LstDalbedexModels.Add(existModel);
                }
                else
                {
                    if (dict.ContainsKey(dic["id"]))
                    {
                        LstDalbedexModels.Add(dict[dic["id"]]);
                    }
                    else
                    {
                        // A row with sphczt equal to "1" and no model in the queue or the old list
                        // is left out of the list.
                        if ("1" != dic["sphczt"])
                        {
                            DalbedexModel dalbedexModel = new DalbedexModel()
                            {
                                SQLData = dic,
                                id = dic["id"],
                                isLocal = true
                            };
                            // IniDir is optional in the row; when it is absent
                            // MicroCourseInitialPath keeps its default.
                            if (dic.Keys.Contains("IniDir"))
                            {
                                dalbedexModel.MicroCourseInitialPath = dic["IniDir"];
                            }
                            LstDalbedexModels.Add(dalbedexModel);
                        }
                    }
                }
            }
            // Only the scratch collections are emptied; each row dictionary stays referenced by
            // its model as SQLData.
            dt.Clear();
            dict.Clear();
        }
        /// <summary>
        /// Reloads the list, then stores the display type and raises ChgTypeHandler with the new
        /// count.
        /// </summary>
        public void ChgShowType(MicroCourseFileType dalbedexType, MicroCourseDisplayType dalbedexSType)
        {
            refreshMyWkBases();
            ChgShowTypeSub(dalbedexType, dalbedexSType);
        }
        /// <summary>
        /// Raised with a MicroCourseDisplayData as sender and null event args, not the usual
        /// EventArgs.
        /// </summary>
        public event EventHandler ChgTypeHandler;
        public void ChgShowTypeSub(MicroCourseFileType dalbedexType, MicroCourseDisplayType dalbedexSType)
        {
            // Remembered so SearchMyWk can raise the event again with the same display type; the
            // file type is not stored and only travels in the event data.
            dalbedexShowType = dalbedexSType;
           
            if (null != ChgTypeHandler)
            {
                MicroCourseDisplayData microCourseSwitchData = new MicroCourseDisplayData();
                microCourseSwitchData.MicroCourseFileType = dalbedexType;
                microCourseSwitchData.MicroCourseDisplayType = dalbedexSType;
                microCourseSwitchData.Num = LstDalbedexModels.Count;
                ChgTypeHandler(microCourseSwitchData, null);
            }
        }
        /// <summary>
        /// Event-handler shaped; query and e are ignored. It reloads and reports the LOCAL file
        /// type with the last display type.
        /// </summary>
        public void SearchMyWk(object query, EventArgs e)
        {

            refreshMyWkBases();
            ChgShowTypeSub(MicroCourseFileType.LOCAL, dalbedexShowType);
        }
        /// <summary>
        /// Because the list is emptied before GetData runs, GetData finds no old models to reuse,
        /// so only UploadQueue models carry over and all other records are rebuilt from their rows.
        /// </summary>
        public void refreshMyWkBases()
        {
            if (LstDalbedexModels != null && LstDalbedexModels.Count > 0)
                LstDalbedexModels.Clear();
            GetData();
        }
        /// <summary>
        /// begin and end are inclusive list indexes, e.g. page 2 at 3 per page gives 3..5. If end
        /// &lt; begin the copy is empty and Render hides every slot; indexes outside the list throw
        /// from the List indexer.
        /// </summary>
        public void Show(int begin, int end)
        {
            List<DalbedexModel> showdata = new List<DalbedexModel>();
            for (int i = begin; i <= end; i++)
                showdata.Add(LstDalbedexModels[i]);
            Render(showdata);
            showdata.Clear();
        }
        /// <summary>
        /// Clears the preview's IsShow flag when the player form closes, if a preview is held in
        /// mvprew.
        /// </summary>
        private void FDalbedexPlay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (mvprew != null)
            {
                mvprew.IsShow = false;
            }
        }
        /// <summary>
        /// Puts one record into each visible UcSyncList slot, in order; slot i shows showdata[i].
        /// </summary>
        void Render(List<DalbedexModel> showdata)
        {
            if (showdata != null && showdata.Count > 0)
            {

                // When there are more records than slots, only the first SyncItems.Count are shown
                // and the rest are not drawn.
                if (showdata.Count > UcSyncList.SyncItems.Count)
                {
                    for (int i = 0; i < UcSyncList.SyncItems.Count; i++)
                    {
                        UcSyncList.SyncItems[i].Visible = true;
                        UcSyncList.SyncItems[i].Initial(showdata[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < showdata.Count; i++)
                    {
                        UcSyncList.SyncItems[i].Visible = true;
                        UcSyncList.SyncItems[i].Initial(showdata[i]);
                    }
                    // Hides the slots left over, e.g. 2 records and 3 slots: slots 0 and 1 are
                    // filled and slot 2 is hidden.
                    for (int i = showdata.Count; i < UcSyncList.SyncItems.Count; i++)
                    {
                        UcSyncList.SyncItems[i].Visible = false;
                    }
                }
                UcSyncList.Refresh();
                UcSyncList.BringToFront();
            }else
            {
                // With no records every slot is hidden, and the control is neither refreshed nor
                // brought to the front.
                for (int i = 0; i < UcSyncList.SyncItems.Count; i++)
                {
                    UcSyncList.SyncItems[i].Visible = false;
                }
            }


        }
        /// <summary>
        /// Walks the control tree depth-first, recursing into children that cannot take focus or
        /// that have children of their own, then calls Focus and Select on each child, so the last
        /// one that accepts focus keeps it.
        /// </summary>
        void SelectControl(Control ctrl)
        {
            foreach (Control ctr in ctrl.Controls)
            {
                if (!(ctr.CanFocus || ctr.CanSelect) || ctr.Controls.Count > 0)
                {
                    SelectControl(ctr);
                }
                ctr.Focus();
                ctr.Select();
            }
        }
     
        /// <summary>
        /// Deletes the database row and the list entry of each record flagged with isSelect, and
        /// returns whether anything was removed.
        /// </summary>
        public bool ClearDelete()
        {
            bool dodeled = false;
            // Walks backwards so RemoveAt does not shift the records that have not been visited
            // yet.
            for (int i = LstDalbedexModels.Count - 1; i >= 0; i--)
            {
                if (LstDalbedexModels[i].isSelect)
                {
                    JalraTro.UpdateDatabaseHelper.DeleteSQLData(LstDalbedexModels[i].SQLData["id"]);
                    LstDalbedexModels.RemoveAt(i);
                    dodeled = true;
                }
            }
            return dodeled;
        }
        /// <summary>
        /// Removes only the first record whose SQLData id matches, together with its database row;
        /// returns false if no record matches.
        /// </summary>
        public bool ClearDeleteById(string id)
        {
            bool dodeled = false;
            for (int i = LstDalbedexModels.Count - 1; i >= 0; i--)
            {
                if (LstDalbedexModels[i].SQLData["id"].Equals(id))
                {
                    JalraTro.UpdateDatabaseHelper.DeleteSQLData(id);
                    LstDalbedexModels.RemoveAt(i);
                    dodeled = true;
                    break;
                }
            }
            return dodeled;
        }
    }

    //重写分页控制类
    public class SyncViewPageConctrl : MicroCourseInfoCtrl
    {

        /// <summary>
        /// control is the pager panel: Controls[0] is the previous-group button, Controls[1] to
        /// Controls[8] are CPageNum page buttons, and Controls[9] is the next-group button, as the
        /// handlers below index them.
        /// </summary>
        public SyncViewPageConctrl(Control control) : base(control)
        {
        }

        //初始化数据
        public override void Intial(int AllNum, int pagesize = 3, int currentPageIndex = -1)
        {
            // Initial loading goes through ModifyData, so -1 takes the first-load path there.
            ModifyData(AllNum, pagesize, currentPageIndex);
        }

        //修改数据信息，根据传入的总数量和每页数量来处理分页器显示和当前页面中的数据。
        //allNum:数据总数量，pagesize：每页数量，currentPageIndex：需要修改的页码，-1：初始化（首次加载），>0,修改分页信息和内容
        public override void ModifyData(int AllNum, int pagesize = 3, int currentPageIndex = -1)
        {
            // A new PageModalFix is built on every call, so the page state from earlier calls is
            // discarded.
            PageModal = new PageModalFix(AllNum, pagesize);
            int pcount = AllNum % pagesize == 0 ? AllNum / pagesize : AllNum / pagesize + 1;
            // Keeps the asked page when it is not -1 and not past the last page; otherwise page 1,
            // or 0 when there is no data. A 0 asked is raised to 1 before the buttons are drawn.
            PageModal.CurPageNum = currentPageIndex != -1 && currentPageIndex <= pcount ? (currentPageIndex == 0 ? 1 : currentPageIndex) : (AllNum > 0 ? 1 : 0);
            RenderText();

            // On first load page 1 is shown by sending a click on button 1, whose handler reads
            // the page from the button text. With no data CurPageNum is 0 and nothing is shown.
            if (currentPageIndex == -1)
            {
                //手动出发点击事件
                if (PageModal.CurPageNum == 1)
                    PageChHandler(control.Controls[1], new EventArgs());
            }
            else
            {
                //select first page number
                PageModal.CurPageNum = currentPageIndex == 0 ? 1 : PageModal.CurPageNum;
                // With up to 8 pages button i shows page i; with more, RenderText labels the
                // buttons from CurPageNum up, so button 1 shows the current page.
                int selIdx = PageModal.PageCount <= 8 ? PageModal.CurPageNum : 1;
                // Exactly one of buttons 1 to 8 ends up selected: the ones before selIdx and the
                // ones after it up to 8 are cleared.
                for (int i = 1; i < selIdx; i++)
                {
                    ((CPageNum)control.Controls[i]).IsSel = false;
                }
                ((CPageNum)control.Controls[selIdx]).IsSel = true;
                for (int i = selIdx + 1; i <= 8; i++)
                {
                    ((CPageNum)control.Controls[i]).IsSel = false;
                }

                // 0-based inclusive range of the current page, clamped to the last item, e.g. page
                // 2, 3 per page, 5 items: begin 3, end min(5, 4) = 4. With no items, end becomes
                // -1, so Show gets an empty range and hides every slot.
                int begin = (PageModal.CurPageNum - 1) * PageModal.PageEachCount;
                int end = PageModal.CurPageNum * PageModal.PageEachCount - 1;
                int lastOne = PageModal.PageContentCount - 1;
                end = Math.Min(end, lastOne);
                DalbedexSyncCtrl.Instance.Show(begin, end);
            }
        }
        /// <summary>
        /// Same page and button setup as ModifyData, but Show is never called: the first-load click
        /// goes to PageChHandlerg, which only updates the buttons, and the other path stops after
        /// selecting a button.
        /// </summary>
        public void ModifyDatag(int AllNum, int pagesize = 3, int currentPageIndex = -1)
        {
            PageModal = new PageModalFix(AllNum, pagesize);
            int pcount = AllNum % pagesize == 0 ? AllNum / pagesize : AllNum / pagesize + 1;
            PageModal.CurPageNum = currentPageIndex != -1 && currentPageIndex <= pcount ? (currentPageIndex == 0 ? 1 : currentPageIndex) : (AllNum > 0 ? 1 : 0);
            RenderText();

            if (currentPageIndex == -1)
            {
                //手动出发点击事件
                if (PageModal.CurPageNum == 1)
                    PageChHandlerg(control.Controls[1], new EventArgs());
            }
            else
            {
                PageModal.CurPageNum = currentPageIndex == 0 ? 1 : PageModal.CurPageNum;
                int selIdx = PageModal.PageCount <= 8 ? PageModal.CurPageNum : 1;
                for (int i = 1; i < selIdx; i++)
                {
                    ((CPageNum)control.Controls[i]).IsSel = false;
                }
                ((CPageNum)control.Controls[selIdx]).IsSel = true;
                for (int i = selIdx + 1; i <= 8; i++)
                {
                    ((CPageNum)control.Controls[i]).IsSel = false;
                }
            }
        }

        /// <summary>
        /// Handles a click on any pager button, which is identified by its TabIndex; when the page
        /// has changed it shows that page's records through Show.
        /// </summary>
        protected override void PageChHandler(object obj, EventArgs e)
        {
            CPageNum curCtrl = obj as CPageNum;
            #region ui reflesh
            // Only number buttons 1 to 8 take the selection; unselect is passed the clicked index
            // so the other buttons are cleared.
            if (curCtrl.TabIndex > 0 && curCtrl.TabIndex <= 8)
            {
                curCtrl.IsSel = true;
                unselect(curCtrl.TabIndex);
            }
            #endregion
            #region 调整页码
            bool isValidChange = false;
            bool isCheckTextNum = false;
            switch (curCtrl.TabIndex)
            {
                case 0://向下翻
                    // Moves to the previous group of 8 pages; when there is none, the previous
                    // button is disabled.
                    isValidChange = PageModal.GetPageDown();
                    //判断是否为第一页，若是第一页，但不是最后一页，则可向后翻
                    if (!isValidChange)
                    {
                        control.Controls[0].Enabled = false;
                    }
                    break;
                case 9://向上翻
                    // Moves to the next group; when there is none, the previous button is enabled
                    // and the next button is disabled.
                    isValidChange = PageModal.GetPageUp();
                    //判断是否为最后一面，若是最后一页，但不是第一页，则可向前翻
                    if (!isValidChange)
                    {
                        control.Controls[0].Enabled = true;
                        control.Controls[9].Enabled = false;
                    }
                    break;
                default://当前页码变更

                    if (curCtrl.Text != "")
                    {
                        isCheckTextNum = true;
                        // The button text is parsed as the page number; a button with empty text
                        // changes nothing, and text that is not a number makes Int32.Parse throw
                        // FormatException.
                        PageModal.CurPageNum = Int32.Parse(curCtrl.Text);
                    }
                    break;
            }
            #endregion

            //判断调整的页码合法性，若合法则进行数据处理
            if (isValidChange)
            {
                // After a group jump the number buttons are relabelled and button 1, the first
                // page of the new group, is selected.
                RenderText();
                ((CPageNum)control.Controls[1]).IsSel = true;
                unselect(1);
            }

            //若合法可显示对应的数据
            if ((isValidChange || isCheckTextNum) && PageModal.CurPageNum > 0)
            {
                // Same inclusive range as in ModifyData, shown only when the page changed and
                // CurPageNum is at least 1.
                int begin = (PageModal.CurPageNum - 1) * PageModal.PageEachCount;
                int end = PageModal.CurPageNum * PageModal.PageEachCount - 1;
                end = Math.Min(end, PageModal.PageContentCount - 1);
                DalbedexSyncCtrl.Instance.Show(begin, end);
            }
        }


        /// <summary>
        /// Same button and page bookkeeping as PageChHandler, but it never calls Show, so the
        /// records on screen stay as they are.
        /// </summary>
        private void PageChHandlerg(object obj, EventArgs e)
        {
            CPageNum curCtrl = obj as CPageNum;
            #region ui reflesh
            if (curCtrl.TabIndex > 0 && curCtrl.TabIndex <= 8)
            {
                curCtrl.IsSel = true;
                unselect(curCtrl.TabIndex);
            }
            #endregion
            #region 调整页码
            bool isValidChange = false;
            bool isCheckTextNum = false;
            switch (curCtrl.TabIndex)
            {
                case 0://向下翻
                    isValidChange = PageModal.GetPageDown();
                    //判断是否为第一页，若是第一页，但不是最后一页，则可向后翻
                    if (!isValidChange)
                    {
                        control.Controls[0].Enabled = false;
                    }
                    break;
                case 9://向上翻
                    isValidChange = PageModal.GetPageUp();
                    //判断是否为最后一面，若是最后一页，但不是第一页，则可向前翻
                    if (!isValidChange)
                    {
                        control.Controls[0].Enabled = true;
                        control.Controls[9].Enabled = false;
                    }
                    break;
                default://当前页码变更

                    if (curCtrl.Text != "")
                    {
                        isCheckTextNum = true;
                        PageModal.CurPageNum = Int32.Parse(curCtrl.Text);
                    }
                    break;
            }
            #endregion

            //判断调整的页码合法性，若合法则进行数据处理
            if (isValidChange)
            {
                RenderText();
                ((CPageNum)control.Controls[1]).IsSel = true;
                unselect(1);
            }
        }
    }

    /// <summary>
    /// Runs the actions for one record; each action except Edit and Sync returns after its dialog
    /// closes.
    /// </summary>
    public class MyDalbedexSyncOptCtrl
    {
        /// <summary>
        /// The record acted on; DeleteByLkID reads SQLData["id"], Share reads Data.id, and
        /// ShareSchool and Publish read id and isLocal.
        /// </summary>
        DalbedexModel lkID;

        public MyDalbedexSyncOptCtrl(DalbedexModel lkID)
        {
            this.lkID = lkID;
        }


        /// <summary>
        /// Returns true when the user confirms, whether or not ClearDeleteById finds the record,
        /// and false when the dialog is cancelled; the using block disposes the dialog on both
        /// paths.
        /// </summary>
        public bool DeleteByLkID()
        {
            using (MsgBox dlg = new MsgBox("MicroCourse_Delete_Content", "MicroCourse_Delete"))
            {
                dlg.Owner = CenterCtrl.Instance.FrmMain;
                // The dialog is owned by the main form so it stays above it while it is modal.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DalbedexSyncCtrl.Instance.ClearDeleteById(lkID.SQLData["id"]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false without doing anything.
        /// </summary>
        public bool Edit()
        {
            bool done = false;


            return done;
        }

        public bool Share()
        {
            // The lesson id (Data.id, as the course cards' models carry it) is put into the query
            // string as it stands, without URL encoding.
            string share_url = "https://share.example/shareMiniprogram/?from=share&wkid=" + lkID.Data.id + "&spgkly=01";
            // The QR image path from CreateQrcode is passed straight to the share dialog.
            string imgPath = MibeRa.CoreHelper.UIHelper.QrcodeHelper.Instance.CreateQrcode(share_url);
            UcShareQrCode fshare = new UcShareQrCode(imgPath);
            fshare.TopMost = true;
            if (fshare.ShowDialog() == DialogResult.OK)
            {

            }
            // Returns true whatever the dialog result is.
            return true;
        }


        /// <summary>
        /// Asks for confirmation; a server record gets an asynchronous share request with gkfw
        /// "02", a local one gets only a reload. Returns true in every case.
        /// </summary>
        public bool ShareSchool()
        {
            using (MsgBox dlg = new MsgBox("MicroCourse_Share_Content", "MicroCourse_Share"))
            {
                dlg.TopMost = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (lkID.isLocal == false)
                    {
                        // 该微课为服务器数据
                        VIShareWkxxById_InParam VIShareWkxxById_InParam = new VIShareWkxxById_InParam();
                        VIShareWkxxById_InParam.loginid = ProjectConfig.Instance.LoginID;
                        VIShareWkxxById_InParam.wkid = lkID.id;
                        VIShareWkxxById_InParam.gkfw = "02";
                        Foundation.handler<VIShareWkxxById_OutParam> handler = new Foundation.handler<VIShareWkxxById_OutParam>(this.HandlerResultShareSchool<VIShareWkxxById_OutParam>);
                        DalbedexVideoEditingAPI.shareWkxxById(VIShareWkxxById_InParam, handler);
                        // The list reloads right after the request is sent, without waiting for
                        // HandlerResultShareSchool, so the reload can run before the server has
                        // answered.
                        DalbedexSyncCtrl.Instance.ChgShowType(MicroCourseFileType.SEVER, MicroCourseDisplayType.ALL);
                    }
                    else
                    {
                        DalbedexSyncCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.ALL);
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Returns false without doing anything.
        /// </summary>
        public bool Sync()
        {
            bool done = false;
            return done;
        }

       
        /// <summary>
        /// Works like ShareSchool, but sends saveWkFbztById with zt "02"; returns true whether or
        /// not the user confirms.
        /// </summary>
        public bool Publish()
        {
            using (MsgBox dlg = new MsgBox("MicroCourse_Publicsh_Content_School", "MicroCourse_Publicsh"))
            {
                dlg.TopMost = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (lkID.isLocal == false)
                    {
                        // 该微课为服务器数据
                        VISaveWkFbztById_InParam wkInfo = new VISaveWkFbztById_InParam();
                        wkInfo.loginid = ProjectConfig.Instance.LoginID;
                        wkInfo.wkid = lkID.id;
                        wkInfo.zt = "02";
                        Foundation.handler<VISaveWkFbztById_OutParam> handler = new Foundation.handler<VISaveWkFbztById_OutParam>(this.HandlerResultPublish<VISaveWkFbztById_OutParam>);
                        DalbedexVideoEditingAPI.saveWkFbztById(wkInfo, handler);
                       
                        // As in ShareSchool, the reload does not wait for HandlerResultPublish.
                        DalbedexSyncCtrl.Instance.ChgShowType(MicroCourseFileType.SEVER, MicroCourseDisplayType.ALL);
                    }
                    else
                    {
                        DalbedexSyncCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.ALL);
                    }



                }

            }
                return true;
        }


        /// <summary>
        /// Callback for the share request: a null result writes a message to the console; otherwise
        /// isSuccess is compared to "true" ignoring case, and neither outcome changes any state.
        /// </summary>
        void HandlerResultShareSchool<T>(T result, Foundation.Error error) where T : VIShareWkxxById_OutParam
        {
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                if (result != null && result.isSuccess.ToLower() == "true")
                {

                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Callback for the publish request, built the same way as HandlerResultShareSchool.
        /// </summary>
        void HandlerResultPublish<T>(T result, Foundation.Error error) where T : VISaveWkFbztById_OutParam
        {
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                if (result != null && result.isSuccess.ToLower() == "true")
                {

                }
                else
                {
                }
            }
        }
    }

    /// <summary>
    /// Shared event payload; its defaults are LOCAL, NONE, no query and an empty query string.
    /// </summary>
    public class MicroCourseData
    {
        public MicroCourseFileType MicroCourseFileType { get; set; } = MicroCourseFileType.LOCAL;
        public MicroCourseDisplayType MicroCourseDisplayType { get; set; } = MicroCourseDisplayType.NONE;
        public bool IsQuery { get; set; } = false;
        public string QueryStr { get; set; } = string.Empty;

    }
    public class MicroCourseDisplayData : MicroCourseData
    {
        /// <summary>
        /// ChgShowTypeSub sets this to the number of records in the list at the moment the event is
        /// raised.
        /// </summary>
        public int Num { get; set; }
        public int QurySubPage { get; set; }
        public int LocUnSyncNum { get; set; }
    }
    /// <summary>
    /// Payload for an action on one record, carrying its id and the page it is on.
    /// </summary>
    public class MicroCourseOperationData : MicroCourseData//对微课数据操作的数据
    {
        public MicroCourseOperationType MicroCourseOperation { get; set; }
        public string MicroCourseID { get; set; }
        public int CurPage { get; set; }
    }
    //重写Pagemodal
    public class PageModalFix : EvdaVo.Core.Model.UIObject.PageModal
    {
        public PageModalFix(int allnum, int pagesize = 3)
            : base(allnum, pagesize)
        { }

        /// <summary>
        /// Number of page buttons in one group; it matches buttons 1 to 8 of the pager.
        /// </summary>
        public const int SubRegion = 8;
        /// <summary>
        /// 向下翻页
        /// </summary>
        /// <returns>能否实现翻页，true：能，false：不能</returns>
        public bool GetPageDown()
        {
            bool pageChange = false;
            //计算跳转到的页数
            int div = CurPageNum / SubRegion;
            // div counts how many whole groups of 8 lie below CurPageNum. Pages 1 to 7 give 0, so
            // no move is made; page 10 goes to 1, page 17 to 9, and page 16 to 9.
            if (div > 0)
            {
                CurPageNum = (div - 1) * SubRegion + 1;
                pageChange = true;
            }
            return pageChange;
        }

        /// <summary>
        /// 向上翻页
        /// </summary>
        public bool GetPageUp()
        {
            // Moves to the first page of the next group of 8 if that page exists, e.g. page 3 of
            // 20 goes to 9, page 9 to 17, and page 17 stays since 24 is not below 20.
            bool pageChange = false;
            int div = CurPageNum / SubRegion;
            int mod = div * SubRegion;
            // A page that is a multiple of 8 is the last page of its own group, so div is lowered
            // by one: page 8 gives div 0 and moves to 9, not to 17.
            if (CurPageNum % SubRegion == 0)
            {
                mod = div + 1;
                div--;


            }
            mod = (div + 1) * SubRegion;//跳转到下一个分页的页码为mod+1
            if (mod < PageCount)
            {
                CurPageNum = mod + 1;
                pageChange = true;
            }
            return pageChange;
        }

        /// <summary>
        /// Derives PageCount from PageContentCount and PageEachCount; with no content both
        /// PageCount and CurPageNum are set to 0.
        /// </summary>
        protected override void GetData()
        {
            if (PageContentCount == 0)
            {
                PageCount = 0;
                CurPageNum = 0;
            }
            else
            {
                // Rounds up, e.g. 7 items at 3 per page gives 2 + 1 = 3 pages.
                PageCount = PageContentCount / PageEachCount;
                if (PageContentCount % PageEachCount != 0)
                    PageCount++;
            }
        }

    }
}
