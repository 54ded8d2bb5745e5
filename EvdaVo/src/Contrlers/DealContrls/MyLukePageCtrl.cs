/*
 * Drives a row of ten pager buttons inside one container. Child 0 and child 9 move the group of
 * numbers through GetPageDown and GetPageUp, and children 1 to 8 show page numbers. Counts and the
 * current page come from the PageSyncModalFix built in ModifyData. A click is delayed through
 * FormTimerHander and then handled by PageChHandler. PageChHandler updates the selection, relabels
 * the buttons through RenderText when the group changes, and passes the chosen page's item range
 * to MicroCourseCtrl.Instance.ShowNew.
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using EvdaVo.UItool;

using System;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Contrlers.DealContrls
{
    public class MyLukePageCtrl
    {
        /// <summary>
        /// This container must hold ten CPageNum children, since indexes 0 to 9 are used and
        /// unselect casts every child.
        /// </summary>
        Control control;

        PageSyncModalFix pageModal = null;
       
        public MyLukePageCtrl(Control control)
        {
          
         this.control = control;
         // CheckForIllegalCrossThreadCalls is static, so this turns off the cross-thread check for
         // every control in the process, not just this pager.
         Control.CheckForIllegalCrossThreadCalls = false;
            foreach(Control ct in control.Controls)
          {
              // User clicks go through the delayed handler, while ModifyData calls PageChHandler
              // directly without the delay.
              ct.Click += PageChHandler2;
          }
            
        }
        public void Intial(int AllNum, int pagesize = 3)
        {
            ModifyData(AllNum, pagesize);
        }
        public void ModifyData(int AllNum,int pagesize=3)
        {
            pageModal = new PageSyncModalFix(AllNum, pagesize);
            // An empty list starts on page 0, which leaves every number button deselected and
            // skips loading any page.
            pageModal.CrntnPg =AllNum>0 ? 1 : 0;
            RenderText();
            if (pageModal.CrntnPg == 1)
            {

                // Acts as a click on button 1, so the first page's items are requested at once.
                PageChHandler(control.Controls[1], new EventArgs());
            }
            else
            {
                for (int i = 1; i <= 8; i++)
                {

                    ((CPageNum)control.Controls[i]).IsSel = false;
                }
            }
               
        }
        void PageChHandler2(object obj, EventArgs e)
        {
            //防止跳得太快页面卡顿 有延时

           
            FormTimerHander fth = new FormTimerHander();
            fth.StartHandlerT(PageChHandler, obj, 150, 2);

           
}
       



        void PageChHandler(object obj, EventArgs e)
        {
            // The sender must be a CPageNum. Its TabIndex, not its label, decides the action.
            CPageNum cp = (obj as CPageNum);
            if(cp.TabIndex>0&&cp.TabIndex<=8)
            {
                cp.IsSel = true;
                unselect(cp.TabIndex);
            }
            bool isFlush = false;
            bool isPagenum = false;
            switch(cp.TabIndex)
            {
                // When GetPageDown returns false, button 0 is disabled and nothing is reloaded.
                case 0: isFlush = pageModal.GetPageDown() ;
                  if(!isFlush)
                    {
                        control.Controls[0].Enabled = false;

                    }
              
                    break;
                // When GetPageUp returns false, button 0 is re-enabled and button 9 is disabled.
                case 9:  isFlush = pageModal.GetPageUp();
                    if(!isFlush)
                    {
                        control.Controls[0].Enabled = true ;
                        control.Controls[9].Enabled = false;

                    }
                    break;
                // Parked buttons have blank labels, so clicking one changes nothing. Otherwise the
                // label is parsed as the new page.
                default: if(cp.Text!="")
                    {
                        isPagenum = true;
                        //当前页面
                        pageModal.CrntnPg = int.Parse(cp.Text);

                    }
                    break;
            }
            if (isFlush)
            {
                // After a group change the buttons are relabelled from the new CrntnPg, and button
                // 1 is selected.
                RenderText();
                ((CPageNum)control.Controls[1]).IsSel = true;
                unselect(1);
            }
            if (isFlush|| isPagenum)
            {
                if (pageModal.CrntnPg > 0)
                {
                    // Inclusive item range of the page, clamped to the last item. Example:
                    // Pagesize 3, Allnum 7, page 3 gives begin 6 and max min(8, 6) = 6.
                    int begin = (pageModal.CrntnPg - 1) * pageModal.Pagesize;
                    //不能得出最大值大于max
                    int max =pageModal.CrntnPg * pageModal.Pagesize-1;
                    int limit = pageModal.Allnum - 1;
                    max = Math.Min(max, limit);
                    MicroCourseCtrl.Instance.ShowNew(begin, max, pageModal.CrntnPg);
                }
            }
           
        }
        void RenderText()
        {
            //初始化属性
            int  x = 33;
            // Resets all eight number buttons to labels 1 to 8, disabled and 37 pixels apart from
            // x = 33, before one of the layouts below adjusts them.
            for (int i = 1; i <= 8; i++)
            {
                control.Controls[i].Text = i.ToString();
                control.Controls[i].Enabled = false;
                control.Controls[i].Location = new System.Drawing.Point(x, 4);
                x = x + 37;
            }
            // With no items, every child including 0 and 9 is disabled and the number labels are
            // cleared.
            if (pageModal.Allnum == 0)
            {
                foreach(Control ctr in control.Controls)
                {
                    ctr.Enabled = false;
                }
                for (int i = 1; i <= 8; i++)
                {
                    control.Controls[i].Text = "";
                    
                }
            }
            else if(pageModal.Numofpg<=8)
            {
                control.Controls[0].Enabled = false;
                control.Controls[9].Enabled = false;
                // Each button fewer than eight moves the start about half a 37-pixel step to the
                // right, which keeps the row centred. For example, 3 pages start at 125, giving
                // 125, 162 and 199.
                int begin = 33;
                //设置框的起始位置
                if (pageModal.Numofpg == 1) begin = 162;
                else if (pageModal.Numofpg == 2) begin = 144;
                else if (pageModal.Numofpg == 3) begin = 125;
                else if (pageModal.Numofpg == 4) begin = 107;
                else if (pageModal.Numofpg == 5) begin = 88;
                else if (pageModal.Numofpg == 6) begin = 70;
                else if (pageModal.Numofpg == 7) begin = 51;
                else if (pageModal.Numofpg == 8) begin = 33;

                for (int i = 1; i <= pageModal.Numofpg; i++)
                {
                    control.Controls[i].Text = i.ToString();
                    //得到真实显示的地址 使能也需要相应的改变否则找不到
                    control.Controls[i].Enabled = true;
                    control.Controls[i].Location = new System.Drawing.Point(begin, 4);

                    begin = begin + 37;
                }
                for (int i = pageModal.Numofpg + 1; i <=8; i++)
                {
                    control.Controls[i].Text = "";
                    control.Controls[i].Enabled = false;
                    // Unused buttons are blanked, disabled and stacked at x = 34.
                    control.Controls[i].Location = new System.Drawing.Point(34, 4);
                }

            }
            else
            {

                // With more than eight pages, CrntnPg is the first label of the visible group. A
                // full group needs CrntnPg + 8 <= Numofpg, which leaves at least one page after
                // it, so button 9 is enabled.
                int range = pageModal.CrntnPg + 8;
                if (range <= pageModal.Numofpg)
                {

                    enableCtrl(8);
                    control.Controls[9].Enabled = true;
                    if (pageModal.CrntnPg > 8)
                        control.Controls[0].Enabled = true;


                }
                else
                {
                    // Last, partial group. For example, Numofpg 12 and CrntnPg 9 give delt 4,
                    // labels 9 to 12 and a start at x = 107.
                    int delt = pageModal.Numofpg - pageModal.CrntnPg+1;
                    //设置有效的
                    enableCtrl(delt);
                    control.Controls[0].Enabled = true;

                    //执行位置的偏移
                    int begin = 33;



                    if (delt == 1) begin = 162;
                    else if (delt == 2) begin = 144;
                    else if (delt == 3) begin = 125;
                    else if (delt == 4) begin = 107;
                    else if (delt == 5) begin = 88;
                    else if (delt == 6) begin = 70;
                    else if (delt == 7) begin = 51;
                    else if (delt == 8) begin = 33;
                    //改变位置
                    for (int i = 1; i <= delt; i++)
                    {
                        control.Controls[i].Location = new System.Drawing.Point(begin, 4);

                        begin = begin + 37;
                    }
                    //把剩下的全部关闭
                    for (int i = delt+1; i <= 8; i++)
                    {
                        control.Controls[i].Text = "";
                        control.Controls[i].Enabled = false;
                        control.Controls[i].Location = new System.Drawing.Point(34, 4);
                    }
                    if (delt == 7)
                    {
                        control.Controls[9].Enabled = false;
                    }


                }


            }

        }
        void enableCtrl(int delt)
        {
           for(int i=1;i<=delt;i++)
            {
                // Labels count up from CrntnPg, so button i shows page CrntnPg + i - 1.
                control.Controls[i].Text = (i+pageModal.CrntnPg-1).ToString();
                control.Controls[i].Enabled = true;
            }
        }

        void unselect(int index)
        {
           // Visits every child including 0 and 9, so all of them must be CPageNum.
           foreach(Control ctr in control.Controls)
            {
                if(ctr.TabIndex!=index)
                {
                    ((CPageNum)ctr).IsSel = false;
                }
            }
        }
    }
}
