/*
 * Drives a pager built from one container's child controls: positions 1 to 8 are page-number
 * buttons, and positions 0 and 9 step the page window. All of them route their clicks to
 * PageChHandler. ModifyData or SeverQuryChg builds a fresh PageModalFix from the item count, and
 * RenderText labels, enables and places the buttons from it. PageChHandler updates the current
 * page and passes the matching item range to MicroCourseCtrl.Instance.ShowNew. PageModal is the
 * shared state, so one of Intial, ModifyData or SeverQuryChg must run before any click is handled.
 */
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using System;
using System.Linq;
using System.Windows.Forms;


namespace EvdaVo.Contrlers.DealContrls
{
    public class MicroCourseInfoCtrl
    {
        #region Attr
        /// <summary>
        /// Container whose Controls collection is addressed by position, so it must hold at least
        /// ten children; the casts in ModifyData and unselect expect them to be CPageNum.
        /// </summary>
        protected Control control;
        /// <summary>
        /// Replaced wholesale on every reload, so the previous current page is not carried over.
        /// </summary>
        public PageModalFix PageModal { get; set; } = null;
        #endregion
        #region Fun
        /// <summary>
        /// Hooks only the children present at construction to PageChHandler. The cross-thread check
        /// switch below is static and applies to every control in the process.
        /// </summary>
        public MicroCourseInfoCtrl(Control control)
        {
            this.control = control;
            //禁用跨线程访问检查
            Control.CheckForIllegalCrossThreadCalls = false;
            foreach (Control ctrl in control.Controls)
            {
                ctrl.Click += new EventHandler(PageChHandler);
            }
        }
        /// <param name="AllNum">旗下所有的学习资源数</param>
        public virtual void Intial(int AllNum, int pagesize = 3, int currentPageIndex = -1)
        {
            // Forwards to ModifyData, which starts on page 1 when there are items and on page 0
            // when there are none.
            ModifyData(AllNum, pagesize, -1);
        }
        /// <param name="AllNum">旗下所有的学习资源数</param>
        public virtual void ModifyData(int AllNum, int pagesize = 3, int currentPageIndex = -1)
        {
            //隐藏按钮代价确定数量之后
            for (int i = 1; i <= 8; i++)
            {
                (control.Controls[i] as CPageNum).Visible = false;
            }
            PageModal = new PageModalFix(AllNum, pagesize);
            // With zero items the page is 0, and RenderText then disables every button.
            if (AllNum > 0)
                PageModal.CurPageNum = 1;
            else PageModal.CurPageNum = 0;
            RenderText();
            // On page 1 the handler runs as if button 1 had been clicked, which selects it and
            // loads the first page through ShowNew; for example, 7 items with pagesize 3 shows
            // items 0 to 2.
            if (PageModal.CurPageNum == 1)
            {
                PageChHandler(control.Controls[1], new EventArgs());
            }
            else
            {
                (control.Controls[1] as CPageNum).IsSel = true;
                // With no items, button 1 keeps the highlight, the rest are cleared, and ShowNew
                // is not called.
                for (int i = 2; i <= 8; i++) { (control.Controls[i] as CPageNum).IsSel = false; }
            }
        }
        /// <summary>
        /// Rebuilds paging only when the item count differs from the current model; it then jumps
        /// to QueryNum and relabels the buttons but, unlike ModifyData, neither calls ShowNew nor
        /// changes the highlight.
        /// </summary>
        public void SeverQuryChg(int AllNum, int QueryNum = 0, int pagesize = 3)
        {
            if (this.PageModal != null && PageModal.PageContentCount == AllNum)
            {

            }
            else
            {
                PageModal = new PageModalFix(AllNum, pagesize);
                PageModal.CurPageNum = QueryNum;
                RenderText();
            }
        }
        /// <summary>
        /// 翻页处理主活动
        /// </summary>
        protected virtual void PageChHandler(object obj, EventArgs e)
        {
            // Buttons are identified by TabIndex here, while other methods address them by
            // position in Controls, so each child's TabIndex must equal its position.
            CPageNum sender = obj as CPageNum;
            if (sender.TabIndex >= 1 && sender.TabIndex < 9)
            {
                sender.IsSel = true;
                unselect(sender.TabIndex);
            }
            // hasChange marks a window step and IsNumChange a direct page choice; either one
            // triggers the ShowNew call below.
            bool hasChange = false;
            bool IsNumChange = false;
            switch (sender.TabIndex)
            {
                // Asks the model to step via GetPageDown; when it reports no change, the button at
                // position 0 is disabled.
                case 0:
                    hasChange = PageModal.GetPageDown();
                    if (!hasChange) { control.Controls[0].Enabled = false; }
                    break;
                // Same for GetPageUp; on no change, the position 0 button is re-enabled and this
                // one is disabled.
                case 9:
                    hasChange = PageModal.GetPageUp();
                    if (!hasChange)
                    {
                        control.Controls[0].Enabled = true;
                        control.Controls[9].Enabled = false;
                    }
                    break;
                default:
                    // Blank buttons, which RenderText leaves for nonexistent pages, do nothing;
                    // the others carry the page number they display.
                    if (sender.Text != "")
                    {
                        IsNumChange = true;
                        PageModal.CurPageNum = int.Parse(sender.Text);
                    }
                    break;
            }
            // After a window step the labels are rebuilt from the new current page, and button 1
            // takes the highlight; in the over-8 layout it shows the current page.
            if (hasChange)
            {
                RenderText();
                (control.Controls[1] as CPageNum).IsSel = true;
                unselect(1);
            }
            if (hasChange || IsNumChange)
            {
                // Page 0 means there are no items, so nothing is loaded.
                if (this.PageModal.CurPageNum > 0)
                {
                    // Zero-based inclusive item range of the current page, clamped to the last
                    // item: 7 items at 3 per page on page 3 gives from 6 and ToInclude min(8, 6) =
                    // 6.
                    int from = (PageModal.CurPageNum - 1) * PageModal.PageEachCount;
                    int ToInclude = PageModal.CurPageNum * PageModal.PageEachCount - 1;
                    int Countindex = PageModal.PageContentCount - 1;
                    ToInclude = Math.Min(ToInclude, Countindex);
                    MicroCourseCtrl.Instance.ShowNew(from, ToInclude, PageModal.CurPageNum);
                }
            }
        }
        /// <summary>
        /// 渲染刷新
        /// </summary>
        protected virtual void RenderText()
        {
            //先隐藏
            int w = 33, t = 4;
            // First pass resets buttons 1 to 8 to labels 1 to 8, disabled and hidden, at x = 33,
            // 70, 107 up to 292 on row y = 4, 37 px apart.
            for (int i = 1; i <= 8; i++)
            {
                control.Controls[i].Text = i.ToString();
                control.Controls[i].Enabled = false;
                control.Controls[i].Visible = false;
                control.Controls[i].Location = new System.Drawing.Point(w, t);
                w += 37;
            }
            if (PageModal.PageContentCount == 0)//一个资源都没有表示现在资源不可用
            {
                // Every child, the step buttons included, is disabled, and the number buttons are
                // blanked; they stay hidden from the first pass.
                foreach (var ctrl in control.Controls)
                {
                    (ctrl as Control).Enabled = false;
                }
                for (int i = 1; i <= 8; i++)
                {
                    control.Controls[i].Text = "";
                }
            }
            else if (PageModal.PageCount <= 8)//总数量足够
            {
                // All pages fit in the strip, so both step buttons are disabled.
                control.Controls[0].Enabled = false;
                control.Controls[9].Enabled = false;
                int tleft = 33;//初始的从左到有
                // Left edge that centers PageCount buttons in the 8-slot strip, equal to 33 + 37 *
                // (8 - PageCount) / 2 with integer division; 3 pages give 33 + 185 / 2 = 33 + 92 =
                // 125.
                if (PageModal.PageCount == 1)
                {
                    tleft = 33 + 37 * 7 / 2;
                }
                else if (PageModal.PageCount == 2)
                {
                    tleft = 33 + 37 * 3;
                }
                else if (PageModal.PageCount == 3)
                {
                    tleft = 33 + 37 * 5 / 2;
                }
                else if (PageModal.PageCount == 4)
                {
                    tleft = 33 + 37 * 2;
                }
                else if (PageModal.PageCount == 5)
                {
                    tleft = 33 + 37 * 3 / 2;
                }
                else if (PageModal.PageCount == 6)
                {
                    tleft = 33 + 37 * 1;
                }
                else if (PageModal.PageCount == 7)
                {
                    tleft = 33 + 37 / 2;
                }
                else if (PageModal.PageCount == 8)
                {
                    tleft = 33 + 37 * 0;
                }
                // Real pages get labels 1 to PageCount at consecutive positions from the centered
                // edge; the remaining slots are blanked, disabled and parked at x = 34, and only
                // the real ones are made visible.
                for (int i = 1; i <= PageModal.PageCount; i++)
                {
                    control.Controls[i].Text = i.ToString();
                    control.Controls[i].Enabled = true;
                    control.Controls[i].Location = new System.Drawing.Point(tleft, 4);
                    tleft += 37;
                }
                for (int i = PageModal.PageCount + 1; i <= 8; i++)
                {
                    control.Controls[i].Text = "";
                    control.Controls[i].Enabled = false;
                    control.Controls[i].Location = new System.Drawing.Point(34, 4);
                }
                for (int i = 1; i <= PageModal.PageCount; i++)
                {
                    control.Controls[i].Visible = true;
                }
            }
            else//总数量大于8，需要特别处理加减
            {
                // Over 8 pages, the strip is a window starting at the current page; if 8 more
                // pages follow it, all 8 buttons show Cur to Cur + 7. For example, 20 pages on
                // page 1 shows 1 to 8 with the forward step enabled.
                int delt = PageModal.CurPageNum + 8;
                if (delt <= PageModal.PageCount)//表示起始点还ok
                {
                    enableCtrl(8);//启用8个控件
                    control.Controls[9].Enabled = true;
                    // The position 0 step is enabled only once the window has moved past page 8.
                    if (PageModal.CurPageNum > 8)
                    {
                        control.Controls[0].Enabled = true;
                    }
                }
                else
                {
                    // Near the end only num = PageCount - CurPageNum + 1 buttons remain; 12 pages
                    // from page 9 gives 4 buttons labelled 9 to 12, centered with the same offsets
                    // (33 + 37 * 2 = 107).
                    int num = PageModal.PageCount - PageModal.CurPageNum + 1;
                    enableCtrl(num);
                    control.Controls[0].Enabled = true;
                    int tleft = 33;
                    if (num == 1)
                    {
                        tleft = 33 + 37 * 7 / 2;
                    }
                    else if (num == 2)
                    {
                        tleft = 33 + 37 * 3;
                    }
                    else if (num == 3)
                    {
                        tleft = 33 + 37 * 5 / 2;
                    }
                    else if (num == 4)
                    {
                        tleft = 33 + 37 * 2;
                    }
                    else if (num == 5)
                    {
                        tleft = 33 + 37 * 3 / 2;
                    }
                    else if (num == 6)
                    {
                        tleft = 33 + 37 * 1;
                    }
                    else if (num == 7)
                    {
                        tleft = 33 + 37 / 2;
                    }
                    else if (num == 8)
                    {
                        tleft = 33 + 37 * 0;
                    }
                    for (int i = 1; i <= num; i++)
                    {
                        control.Controls[i].Location = new System.Drawing.Point(tleft, 4);
                        tleft += 37;
                    }
                    // Unused slots are blanked and parked as in the case where all pages fit.
                    for (int i = num + 1; i <= 8; i++)
                    {
                        control.Controls[i].Text = "";
                        control.Controls[i].Enabled = false;
                        control.Controls[i].Location = new System.Drawing.Point(34, 4);
                    }
                    if (num == 7)
                        control.Controls[9].Enabled = false;
                }
            }

        }
        /// <summary>
        /// Labels the first delt buttons with consecutive pages starting at CurPageNum, then
        /// enables and shows them; with CurPageNum 9 and delt 4 the labels are 9, 10, 11 and 12.
        /// </summary>
        protected virtual void enableCtrl(int delt)
        {
            for (int i = 1; i <= delt; i++)
            {
                control.Controls[i].Text = (i + PageModal.CurPageNum - 1).ToString();
                control.Controls[i].Enabled = true;
                control.Controls[i].Visible = true;
            }
        }
        /// <summary>
        /// Clears IsSel on every child whose TabIndex differs from index but does not set it on the
        /// matching one, so callers set the highlight themselves.
        /// </summary>
        protected virtual void unselect(int index)
        {
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl.TabIndex != index)
                {
                    (ctrl as CPageNum).IsSel = false;
                }
            }
        }
        #endregion
    }
}
