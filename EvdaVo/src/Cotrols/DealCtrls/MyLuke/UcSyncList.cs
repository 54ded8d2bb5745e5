/*
 * Shows one page of DalbedexModel entries as UcSyncItem rows in a three-column table, or a
 * placeholder picture and message when there are none. SetData is the entry point: it stops and
 * discards the current items, then either builds the requested page or swaps in the placeholder,
 * and finally reapplies the remembered checkbox visibility. SyncItems holds the live items so
 * Stop, SetStopStatus and SetStartStatus can act on each of them. When an item reports a deletion,
 * the list drops it from SyncItems, records the checkbox state it reports and raises RefreshItem
 * so the owner can reload.
 */
using DalbedexCommon;
using MibeRa.CoreHelper.SoftwareHelper;
using JalraTro;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaRo;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    /// <summary>
    /// 同步列表
    /// </summary>
    public class UcSyncList : UserControl
    {
        public event Action RefreshItem;

        /// <summary>
        /// Set only by Item_DeleteItemHandler and reapplied at the end of every SetData call.
        /// </summary>
        private bool cbVisible = false; //点击的时候是否显示checkbox
        /// <summary>
        /// CreateNoItemsUI replaces this table with a new instance, so code must read the property
        /// each time rather than keep a reference.
        /// </summary>
        TableLayoutPanel TlpContents { get; set; } = null;
        /// <summary>
        /// Built once by InitialLayoutNoPage and placed into TlpContents whenever a page has no
        /// items.
        /// </summary>
        TableLayoutPanel TlpContentsNone { get; set; } = new TableLayoutPanel();

        /// <summary>
        /// Items currently shown, in row order; cleared and refilled by SetData.
        /// </summary>
        public List<UcSyncItem> SyncItems { get; } = new List<UcSyncItem>();

        private IContainer components = null;

        public UcSyncList()
        {
            InitializeComponent();

            // Two 150-pixel outer columns frame a middle column that takes the remaining width;
            // items and the placeholder go in that middle column.
            TlpContents = new TableLayoutPanel() { ColumnCount = 3 };
            TlpContents.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            TlpContents.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TlpContents.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            Controls.Add(TlpContents);
            TlpContents.Dock = DockStyle.Fill;
            // Entering the table or moving the mouse over it gives it focus; WinForms delivers
            // mouse-wheel input to the focused control, so the wheel then scrolls the rows.
            TlpContents.Enter += TlpContentsEnter;
            TlpContents.MouseEnter += TlpContentsEnter;
            this.InitialLayoutNoPage();
        }
        /// <summary>
        /// Stops each item in SyncItems without removing it.
        /// </summary>
        public void Stop()
        {
            foreach (UcSyncItem item in SyncItems)
            {
                item.Stop();
            }
        }

        public void SetData(List<DalbedexModel> lstLukeModels, int pageEachCount, int curPageNum)
        {
            // Old items are stopped before SyncItems is cleared, because after Clear they can no
            // longer be reached through Stop.
            TlpContents.Controls.Clear();
            TlpContents.RowStyles.Clear();
            foreach (UcSyncItem item in SyncItems)
                item.Stop();
            SyncItems.Clear();

            // A null or empty list shows the placeholder; a negative page number is treated as
            // page 0.
            if (lstLukeModels != null && lstLukeModels.Count > 0)
                this.CreateItemsUI(lstLukeModels, pageEachCount, curPageNum < 0 ? 0 : curPageNum);
            else
                this.CreateNoItemsUI();

            // Runs after the items are created so the checkbox state recorded from the last
            // deletion applies to the new items too.
            if (cbVisible) ShowCheckBoxs();
            else HideCheckBoxs();
        }

        internal void HideCheckBoxs()
        {
            foreach (UcSyncItem item in SyncItems)
            {
                item.hideCheckbox();
            }
        }

        internal void ShowCheckBoxs()
        {
            foreach (UcSyncItem item in SyncItems)
            {
                item.showCheckbox();
                item.checkedBox();
            }
        }

        internal void  SetStopStatus()
        {
            if (this.SyncItems != null && this.SyncItems.Count > 0)
            {
                // Invoke blocks the calling thread until the UI thread has run the updates;
                // nothing is invoked when the list is empty. Each item's display is set to
                // stopped, its model's upload is stopped and its menu switched to the stopped
                // state.
                this.Invoke(new System.Action(() =>
                {
                    for (int i = 0; i < this.SyncItems.Count; i++)
                    {
                        SyncItems[i].UcInfo.SetUploadStatus(UploadStatus.syncstop, 0);
                        this.SyncItems[i].CurLukeModel.StopUpload();

                        this.SyncItems[i].UcMenuOptrationSync.SetUploadStop();
                    }
                }));
            }

        }

        internal void SetStartStatus()
        {
            if (this.SyncItems != null && this.SyncItems.Count > 0)
            {
                // Unlike SetStopStatus, SyncStart is called on the caller's thread without Invoke.
                for (int i = 0; i < this.SyncItems.Count; i++)
                {
                    this.SyncItems[i].SyncStart();
                }
            }
        }
        /// <summary>
        /// 没有页码时的布局设置
        /// </summary>
        private void InitialLayoutNoPage()
        {
            // One column, five rows: a 100-pixel spacer, the 220-pixel picture, a 64-pixel message
            // panel, a 42-pixel button row, and a last row taking the remaining height.
            TlpContentsNone.ColumnCount = 1;
            TlpContentsNone.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TlpContentsNone.Dock = DockStyle.Fill;
            TlpContentsNone.RowCount = 5;
            TlpContentsNone.RowStyles.Add(new RowStyle(SizeType.Absolute, 100));
            TlpContentsNone.RowStyles.Add(new RowStyle(SizeType.Absolute, 220));
            TlpContentsNone.RowStyles.Add(new RowStyle(SizeType.Absolute, 64));
            TlpContentsNone.RowStyles.Add(new RowStyle(SizeType.Absolute, 42));
            TlpContentsNone.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            PictureBox pic_noitem = new PictureBox();
            Panel panel1 = new Panel();
            Label labelblank1 = new Label();
            Label labelblank2 = new Label();
            Label labelblank3 = new Label();
            Button BtnReturnFrmMain = new Button();

            panel1.Controls.Add(labelblank1);
            panel1.Controls.Add(labelblank3);
            panel1.Controls.Add(labelblank2); panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(TlpContentsNone.Width, 30);
            panel1.TabIndex = 0;

            labelblank1.Anchor = AnchorStyles.None;
            labelblank1.AutoSize = false;
            labelblank1.Dock = DockStyle.Fill;
            labelblank1.ForeColor = Color.FromArgb(122, 122, 122);
            labelblank1.Location = new Point(0, 0);
            labelblank1.Margin = new Padding(0);
            labelblank1.Name = "labelblank1";
            labelblank1.TabIndex = 3;
            // Text comes from the language table for the current UI language; a null lookup yields
            // an empty label rather than null.
            labelblank1.Text = DatabaseHelper.Instance.GetUILanguage("UcSyncList_Info", NormalConfig.Current.UILanguage) ?? "";
            labelblank1.TextAlign = ContentAlignment.MiddleCenter;
            labelblank1.Visible = true;

            labelblank2.Anchor = AnchorStyles.None;
            labelblank2.AutoSize = true;
            labelblank2.ForeColor = Color.FromArgb(100, 147, 255);
            labelblank2.Location = new Point(71, 8);
            labelblank2.Margin = new Padding(0);
            labelblank2.Name = "labelblank2";
            labelblank2.Size = new Size(37, 15);
            labelblank2.TabIndex = 1;
            labelblank2.Text = "";
            labelblank2.TextAlign = ContentAlignment.MiddleCenter;
            labelblank2.Visible = true;

            labelblank3.Anchor = AnchorStyles.None;
            labelblank3.AutoSize = true;
            labelblank3.ForeColor = Color.FromArgb(122, 122, 122);
            labelblank3.Location = new Point(103, 8);
            labelblank3.Margin = new Padding(0);
            labelblank3.Name = "labelblank3";
            labelblank3.Size = new Size(112, 15);
            labelblank3.TabIndex = 2;
            labelblank3.Text = "";
            labelblank3.TextAlign = ContentAlignment.MiddleCenter;
            labelblank3.Visible = true;

            pic_noitem.Dock = DockStyle.Fill;
            pic_noitem.Image = Resources.LukeSyncContent;
            pic_noitem.Location = new Point(3, 79);
            pic_noitem.Name = "pic_noitem";
            pic_noitem.SizeMode = PictureBoxSizeMode.Zoom;

            BtnReturnFrmMain.Anchor = AnchorStyles.Top;
            BtnReturnFrmMain.BackColor = Color.Transparent;
            BtnReturnFrmMain.BackgroundImage = Resources.goLukeButton1;
            BtnReturnFrmMain.BackgroundImageLayout = ImageLayout.Zoom;
            BtnReturnFrmMain.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            BtnReturnFrmMain.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtnReturnFrmMain.FlatAppearance.MouseOverBackColor = Color.Transparent;
            BtnReturnFrmMain.FlatStyle = FlatStyle.Flat;
            BtnReturnFrmMain.ForeColor = Color.White;
            BtnReturnFrmMain.Location = new Point(212, 250);
            BtnReturnFrmMain.Margin = new Padding(0, 10, 0, 0);
            BtnReturnFrmMain.Name = "BtnReturnFrmMain";
            BtnReturnFrmMain.Size = new Size(173, 49);
            BtnReturnFrmMain.TabIndex = 2;
            BtnReturnFrmMain.UseVisualStyleBackColor = false;
            // The return button is created and wired to its click handler but starts hidden.
            BtnReturnFrmMain.Visible = false;
            BtnReturnFrmMain.Click += BtnReturnFrmMain_Click;

            TlpContentsNone.Controls.Add(pic_noitem, 0, 1);
            TlpContentsNone.Controls.Add(panel1, 0, 2);
            TlpContentsNone.Controls.Add(BtnReturnFrmMain, 0, 3);
            TlpContentsNone.Font = new Font("微软雅黑", 14f);
            // Applies the shared font helper only after every child of the placeholder has been
            // added.
            ControlsStyle.SetSubControlsFont(this.TlpContentsNone);
        }

        private void BtnReturnFrmMain_Click(object sender, EventArgs e)
        {
            // The title is switched first, then the view, both to RecordMainView with the
            // SubView_DrawingPalette_Initial sub-view operation.
            var ctrl = Contrlers.CenterCtrl.Instance;
            ctrl.TitleController(Core.Model.EnumObject.ViewBusinessModel.RecordMainView);
            ctrl.ViewController(Core.Model.EnumObject.ViewBusinessModel.RecordMainView, Core.Model.EnumObject.SubViewModel_Operation.SubView_DrawingPalette_Initial);
        }

        //获取数据，布局，提交到UI
        private void CreateItemsUI(List<DalbedexModel> lstLukeModels, int pageEachCount, int curPageNum)
        {
            // RowCount and row styles are rebuilt from zero below, two rows per shown item.
            int total = lstLukeModels.Count;
            int rowcount = 0;
            TlpContents.RowCount = 0;
            TlpContents.RowStyles.Clear();
            TlpContents.AutoScroll = true;
            // Right padding of one scrollbar width reserves room for the vertical scrollbar; the
            // horizontal range is pinned to 0.
            TlpContents.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            TlpContents.HorizontalScroll.Maximum = 0;
            TlpContents.HorizontalScroll.Minimum = 0;

            // Starts at the first index of the requested page and stops after pageEachCount items
            // or at the end of the list: with pageEachCount 5, page 2 and 12 models, indexes 10
            // and 11 are shown. A page past the end adds no rows and no placeholder.
            for (int i = pageEachCount * curPageNum; i < total; i++)
            {
                if (rowcount >= pageEachCount)
                    break;
                var model = lstLukeModels[i];
                // Each item gets a 150-pixel row followed by an 8-pixel gap row, so item n sits in
                // table row 2n.
                TlpContents.RowStyles.Add(new RowStyle(SizeType.Absolute, 150));
                TlpContents.RowStyles.Add(new RowStyle(SizeType.Absolute, 8));

                UcSyncItem item = new UcSyncItem();
                
                item.DeleteItemHandler += Item_DeleteItemHandler;
                item.Initial(model);
                SyncItems.Add(item);
                TlpContents.Controls.Add(item, 1, rowcount * 2);
                rowcount++;
            }
            // Final row count is two per shown item, and scrolling returns to the top for the new
            // page.
            TlpContents.RowCount = rowcount * 2;
            TlpContents.VerticalScroll.Value = 0;
        }
        //没有数据的布局并提交到UI
        private void CreateNoItemsUI()
        {
            // Removes the current table and every other child of this control, then builds a fresh
            // three-column table that holds only the placeholder.
            this.Controls.Clear();
            TlpContents = new TableLayoutPanel() { ColumnCount = 3 };
            TlpContents.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            TlpContents.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TlpContents.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            Controls.Add(TlpContents);
            TlpContents.Dock = DockStyle.Fill;
            // The placeholder sits in the middle column; a later SetData that clears this table's
            // controls detaches it again.
            TlpContents.Controls.Add(TlpContentsNone, 1, 0);
            TlpContentsNone.Dock = DockStyle.Fill;
        }

        private void TlpContentsEnter(object sender, EventArgs e)
        {
            if (!TlpContents.Focused)
                TlpContents.Focus();
        }

        /// <summary>
        /// Removes only the first SyncItems entry whose model id matches; the UcSyncItem control
        /// itself stays in the table here. The reported checkbox state is stored and applied to the
        /// remaining items even when nothing matched, while RefreshItem fires only when an entry
        /// was removed and a handler is attached.
        /// </summary>
        private void Item_DeleteItemHandler(string id,bool cbVisible)
        {
            bool exist = false;
            for (int i = 0; i < this.SyncItems.Count; i++)
            {
                if (SyncItems[i].CurLukeModel.SQLData["id"].Equals(id, StringComparison.InvariantCulture))
                {
                    this.SyncItems.RemoveAt(i);
                    exist = true;
                    break;
                }
            }

            this.cbVisible = cbVisible;

            if (cbVisible)
                ShowCheckBoxs();
            else
                HideCheckBoxs();

            if (RefreshItem != null && exist)
                RefreshItem();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only this control's base size and margin; both tables are built in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Margin = new Padding(0);
            this.Name = "UcSyncList";
            this.Size = new Size(598, 408);
            this.ResumeLayout(false);
        }
    }
}
