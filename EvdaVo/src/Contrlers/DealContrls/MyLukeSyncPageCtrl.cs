/*
 * Pages a list of items through a row of ten CPageNum children and asks DalbedexSyncCtrl to show
 * the chosen page's items. ModifyData builds a fresh PageSyncModalFix from the item count and page
 * size, picks the current page, redraws the row with RenderText and loads a page. Later clicks
 * reach PageChHandler, which moves the model, redraws and loads again. pageModal is the shared
 * state, so Intial or ModifyData must run before any click.
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using System;

namespace EvdaVo.Contrlers.DealContrls
{
   /// <summary>
   /// Drives a row of ten page buttons: index 0 is the back arrow, 9 the forward arrow, and 1 to 8
   /// show page numbers. The click handler is attached to every child in the constructor.
   /// </summary>
   public class MyLukeSyncPageCtrl
    {
        /// <summary>
        /// Holds the ten buttons; children are reached both by their position in Controls and by
        /// their TabIndex, so each child's TabIndex must equal its position.
        /// </summary>
        private System.Windows.Forms.Control control;
        public PageSyncModalFix pageModal = null;
        public MyLukeSyncPageCtrl(System.Windows.Forms.Control control)
        {
            this.control = control;
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                c.Click += PageChHandler;
            }
        }
        public void Intial(int AllNum,int pagesize=3,int currentPageIndex=-1)
        {
            //根据所有项目数量计算总页码 输入框及上下页按钮赋值
            ModifyData(AllNum, pagesize, currentPageIndex);
        }
        public void ModifyData(int AllNum, int pagesize=3, int currentPageIndex=-1)
        {
            //根据所有项目数量计算总页码
            pageModal = new PageSyncModalFix(AllNum,pagesize );
            // Ceiling division: 7 items at size 3 give 3 pages, and 6 items give 2; a page size of
            // 0 throws here.
            var pagecount =  AllNum % pagesize == 0 ? AllNum / pagesize :  AllNum / pagesize+1;
            // With 3 pages: -1 gives 1 (0 when there are no items), 0 gives 1, 2 stays 2, and 5 is
            // past the end so it falls back to 1.
            pageModal.CrntnPg = currentPageIndex != -1 && currentPageIndex <= pagecount ? (currentPageIndex == 0 ? 1 : currentPageIndex) : (AllNum > 0 ? 1 : 0);
            //输入框及页码重新赋值
            RenderText();
            //加载第一页内容
            if (currentPageIndex == -1)
            {
                // Loads page 1 by simulating a click on button 1, whose text RenderText has just
                // set to "1".
                if (pageModal.CrntnPg == 1)
                    PageChHandler(control.Controls[1], new EventArgs());
            }
            else
            {
                pageModal.CrntnPg = currentPageIndex == 0 ? 1:pageModal.CrntnPg;
                // Inclusive item range, clipped to the last item: page 3 at size 3 with 7 items
                // gives 6 to 8, clipped to 6 to 6. No number button is marked selected on this
                // path.
                int index_frt = (pageModal.CrntnPg - 1) * pageModal.Pagesize;
                int index_end = pageModal.CrntnPg * pageModal.Pagesize - 1;
                int outsizem = pageModal.Allnum - 1;
                index_end = Math.Min(index_end, outsizem);
                DalbedexSyncCtrl.Instance.Show(index_frt, index_end);
            }
        }
        
        /// <summary>
        /// Button 0 steps with GetPageDown, button 9 with GetPageUp, and buttons 1 to 8 jump to the
        /// page in their text. Stepping also redraws the row, and either way the current page's
        /// items load.
        /// </summary>
        private void PageChHandler(object obj, EventArgs e)
        {
            //加载当前页
            CPageNum page = obj as CPageNum;
            if (page.TabIndex > 0 && page.TabIndex <= 8)
            {
                page.IsSel = true;
                unselect(page.TabIndex);
            }
            bool success = false;
            bool handlered = false;

            switch (page.TabIndex)
            {
                case 0:
                    //下一页
                    success = pageModal.GetPageDown();
                    if (!success)
                    {
                        // Button 0 ("<") disables itself when there is no earlier block.
                        control.Controls[0].Enabled = false;
                    }
                    break;
                case 9:
                    //上一页
                    success = pageModal.GetPageUp();
                    if (!success)
                    {
                        control.Controls[0].Enabled = true;
                        control.Controls[9].Enabled = false;
                    }
                    break;
                // A blank button does nothing; otherwise its page becomes current without
                // redrawing the row.
                default:
                    //指定页
                    if (((CPageNum)page).Text != "")
                    {
                        handlered = true;
                        pageModal.CrntnPg = Int32.Parse(((CPageNum)page).Text);
               
                    
                    }
                    break;
            }

            if (success)
            {
                // After moving by next or previous the number row is redrawn and the number button
                // showing the current page is marked selected.
                RenderText();
                // With at most 8 pages, button n shows page n; with more, the row starts at the
                // current page, so button 1 holds it.
                int selIndex = pageModal.Numofpg <= 8 ? pageModal.CrntnPg : 1;
                ((CPageNum)control.Controls[selIndex]).IsSel = true;
              
                unselect(selIndex);
            }

            if ((success | handlered) && pageModal.CrntnPg > 0)
            {
            
                int index_frt = (pageModal.CrntnPg - 1) * pageModal.Pagesize;
                int index_end = pageModal.CrntnPg * pageModal.Pagesize - 1;


                int outsizem = pageModal.Allnum - 1;
                index_end = Math.Min(index_end, outsizem);
                     DalbedexSyncCtrl.Instance.Show(index_frt, index_end);
            }
        }
        /// <summary>
        /// 渲染生成页码左下角以及每个页码
        /// </summary>
        private void RenderText()
        {
            // No items: every button, arrows included, is disabled and the eight number labels are
            // blanked.
            if (pageModal.Allnum == 0)
            {
                 foreach(var c in control.Controls)
                {
                    ((System.Windows.Forms.Control)c).Enabled = false;
                }
                for (int i = 1; i <= 8; i++)
                {
                    control.Controls[i].Text ="";
                }
            }
            else if (pageModal.Numofpg <= 8 )
            {
                // Up to 8 pages fit in one row; for example, 5 pages label buttons 1 to 5 and
                // blank and disable buttons 6 to 8.
                control.Controls[0].Enabled = true;
                control.Controls[9].Enabled = false;
                for (int i = 1; i <= pageModal.Numofpg; i++)
                {
                    control.Controls[i].Text = i.ToString();

                    control.Controls[i].Enabled = true;
                }
                for(int i = pageModal.Numofpg+1; i <= 8; i++)
                {
                    control.Controls[i].Text ="";
                    control.Controls[i].Enabled = false;
                }
            }
            else
            {
                // More than 8 pages: the row starts at the current page. With 20 pages on page 9,
                // 9 + 8 = 17 is within 20, so the buttons show 9 to 16.
                int nextind = pageModal.CrntnPg + 8;
                if (nextind <= pageModal.Numofpg)
                {
                    enableCtrl(8);
                    control.Controls[9].Enabled = true ;
                }
                else
                {
                    // With 20 pages on page 14, delt is 7: the buttons show 14 to 20, button 8 is
                    // blanked and button 9 is disabled; other delt values leave button 9 as it
                    // was.
                    int delt = pageModal.Numofpg-pageModal.CrntnPg+1 ;
                    enableCtrl(delt);
                    control.Controls[0].Enabled = true;
                    for(int i=delt+1;i<=8;i++)
                    {
                        control.Controls[i].Text = "";
                        control.Controls[i].Enabled = false;
                    }
                    if (delt==7)
                    {
                        control.Controls[9].Enabled = false;
                    }
                }
            }
        }

        private void enableCtrl(int delt)
        {
            for (int i = 1; i <= delt; i++)
            {
                control.Controls[i].Text = (i + pageModal.CrntnPg-1).ToString();
                control.Controls[i].Enabled = true;
            }
        }
        private void unselect(int index)
        {
            // Arrows are included, and every child is cast to CPageNum.
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                if (c.TabIndex != index)
                {
                    ((CPageNum)c).IsSel = false;
                }
            }
        }
    }
}
