/*
 * Shows one page of comments for the work in the DalbedexModel, fetched through
 * DalbedexHomeAPI.getPlxxList. Initial must run first: it fills the lists of ten comment items and
 * eight page buttons, then requests page 1. HandlerResult handles every response. It shows one
 * UcCommentItem per returned row, hides the unused ones, rebuilds tableLayoutPanel1's row heights
 * from what each item reports, and hides page buttons past the page count. Every numbered page
 * button goes through page1_Click, which requests the page named by that button's text.
 */
using DalbedexCommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalviRex;
using MibeRa;

namespace EvdaVo.Cotrols.PlayPage
{
    public partial class CDalbedexCommentView : CDalbedexPalyItemBaseView
    {
        public CDalbedexCommentView()
        {
            InitializeComponent();           
        }
        public override void Initial(DalbedexModel data)
        {
            this.data = data;
            // List index i is the display slot for response row i, so the add order must match
            // table rows 0 to 9.
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem1);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem2);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem3);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem4);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem5);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem6);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem7);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem8);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem9);
            this.CDalbedexCommentList.Add(this.cDalbedexCommentItem10);


            this.pagebuttonList.Add(this.page1);
            this.pagebuttonList.Add(this.page2);
            this.pagebuttonList.Add(this.page3);
            this.pagebuttonList.Add(this.page4);
            this.pagebuttonList.Add(this.page5);
            this.pagebuttonList.Add(this.page6);
            this.pagebuttonList.Add(this.page7);
            this.pagebuttonList.Add(this.page8);

            // Ten rows per request matches the ten comment slots, and page numbering starts at 1.
            HOGetPlxxList_InParam hogetplxxinparam = new HOGetPlxxList_InParam()
            {
                page = "1",
                rows = "10",
                wkid = data.Data.id
            };

            Foundation.handler<HOGetPlxxList_OutParam> getplxxlistoutparam = this.HandlerResult<HOGetPlxxList_OutParam>;
            DalbedexHomeAPI.getPlxxList(hogetplxxinparam, getplxxlistoutparam);
        }
        /// <summary>
        /// A null result is only logged as the server being offline. A response whose isSuccess is
        /// not "true" (case-insensitive) leaves the current display unchanged.
        /// </summary>
        private void HandlerResult<T>(T result, Foundation.Error error) where T : RalviRex.HOGetPlxxList_OutParam
        {
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                if (result != null && result.isSuccess.ToLower() == "true")
                {
                    int[] rowheight = new int[10];
                    int sum = 0;
                    int rowcount = 0;
                    System.Collections.Generic.List<RalviRex.HOGetPlxxList_Rows_sub> rows = result.rows;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        this.CDalbedexCommentList[i].Visible = true;
                        // Each item's Initial fills it from the row and returns the height it
                        // needs, which becomes that row's absolute height below.
                        rowheight[i] = this.CDalbedexCommentList[i].Initial(rows[i]);
                        rowcount++;
                        sum += rowheight[i];
                    }
                    // Slots after the last returned row are hidden and get zero height, so a page
                    // with 3 rows shows only items 1 to 3.
                    for (int i = rowcount; i < 10; i++)
                    {
                        this.CDalbedexCommentList[i].Visible = false;
                        rowheight[i] = 0;
                    }
                    // All 11 existing row styles are removed and rebuilt as 10 computed heights
                    // plus the 35-pixel pager row, so the pager stays in row 10.
                    for(int i=0;i < 11; i++)
                    {
                        this.tableLayoutPanel1.RowStyles.RemoveAt(0);
                    }
                    for(int i=0;i < 10; i++)
                    {
                        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, Convert.ToSingle(rowheight[i])));
                    }
                    this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));

                    this.tableLayoutPanel1.Size = new System.Drawing.Size(452, 1345);
                    int total = int.Parse(result.total);
                    // For total 23, pagetotal is 23 / 10 + 1 = 3, so buttons 4 to 8 (indexes 3 to
                    // 7) are hidden. When pagetotal is 8 or more, none are hidden. Buttons are
                    // only ever hidden here, never shown again.
                    int pagetotal = total / 10 + 1;
                    for (int i = pagetotal; i < 8; i++)
                    {
                        this.pagebuttonList[i].Visible = false;
                    }                 
                }
                else
                {
                }
            }
        }

        private void page1_Click(object sender, EventArgs e)
        {
            Button pagebutton = (Button)sender;
            // The page number comes from the clicked button's text ("1" to "8"), so this one
            // handler serves every numbered button.
            int page = int.Parse(pagebutton.Text);
      
            HOGetPlxxList_InParam hogetplxxinparam = new HOGetPlxxList_InParam()
            {
                page = page.ToString(),
                rows = "10",
                wkid = data.Data.id
            };

            Foundation.handler<HOGetPlxxList_OutParam> getplxxlistoutparam = this.HandlerResult<HOGetPlxxList_OutParam>;
            DalbedexHomeAPI.getPlxxList(hogetplxxinparam, getplxxlistoutparam);
        }

        /// <summary>
        /// Each handler from page2_Click to page8_Click passes its own sender on, so the clicked
        /// button's text picks the page.
        /// </summary>
        private void page2_Click(object sender, EventArgs e)
        {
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
    }
}
