/*
 * Shows one page of up to ten comments for the item passed to Initial, under a pager made of "<",
 * eight number buttons and ">". Initial puts the ten comment controls and the eight number buttons
 * into lists and requests page 1. Every click ends in changePage, which highlights a button and
 * requests that page. HandlerResult receives each reply, fills and sizes the comment rows, then
 * relabels, hides, enables and centers the pager buttons. selectPage is the shared state: clicks
 * set it before the request, and HandlerResult reads it to work out which group of eight page
 * numbers to show.
 */
using DalbedexCommon;
using RalviRex;
using DalbedexUtility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    ///  1282 及以后详情右侧列表评论及分数样式
    /// </summary>
    public class CDalbedexCommentView1 : CDalbedexPalyItemBaseView
    {
        /// <summary>
        /// List index i receives row i of each reply and is sized by row style i of
        /// tableLayoutPanel1, so the order set in Initial must match the rows in that table.
        /// </summary>
        private List<UcCommentItem> CDalbedexCommentList = new List<UcCommentItem>();
        //右侧分页的按钮
        private List<Button> pagebuttonList = new List<Button>();

        /// <summary>
        /// Its Data.id is sent as wkid in every request, from Initial and from changePage.
        /// </summary>
        private DalbedexCommon.DalbedexModel data = new DalbedexCommon.DalbedexModel();
        /// <summary>
        /// 当前选中的页数
        /// </summary>
        private int selectPage = 1;

        private System.ComponentModel.IContainer components = null;
        

        /// <summary>
        /// Only builds the controls; both lists stay empty until Initial runs, so Initial must come
        /// before any pager click.
        /// </summary>
        public CDalbedexCommentView1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="data"></param>
        public override void Initial(DalbedexModel data)
        {
            // Kept so that changePage can reuse Data.id for later pages.
            this.data = data;


            //将10个评论控件放进list对象中
            CDalbedexCommentList.Add(this.cDalbedexCommentItem1);
            // Added in display order, so item N sits at index N-1, matching its row in
            // tableLayoutPanel1.
            CDalbedexCommentList.Add(this.cDalbedexCommentItem2);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem3);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem4);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem5);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem6);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem7);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem8);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem9);
            CDalbedexCommentList.Add(this.cDalbedexCommentItem10);

            //将分页button添加到list中
            pagebuttonList.Add(this.page1);
            // The index in this list is the button's position inside a group of eight, which
            // changePage uses to pick the button to highlight.
            pagebuttonList.Add(this.page2);
            pagebuttonList.Add(this.page3);
            pagebuttonList.Add(this.page4);
            pagebuttonList.Add(this.page5);
            pagebuttonList.Add(this.page6);
            pagebuttonList.Add(this.page7);
            pagebuttonList.Add(this.page8);


            // Asks for ten rows per page; HandlerResult has only ten comment controls, so a larger
            // rows value would overrun CDalbedexCommentList.
            HOGetPlxxList_InParam model = new HOGetPlxxList_InParam();
            model.page = "1";
            model.rows = "10";
            model.wkid = this.data.Data.id;

            //初始化，此时为第一页，第一页的按钮处于被选中的状态
            selectPage = 1;
            // Light background with dark text marks the selected button; changePage uses the same
            // three colors.
            this.pagebuttonList[0].BackColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.pagebuttonList[0].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.pagebuttonList[0].ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);

            // HandlerResult gets the reply; changePage builds the same delegate for later pages.
            Foundation.handler<HOGetPlxxList_OutParam> del = new Foundation.handler<HOGetPlxxList_OutParam>(this.HandlerResult<HOGetPlxxList_OutParam>);
            RalviRex.DalbedexHomeAPI.getPlxxList(model, del);
        }
        /// <summary>
        /// 处理HTTP返回结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void HandlerResult<T>(T result, Foundation.Error error) where T : HOGetPlxxList_OutParam
        {
            // A null reply only logs a line, so the page already on screen stays as it was.
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
                return;
            }

            if (result != null)
            {
                // The success flag is a string compared without regard to case; any value other
                // than "true" leaves the display unchanged.
                if (result.isSuccess.ToLower() == "true")
                {
                    //评论版块中的具体数据
                    int[] tempUCHeight = new int[10];
                    //高度总和
                    int allheight = 0;

                    //当前页共有几个评论
                    List<HOGetPlxxList_Rows_sub> rowsRow = result.rows;
                    // k1 ends equal to the number of rows returned, and the fill loop indexes the
                    // ten controls directly, so a reply must hold at most ten rows.
                    int k1 = 0;
                    for (int i = 0; i < rowsRow.Count; i++)
                    {
                        //把数据填到评论区里，顺便获取高度加入tablelayoutpanel1中
                        this.CDalbedexCommentList[i].Visible = true;
                        // The int returned by the item's Initial is used as that slot's row height
                        // and is added to the total height.
                        tempUCHeight[i] =this.CDalbedexCommentList[i].Initial(rowsRow[i]);
                        k1++;
                        allheight += tempUCHeight[i];
                    }
                    // Unused slots are hidden and given zero height, so their rows take no space.
                    for (int tempi = k1; tempi < 10; tempi++)
                    {
                        //当前评论控件不足10个，把高度变为0
                        this.CDalbedexCommentList[tempi].Visible = false;
                        tempUCHeight[tempi] = 0;
                    }

                    //清除tablelayoutpanel1中的所有行
                    for (int i = 0; i < 11; i++)
                    {
                        // Removes exactly eleven row styles: ten comment rows and the pager row.
                        // The designer creates eleven, and the steps below add eleven back, so the
                        // count holds on every reply.
                        this.tableLayoutPanel1.RowStyles.RemoveAt(0);
                    }
                    //设置行高
                    for (int m = 0; m < 10; m++)
                    {
                        // Each row gets the height its comment reported, and the control is
                        // resized to match.
                        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, Convert.ToSingle(tempUCHeight[m])));
                        this.CDalbedexCommentList[m].Size = new System.Drawing.Size(349, tempUCHeight[m]);
                    }
                    //将分页行加上
                    this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));

                    //重设tablelayoutpanel1的大小
                    this.tableLayoutPanel1.Size = new System.Drawing.Size(335, allheight + 39);
                    // Both panels take the summed row heights plus 39, that is the 35-pixel pager
                    // row plus 4. For example, heights 100, 120 and 80 give 339.
                    this.PanelShow.Size = new System.Drawing.Size(341, allheight + 39);

                    //评论总数
                    int pageCount = int.Parse(result.total);
                    // This value is the total number of comments, not the number of pages.
                    // int.Parse throws if total is not a number.
                    if (pageCount == 0)
                    {
                        //0页，所有分页按钮都不显示
                        this.page1.Visible = false;
                        // With no comments, both arrows and every number button are hidden; only a
                        // later reply with a nonzero total shows them again.
                        this.page2.Visible = false;
                        this.page3.Visible = false;
                        this.page4.Visible = false;
                        this.page5.Visible = false;
                        this.page6.Visible = false;
                        this.page7.Visible = false;
                        this.page8.Visible = false;
                        this.pageup.Visible = false;
                        this.pagedown.Visible = false;

                    }
                    else
                    {
                        //将tableLayoutPanel2里的全部按钮都移除，再重新排序添加进去
                        for (int i = 0; i < 10; i++)
                        {
                            // The pager table holds exactly these ten buttons. Removing and
                            // re-adding them restores the default columns 0 to 9, undoing any
                            // centering from an earlier reply.
                            this.tableLayoutPanel2.Controls.RemoveAt(0);
                        }

                        //按钮显示“<<1234567>>”
                        this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page1, 1, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page2, 2, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page4, 4, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page3, 3, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page5, 5, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                        this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                        this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);

                        // Both arrows are turned back on here, and the branches below turn them
                        // off again where they don't apply.
                        this.pageup.Enabled = true;
                        this.pagedown.Enabled = true;

                        //显示全部页码按钮
                        for (int i = 0; i < 8; i++)
                            this.pagebuttonList[i].Visible = true;

                        //共有几个页码
                        int pagenum = (pageCount + 9) / 10;

                        // pagenum is the total rounded up to whole pages of ten; for example, a
                        // total of 23 gives (23 + 9) / 10 = 3. Eight pages or fewer fit in one
                        // group, so the arrows are disabled and the unused buttons hidden.
                        if (pagenum <= 8)
                        {
                            for (int i = pagenum; i < 8; i++)
                            {
                                this.pagebuttonList[i].Visible = false;
                            }
                            this.pageup.Enabled = false;
                            this.pagedown.Enabled = false;
                            // Runs after the default re-add above, so the visible buttons end up
                            // in the middle columns.
                            changePageButton(pagenum);
                        }
                        //显示的页码数大于8
                        else
                        {
                            //计算属于第几组按钮
                            int j = (this.selectPage - 1) / 8;

                            // j is the zero-based group of eight that holds selectPage; for
                            // example, selectPage 11 gives j = 1, which is pages 9 to 16. In the
                            // first group "<" is disabled, which keeps pageup_Click from setting
                            // selectPage to 0.
                            if (j == 0)
                                this.pageup.Enabled = false;

                            //属于最后一组按钮
                            if ((selectPage - 1) / 8 == (pagenum - 1) / 8)
                            {
                                // The selected page is in the last group. For example, with
                                // pagenum 11 and selectPage 9, both sides give 1, so only three
                                // buttons are shown, labelled 9, 10 and 11.
                                this.pagedown.Enabled = false;

                                for (int i = 0; i < (pagenum - j * 8); i++)
                                {
                                    // Button i shows page j*8+i+1, which is the number page1_Click
                                    // parses back when the button is clicked.
                                    this.pagebuttonList[i].Text = Convert.ToString(j * 8 + i + 1);
                                }
                                //将后面几个button控件隐藏起来
                                for (int i = (pagenum - j * 8); i < 8; i++)
                                {
                                    this.pagebuttonList[i].Visible = false;
                                }
                                // The partial last group is centered the same way as a short
                                // single group.
                                changePageButton(pagenum - j * 8);
                            }
                            //不是按钮组的最后一组的时候
                            else
                            {
                                // A full middle group; for example, j = 1 labels the buttons 9 to
                                // 16.
                                for (int i = 0; i < 8; i++)
                                {
                                    int tipi = j * 8 + i + 1;
                                    this.pagebuttonList[i].Text = Convert.ToString(tipi);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 当每组的button数量小于8个时，显示在中间。
        /// </summary>
        /// <param name="pageCount"></param>
        private void changePageButton(int pageCount)
        {
            // Each Add call places a button at the given column of the pager table, so the first
            // pageCount number buttons land in the middle columns, and the hidden ones fill the
            // other cells. For values 7 and 8 the default order is kept, and values outside 1 to 8
            // move nothing.
            if (pageCount == 1)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // One page: page1 sits in column 4.
                this.tableLayoutPanel2.Controls.Add(this.page2, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page1, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 2)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Two pages: page1 and page2 sit in columns 4 and 5.
                this.tableLayoutPanel2.Controls.Add(this.page3, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page1, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 3)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Three pages: page1 to page3 sit in columns 3 to 5.
                this.tableLayoutPanel2.Controls.Add(this.page4, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page1, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 4)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Four pages: page1 to page4 sit in columns 3 to 6.
                this.tableLayoutPanel2.Controls.Add(this.page5, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page1, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 5)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Five pages: page1 to page5 sit in columns 2 to 6.
                this.tableLayoutPanel2.Controls.Add(this.page6, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page1, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 6)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Six pages: page1 to page6 sit in columns 2 to 7.
                this.tableLayoutPanel2.Controls.Add(this.page7, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page1, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 7)
            {
                //按钮显示“<<<1234567>>>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Seven pages: the default order, with page8 hidden in column 8.
                this.tableLayoutPanel2.Controls.Add(this.page1, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }
            else if (pageCount == 8)
            {
                //按钮显示“<1234567>”
                this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
                // Eight pages: all eight buttons sit in columns 1 to 8.
                this.tableLayoutPanel2.Controls.Add(this.page1, 1, 0);
                this.tableLayoutPanel2.Controls.Add(this.page2, 2, 0);
                this.tableLayoutPanel2.Controls.Add(this.page3, 3, 0);
                this.tableLayoutPanel2.Controls.Add(this.page4, 4, 0);
                this.tableLayoutPanel2.Controls.Add(this.page5, 5, 0);
                this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
                this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
                this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
                this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            }

        }

        #region 分页按钮使用事件
        /// <summary>
        /// 点击1234567中按钮跳转页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void page1_Click(object sender, EventArgs e)
        {
            // sender is the clicked number button. Its text may have been relabelled by
            // HandlerResult, for example to "12", so the page comes from the text, not from which
            // button it is.
            Button btn = (Button)sender;
            int pageNum = int.Parse(btn.Text);
            // Set before the request so that HandlerResult can work out the group of the page that
            // was asked for.
            selectPage = pageNum;

            //进行跳转
            changePage(pageNum);
        }
        /// <summary>
        /// 改变按钮选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void page2_Click(object sender, EventArgs e)
        {
            // Buttons page2 to page8 pass their own sender on, so each one requests the page shown
            // in its own text.
            this.page1_Click(sender, e);
        }
        private void page3_Click(object sender, EventArgs e)
        {
            this.page1_Click(sender, e);
        }

        private void page4_Click(object sender, EventArgs e)
        {
            this.page1_Click(sender, e);
        }

        private void page5_Click(object sender, EventArgs e)
        {
            this.page1_Click(sender, e);
        }

        private void page6_Click(object sender, EventArgs e)
        {
            this.page1_Click(sender, e);
        }

        private void page7_Click(object sender, EventArgs e)
        {
            this.page1_Click(sender, e);
        }

        private void page8_Click(object sender, EventArgs e)
        {
            this.page1_Click(sender, e);
        }
        /// <summary>
        /// 点击往前按钮，“<”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageup_Click(object sender, EventArgs e)
        {
            // Arrows and all number buttons are restored at once; HandlerResult then disables and
            // hides them again according to the reply.
            this.pageup.Enabled = true;
            this.pagedown.Enabled = true;
            for (int i = 0; i < 8; i++)
            {
                this.pagebuttonList[i].Visible = true;
            }
            int j = (this.selectPage - 1) / 8;
            // Jumps to the last page of the previous group; for example, selectPage 11 gives j = 1
            // and then page 8. This relies on "<" being disabled in group 0, where the result
            // would be 0.
            this.selectPage = (j) * 8;

            int pagenum = this.selectPage;

            changePage(pagenum);
        }
        /// <summary>
        /// 点击往后按钮“>”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagedown_Click(object sender, EventArgs e)
        {
            this.pageup.Enabled = true;
            this.pagedown.Enabled = true;
            for (int i = 0; i < 8; i++)
            {
                this.pagebuttonList[i].Visible = true;
            }
            int j = (this.selectPage - 1) / 8;
            // Jumps to the first page of the next group; for example, selectPage 3 gives 9, and
            // selectPage 9 gives 17.
            this.selectPage = (j + 1) * 8 + 1;

            int pagenum = this.selectPage;

            changePage(pagenum);
        }

        #endregion
        /// <summary>
        ///点击分页跳转页面 
        /// </summary>
        /// <param name="pageNum"></param>
        private void changePage(int pageNum)
        {
            // The request mirrors the one in Initial, except for the page number.
            RalviRex.HOGetPlxxList_InParam model = new RalviRex.HOGetPlxxList_InParam();
            //跳转几页
            model.page = pageNum.ToString();
            model.rows = "10";
            model.wkid = this.data.Data.id;

            //计算真正的数值
            int pagetempi = pageNum;
            // Reduces the page to its position within its group of eight; for example, 11 becomes
            // 3 and 16 becomes 8, while pages 1 to 8 stay as they are.
            if (pageNum > 8)
            {
                while ((pagetempi < 1) || (pagetempi > 8))
                {
                    pagetempi = pagetempi - 8;
                }
            }
            // Turns that position into a zero-based list index, so pageNum must be at least 1.
            pagetempi--;

            //改变button串为高亮选中状态
            this.pagebuttonList[pagetempi].BackColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.pagebuttonList[pagetempi].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.pagebuttonList[pagetempi].ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);

            // Every other button gets the unselected colors, so only one button is highlighted at
            // a time.
            for (int i = 0; i < 8; i++)
            {
                if (i != pagetempi)
                {
                    this.pagebuttonList[i].BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
                    this.pagebuttonList[i].FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
                    this.pagebuttonList[i].ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
                }
            }

            //发送HTTP，获取结果
            Foundation.handler<HOGetPlxxList_OutParam> del = new Foundation.handler<HOGetPlxxList_OutParam>(this.HandlerResult<HOGetPlxxList_OutParam>);
            // The highlight is set before the reply relabels the buttons. It still lines up
            // because the button at index i is labelled j*8+i+1, which is the page that was asked
            // for.
            RalviRex.DalbedexHomeAPI.getPlxxList(model, del);
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, and the base call then disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelout = new System.Windows.Forms.TableLayoutPanel();
            this.outerpanel = new System.Windows.Forms.Panel();
            this.PanelLayout = new System.Windows.Forms.Panel();
            this.PanelShow = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cDalbedexCommentItem1 = new UcCommentItem();
            this.cDalbedexCommentItem2 = new UcCommentItem();
            this.cDalbedexCommentItem3 = new UcCommentItem();
            this.cDalbedexCommentItem4 = new UcCommentItem();
            this.cDalbedexCommentItem5 = new UcCommentItem();
            this.cDalbedexCommentItem6 = new UcCommentItem();
            this.cDalbedexCommentItem7 = new UcCommentItem();
            this.cDalbedexCommentItem8 = new UcCommentItem();
            this.cDalbedexCommentItem9 = new UcCommentItem();
            this.cDalbedexCommentItem10 = new UcCommentItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pageup = new System.Windows.Forms.Button();
            this.page1 = new System.Windows.Forms.Button();
            this.page2 = new System.Windows.Forms.Button();
            this.page4 = new System.Windows.Forms.Button();
            this.page3 = new System.Windows.Forms.Button();
            this.page5 = new System.Windows.Forms.Button();
            this.page6 = new System.Windows.Forms.Button();
            this.page7 = new System.Windows.Forms.Button();
            this.page8 = new System.Windows.Forms.Button();
            this.pagedown = new System.Windows.Forms.Button();
            this.tableLayoutPanelout.SuspendLayout();
            this.outerpanel.SuspendLayout();
            this.PanelLayout.SuspendLayout();
            this.PanelShow.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelout
            // 
            this.tableLayoutPanelout.ColumnCount = 1;
            this.tableLayoutPanelout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelout.Controls.Add(this.outerpanel, 0, 0);
            this.tableLayoutPanelout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelout.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelout.Name = "tableLayoutPanelout";
            this.tableLayoutPanelout.RowCount = 1;
            this.tableLayoutPanelout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelout.Size = new System.Drawing.Size(370, 525);
            this.tableLayoutPanelout.TabIndex = 0;
            // 
            // outerpanel
            // 
            this.outerpanel.Controls.Add(this.PanelLayout);
            this.outerpanel.Location = new System.Drawing.Point(3, 3);
            this.outerpanel.Name = "outerpanel";
            this.outerpanel.Size = new System.Drawing.Size(356, 502);
            this.outerpanel.TabIndex = 12;
            // 
            // PanelLayout
            // 
            this.PanelLayout.AutoScroll = true;
            this.PanelLayout.Controls.Add(this.PanelShow);
            this.PanelLayout.Location = new System.Drawing.Point(3, 3);
            this.PanelLayout.Name = "PanelLayout";
            this.PanelLayout.Size = new System.Drawing.Size(370, 516);
            this.PanelLayout.TabIndex = 8;
            // 
            // PanelShow
            // 
            this.PanelShow.AutoSize = true;
            this.PanelShow.Controls.Add(this.tableLayoutPanel1);
            this.PanelShow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelShow.Location = new System.Drawing.Point(0, 5);
            this.PanelShow.Name = "PanelShow";
            this.PanelShow.Size = new System.Drawing.Size(353, 1371);
            this.PanelShow.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.cDalbedexCommentItem10, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 10);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(347, 1365);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cDalbedexCommentItem1
            // 
            this.cDalbedexCommentItem1.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem1.Location = new System.Drawing.Point(2, 2);
            this.cDalbedexCommentItem1.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem1.Name = "cDalbedexCommentItem1";
            this.cDalbedexCommentItem1.Size = new System.Drawing.Size(343, 127);
            this.cDalbedexCommentItem1.TabIndex = 0;
            // 
            // cDalbedexCommentItem2
            // 
            this.cDalbedexCommentItem2.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem2.Location = new System.Drawing.Point(2, 133);
            this.cDalbedexCommentItem2.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem2.Name = "cDalbedexCommentItem2";
            this.cDalbedexCommentItem2.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem2.TabIndex = 1;
            // 
            // cDalbedexCommentItem3
            // 
            this.cDalbedexCommentItem3.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem3.Location = new System.Drawing.Point(2, 264);
            this.cDalbedexCommentItem3.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem3.Name = "cDalbedexCommentItem3";
            this.cDalbedexCommentItem3.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem3.TabIndex = 2;
            // 
            // cDalbedexCommentItem4
            // 
            this.cDalbedexCommentItem4.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cDalbedexCommentItem4.Location = new System.Drawing.Point(2, 395);
            this.cDalbedexCommentItem4.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem4.Name = "cDalbedexCommentItem4";
            this.cDalbedexCommentItem4.Size = new System.Drawing.Size(343, 127);
            this.cDalbedexCommentItem4.TabIndex = 3;
            // 
            // cDalbedexCommentItem5
            // 
            this.cDalbedexCommentItem5.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem5.Location = new System.Drawing.Point(2, 526);
            this.cDalbedexCommentItem5.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem5.Name = "cDalbedexCommentItem5";
            this.cDalbedexCommentItem5.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem5.TabIndex = 4;
            // 
            // cDalbedexCommentItem6
            // 
            this.cDalbedexCommentItem6.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem6.Location = new System.Drawing.Point(2, 657);
            this.cDalbedexCommentItem6.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem6.Name = "cDalbedexCommentItem6";
            this.cDalbedexCommentItem6.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem6.TabIndex = 5;
            // 
            // cDalbedexCommentItem7
            // 
            this.cDalbedexCommentItem7.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem7.Location = new System.Drawing.Point(2, 788);
            this.cDalbedexCommentItem7.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem7.Name = "cDalbedexCommentItem7";
            this.cDalbedexCommentItem7.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem7.TabIndex = 6;
            // 
            // cDalbedexCommentItem8
            // 
            this.cDalbedexCommentItem8.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem8.Location = new System.Drawing.Point(2, 919);
            this.cDalbedexCommentItem8.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem8.Name = "cDalbedexCommentItem8";
            this.cDalbedexCommentItem8.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem8.TabIndex = 7;
            // 
            // cDalbedexCommentItem9
            // 
            this.cDalbedexCommentItem9.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem9.Location = new System.Drawing.Point(2, 1050);
            this.cDalbedexCommentItem9.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem9.Name = "cDalbedexCommentItem9";
            this.cDalbedexCommentItem9.Size = new System.Drawing.Size(342, 127);
            this.cDalbedexCommentItem9.TabIndex = 8;
            // 
            // cDalbedexCommentItem10
            // 
            this.cDalbedexCommentItem10.BackColor = System.Drawing.Color.Transparent;
            this.cDalbedexCommentItem10.Location = new System.Drawing.Point(2, 1181);
            this.cDalbedexCommentItem10.Margin = new System.Windows.Forms.Padding(2);
            this.cDalbedexCommentItem10.Name = "cDalbedexCommentItem10";
            this.cDalbedexCommentItem10.Size = new System.Drawing.Size(342, 51);
            this.cDalbedexCommentItem10.TabIndex = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.pageup, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.page1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.page2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.page4, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.page3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.page5, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.page6, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.page7, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.page8, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.pagedown, 9, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 1313);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(341, 49);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // pageup
            // 
            this.pageup.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.pageup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.pageup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pageup.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.pageup.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.pageup.Location = new System.Drawing.Point(3, 3);
            this.pageup.Name = "pageup";
            this.pageup.Size = new System.Drawing.Size(28, 21);
            this.pageup.TabIndex = 1;
            this.pageup.Text = "<";
            this.pageup.UseVisualStyleBackColor = false;
            this.pageup.Click += new System.EventHandler(this.pageup_Click);
            // 
            // page1
            // 
            this.page1.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page1.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page1.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page1.Location = new System.Drawing.Point(37, 3);
            this.page1.Name = "page1";
            this.page1.Size = new System.Drawing.Size(28, 21);
            this.page1.TabIndex = 2;
            this.page1.Text = "1";
            this.page1.UseVisualStyleBackColor = false;
            this.page1.Click += new System.EventHandler(this.page1_Click);
            // 
            // page2
            // 
            this.page2.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page2.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page2.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page2.Location = new System.Drawing.Point(71, 3);
            this.page2.Name = "page2";
            this.page2.Size = new System.Drawing.Size(28, 21);
            this.page2.TabIndex = 3;
            this.page2.Text = "2";
            this.page2.UseVisualStyleBackColor = false;
            this.page2.Click += new System.EventHandler(this.page2_Click);
            // 
            // page4
            // 
            this.page4.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page4.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page4.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page4.Location = new System.Drawing.Point(139, 3);
            this.page4.Name = "page4";
            this.page4.Size = new System.Drawing.Size(28, 21);
            this.page4.TabIndex = 5;
            this.page4.Text = "4";
            this.page4.UseVisualStyleBackColor = false;
            this.page4.Click += new System.EventHandler(this.page4_Click);
            // 
            // page3
            // 
            this.page3.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page3.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page3.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page3.Location = new System.Drawing.Point(105, 3);
            this.page3.Name = "page3";
            this.page3.Size = new System.Drawing.Size(28, 21);
            this.page3.TabIndex = 6;
            this.page3.Text = "3";
            this.page3.UseVisualStyleBackColor = false;
            this.page3.Click += new System.EventHandler(this.page3_Click);
            // 
            // page5
            // 
            this.page5.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page5.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page5.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page5.Location = new System.Drawing.Point(173, 3);
            this.page5.Name = "page5";
            this.page5.Size = new System.Drawing.Size(28, 21);
            this.page5.TabIndex = 7;
            this.page5.Text = "5";
            this.page5.UseVisualStyleBackColor = false;
            this.page5.Click += new System.EventHandler(this.page5_Click);
            // 
            // page6
            // 
            this.page6.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page6.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page6.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page6.Location = new System.Drawing.Point(207, 3);
            this.page6.Name = "page6";
            this.page6.Size = new System.Drawing.Size(28, 21);
            this.page6.TabIndex = 8;
            this.page6.Text = "6";
            this.page6.UseVisualStyleBackColor = false;
            this.page6.Click += new System.EventHandler(this.page6_Click);
            // 
            // page7
            // 
            this.page7.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page7.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page7.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page7.Location = new System.Drawing.Point(241, 3);
            this.page7.Name = "page7";
            this.page7.Size = new System.Drawing.Size(28, 21);
            this.page7.TabIndex = 9;
            this.page7.Text = "7";
            this.page7.UseVisualStyleBackColor = false;
            this.page7.Click += new System.EventHandler(this.page7_Click);
            // 
            // page8
            // 
            this.page8.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.page8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.page8.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.page8.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.page8.Location = new System.Drawing.Point(275, 3);
            this.page8.Name = "page8";
            this.page8.Size = new System.Drawing.Size(28, 21);
            this.page8.TabIndex = 10;
            this.page8.Text = "8";
            this.page8.UseVisualStyleBackColor = false;
            this.page8.Click += new System.EventHandler(this.page8_Click);
            // 
            // pagedown
            // 
            this.pagedown.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.pagedown.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.pagedown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pagedown.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.pagedown.ForeColor = System.Drawing.Color.FromArgb(209, 213, 216);
            this.pagedown.Location = new System.Drawing.Point(309, 3);
            this.pagedown.Name = "pagedown";
            this.pagedown.Size = new System.Drawing.Size(28, 21);
            this.pagedown.TabIndex = 11;
            this.pagedown.Text = ">";
            this.pagedown.UseVisualStyleBackColor = false;
            this.pagedown.Click += new System.EventHandler(this.pagedown_Click);
            // 
            // CDalbedexCommentView1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelout);
            this.Name = "CDalbedexCommentView1";
            this.Size = new System.Drawing.Size(370, 525);
            this.tableLayoutPanelout.ResumeLayout(false);
            this.outerpanel.ResumeLayout(false);
            this.PanelLayout.ResumeLayout(false);
            this.PanelLayout.PerformLayout();
            this.PanelShow.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Nesting set up in InitializeComponent: tableLayoutPanelout holds outerpanel, which holds
        /// the scrolling PanelLayout, which holds PanelShow, which holds tableLayoutPanel1. That
        /// table has the ten comment rows and a last row holding tableLayoutPanel2.
        /// </summary>
        private TableLayoutPanel tableLayoutPanelout;
        private Panel outerpanel;
        private Panel PanelLayout;
        private FlowLayoutPanel PanelShow;
        private TableLayoutPanel tableLayoutPanel1;
        private UcCommentItem cDalbedexCommentItem1;
        private UcCommentItem cDalbedexCommentItem2;
        private UcCommentItem cDalbedexCommentItem3;
        private UcCommentItem cDalbedexCommentItem4;
        private UcCommentItem cDalbedexCommentItem5;
        private UcCommentItem cDalbedexCommentItem6;
        private UcCommentItem cDalbedexCommentItem7;
        private UcCommentItem cDalbedexCommentItem8;
        private UcCommentItem cDalbedexCommentItem9;
        private UcCommentItem cDalbedexCommentItem10;
        /// <summary>
        /// The pager table: column 0 holds "&lt;", columns 1 to 8 hold the number buttons, and
        /// column 9 holds "&gt;". HandlerResult counts on it holding exactly these ten controls.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Button pageup;
        private Button page1;
        private Button page2;
        private Button page4;
        private Button page3;
        private Button page5;
        private Button page6;
        private Button page7;
        private Button page8;
        private Button pagedown;

    }
}
