/*
 * Builds one page of sync items from a list of lukeModel values inside a three-column table, or a
 * placeholder with a picture, a message and a button when the list is empty. SetData disposes the
 * previous page and refills cLukeItems, which Stop, the checkbox methods and the start/stop status
 * methods then walk. Deleting an item removes it from cLukeItems, raises RefreshHandler and
 * restores the checkbox visibility the item reported. The placeholder button finds header controls
 * by name several levels up and switches screens through CenterCtrl.
 */
using log4net;
using JalraTro;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public partial class CLukeSyncShowList : UserControl
    {
        /// <summary>
        /// Items on the current page in display order; rebuilt by SetData.
        /// </summary>
        public List<CLukeSyncItem> cLukeItems = new List<CLukeSyncItem>();

        public event EventHandler RefreshHandler = null;
        public event EventHandler checkBoxChanged = null;

        public CLukeSyncShowList()
        {
            InitializeComponent();
        }

        public void Stop()
        {
            foreach (CLukeSyncItem cLukeItem in cLukeItems)
            {
                cLukeItem.Stop();
            }
        }
        public void HideCheckBoxs()
        {
            foreach (CLukeSyncItem cLukeItem in cLukeItems)
            {
                cLukeItem.hideCheckbox();
            }
        }
        /// <summary>
        /// Showing the checkboxes also checks each one, which reports every shown id as selected to
        /// LukeSyncCtrl when its box was unchecked.
        /// </summary>
        public void ShowCheckBoxs()
        {
            foreach (CLukeSyncItem cLukeItem in cLukeItems)
            {
                cLukeItem.showCheckbox();
                cLukeItem.checkedBox();
            }
        }

        public void SetData(List<lukeModel> myWkBases, int pagesize, int pageindex)
        {
            // The controls are copied to an array before Clear so they can be disposed afterwards
            // without changing the collection being enumerated. This disposes the previous table
            // and every item in it.
            Control[] oldControls = new Control[this.Controls.Count];
            this.Controls.CopyTo(oldControls, 0);
            this.Controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                oldControl.Dispose();
            }
            cLukeItems.Clear();

            // Items sit in the middle column between two 150-pixel margins.
            TableLayoutPanel tpl = new TableLayoutPanel();
            tpl.ColumnCount = 3;
            tpl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150.0f));
            tpl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tpl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150.0f));

            if (myWkBases != null && myWkBases.Count > 0)
            {
                // A negative page index is treated as page 0.
                createItemsUI(tpl, myWkBases, pagesize, pageindex < 0 ? 0 : pageindex);
            }
            else
            {
                createNoItemsUI(tpl);
            }
            this.Controls.Add(tpl);
            tpl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Starts at pagesize × pageindex and adds at most pagesize items. Each item takes a
        /// 150-pixel row followed by an 8-pixel spacer, so item i sits in row i*2. Example:
        /// pagesize 5, pageindex 2 and 12 models give k = 10 and 11, two items in rows 0 and 2, and
        /// RowCount 4. A start past the end, or pagesize 0, leaves an empty table rather than the
        /// placeholder.
        /// </summary>
        private void createItemsUI(TableLayoutPanel tpl, List<lukeModel> myWkBases, int pagesize, int pageindex)
        {
            int totalnum = myWkBases.Count;
            int i = 0;
            for (int k = pagesize * pageindex; k < totalnum; k++)
            {
                if (i >= pagesize)
                {
                    break;
                }
                tpl.RowStyles.Add(new RowStyle(SizeType.Absolute, 150.0f));
                tpl.RowStyles.Add(new RowStyle(SizeType.Absolute, 8));
                CLukeSyncItem cLukeItem = new CLukeSyncItem();
                cLukeItem.deleteItemHandler = Item_DeleteItemHandler;
                // Only data is assigned here; initial, which wires the upload callbacks and fills
                // the child controls, is not called in this method.
                cLukeItem.data = myWkBases[k];
                cLukeItem.Dock = DockStyle.Fill;
                cLukeItems.Add(cLukeItem);
                tpl.Controls.Add(cLukeItem, 1, i * 2);
                i++;
            }
            tpl.RowCount = i * 2;
        }

        /// <summary>
        /// Removes the matching item from cLukeItems only; its control stays in the table.
        /// RefreshHandler is raised with null arguments, and checkbox visibility is reapplied to
        /// the remaining items, so a visible state also rechecks every box.
        /// </summary>
        void Item_DeleteItemHandler(string id, bool cbVisible)
        {
            for (int i = 0; i < cLukeItems.Count; i++)
            {
                if (cLukeItems[i].data.sqlData["id"].Equals(id))
                {
                    cLukeItems.RemoveAt(i);
                    if (RefreshHandler != null) RefreshHandler(null, null);
                    if (cbVisible) this.ShowCheckBoxs();
                    else this.HideCheckBoxs();
                }
            }
        }

        /// <summary>
        /// Five rows of fixed heights with a stretching last row: the picture goes in row 1, the
        /// three-part message in row 2 and the button in row 3. The whole block sits in the middle
        /// column of the page table.
        /// </summary>
        private void createNoItemsUI(TableLayoutPanel tpl)
            {
                TableLayoutPanel tpl0 = new TableLayoutPanel();
                tpl0.ColumnCount = 1;
                tpl0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                tpl0.Dock = System.Windows.Forms.DockStyle.Fill;
                tpl0.RowCount = 5;
                tpl0.RowStyles.Add(new RowStyle(SizeType.Absolute, 129.0f));
                tpl0.RowStyles.Add(new RowStyle(SizeType.Absolute, 196.0f));
                tpl0.RowStyles.Add(new RowStyle(SizeType.Absolute, 36.0f));
                tpl0.RowStyles.Add(new RowStyle(SizeType.Absolute, 271.0f));
                tpl0.RowStyles.Add(new RowStyle(SizeType.Percent, 100));


                PictureBox pic = new PictureBox();
                Panel p1 = new Panel();
                Label label1 = new Label();
                Label label2 = new Label();
                Label label3 = new Label();

                Button goMakeLuke = new Button();

                p1.Controls.Add(label1);
                p1.Controls.Add(label3);
                p1.Controls.Add(label2);
                p1.Dock = DockStyle.Fill;
                p1.Location = new System.Drawing.Point(197, 3);
                p1.Name = "panel1";
                p1.Size = new System.Drawing.Size(204, 30);
                p1.TabIndex = 0;

                label1.Anchor = AnchorStyles.None;
                label1.AutoSize = true;
                label1.ForeColor = System.Drawing.Color.FromArgb(122, 122, 122);
                label1.Location = new System.Drawing.Point(8, 8);
                label1.Margin = new System.Windows.Forms.Padding(0);
                label1.Name = "labelblank1";
                label1.Size = new System.Drawing.Size(67, 15);
                label1.TabIndex = 3;
                label1.Text = "您还没有";
                label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label1.Visible = true;

                label2.Anchor = AnchorStyles.None;
                label2.AutoSize = true;
                label2.ForeColor = System.Drawing.Color.FromArgb(100, 147, 255);
                label2.Location = new System.Drawing.Point(71, 8);
                label2.Margin = new System.Windows.Forms.Padding(0);
                label2.Name = "labelblank2";
                label2.Size = new System.Drawing.Size(37, 15);
                label2.TabIndex = 1;
                label2.Text = "微课";
                label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label2.Visible = true;

                label3.Anchor = AnchorStyles.None;
                label3.AutoSize = true;
                label3.ForeColor = System.Drawing.Color.FromArgb(122, 122, 122);
                label3.Location = new System.Drawing.Point(103, 8);
                label3.Margin = new System.Windows.Forms.Padding(0);
                label3.Name = "labelblank3";
                label3.Size = new System.Drawing.Size(112, 15);
                label3.TabIndex = 2;
                label3.Text = "，快去录制吧！";
                label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label3.Visible = true;

                pic.Dock = DockStyle.Fill;
                pic.Image = Properties.Resources.noContent;
                pic.Location = new System.Drawing.Point(3, 79);
                pic.Name = "pic_noitem";
                pic.SizeMode = PictureBoxSizeMode.Zoom;

                goMakeLuke.Anchor = AnchorStyles.Top;
                goMakeLuke.BackColor = Color.Transparent;
                goMakeLuke.BackgroundImage = Properties.Resources.goLukeButton1;
                goMakeLuke.BackgroundImageLayout = ImageLayout.Zoom;
                goMakeLuke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
                goMakeLuke.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                goMakeLuke.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                goMakeLuke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                goMakeLuke.ForeColor = System.Drawing.Color.White;
                goMakeLuke.Location = new System.Drawing.Point(212, 250);
                goMakeLuke.Margin = new Padding(0, 10, 0, 0);
                goMakeLuke.Name = "goMakeLuke";
                goMakeLuke.Size = new System.Drawing.Size(173, 49);
                goMakeLuke.TabIndex = 2;
                goMakeLuke.UseVisualStyleBackColor = false;
                goMakeLuke.Visible = true;
                goMakeLuke.Click += new EventHandler(goMakeLuke_Click);

                tpl0.Controls.Add(pic, 0, 1);
                tpl0.Controls.Add(p1, 0, 2);
                tpl0.Controls.Add(goMakeLuke, 0, 3);
                tpl0.Font = new Font("宋体", 11);
                tpl.Controls.Add(tpl0, 1, 0);
                tpl0.Dock = DockStyle.Fill;
            }

            /// <summary>
            /// On the UI thread, marks every item stopped, stops its model's upload and puts its
            /// menu in the stopped state. Invoke runs synchronously, so each lambda reads the loop
            /// index while it still names the current item.
            /// </summary>
            internal void SetStopStatus()
            {
                if (cLukeItems != null && cLukeItems.Count > 0)
                {
                    for (int i = 0; i < cLukeItems.Count; i++)
                    {
					    this.Invoke(new Action(() => {
                        cLukeItems[i].cLukeInfos1.setUploadStatus(UploadStatus.syncstop, 0);
                        cLukeItems[i].data.stopUpload(); 
                        cLukeItems[i].cLukeOptMenuBase1.SetUploadStop();}));

                    }
                }
            }
            /// <summary>
            /// Starts each item through its start handler, which skips items whose model already
            /// reports an upload.
            /// </summary>
            internal void SetStartStatus()
            {
                if (cLukeItems != null && cLukeItems.Count > 0)
                {
                    for (int i = 0; i < cLukeItems.Count; i++)
                    {
                        cLukeItems[i].CLukeOptMenuBase1_StartHandler(null, null);
                    }
                }
            }

            /// <summary>
            /// Assumes this control sits four parents below a control holding pHeader, which holds
            /// fRecordHead1 with tblaout and its named labels and picture boxes. Controls[name]
            /// returns null for a missing name, so any change to that hierarchy throws here. The
            /// first menu label and picture are highlighted and the others reset.
            /// </summary>
            void goMakeLuke_Click(object sender, EventArgs e)
            {
                Control con = this.Parent.Parent.Parent.Parent;
                Control pCon = con.Controls["pHeader"];
                Control head = pCon.Controls["fRecordHead1"];
                Control tab = head.Controls["tblaout"];
                Control label1 = tab.Controls["LMenu0"];
                Control label2 = tab.Controls["LMenu1"];
                Control label3 = tab.Controls["LMenu2"];

                Control picL0 = tab.Controls["pictureBox1"];
                Control picL1 = tab.Controls["pictureBox2"];
                Control picL2 = tab.Controls["pictureBox3"];

                label1.ForeColor = Global.GLobalRecord.NormalColor;
                label2.ForeColor = Global.GLobalRecord.NormalColor;
                label3.ForeColor = Global.GLobalRecord.NormalColor;


                Label lselectextRecord = label1 as Label;
                lselectextRecord.ForeColor = Global.GLobalRecord.SelectColor;

                picL0.BackColor = Global.GLobalRecord.SelectColor;
                picL1.BackColor = Color.Transparent;
                picL2.BackColor = Color.Transparent;

                tab.Invalidate();

                // Sends menu value 0 to CenterCtrl with the normal form style.
                CenterCtrl.Current.SendMsgIn((E_LUKE)Convert.ToInt32("0"), FormStyle.NORM);
            }
    }
}
