/*
 * Shows a paged list of sync items with a header bar and a pager. A shared controller fills the
 * list for a page and returns the total item count, and that count decides whether the header and
 * pager are visible. Inital stops the list, stores its argument, re-queues video synthesis for
 * records whose sphczt field is "1", then reloads. Start registers the view weakly in a shared
 * holder. Reload and RefreshItem both marshal to the UI thread and return early until OnLoad has
 * set isload.
 */
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealPage
{
    public class UcSyncView : UcBaseView
    {
        private TableLayoutPanel TlpContent;
        private TableLayoutPanel TlpPage;
        private UcSyncPageConctrl UcSyncPageConctrl;
        private TableLayoutPanel TlpHead;
        private UcSyncHead UcSyncHead;
        private UcSyncList UcSyncList;
        /// <summary>
        /// Items per page. Reload sets it to the number of rows that fit, never below 10, and
        /// RefreshItem reuses that value for its page math.
        /// </summary>
        int PageEachCount { get; set; } = 10;
        /// <summary>
        /// Argument from the last Inital call. Reload passes it to the controller with an "as
        /// string" cast, so a value of any other type arrives as null.
        /// </summary>
        private object obj = null;
        /// <summary>
        /// Set in OnLoad. Until then Reload and RefreshItem return without touching the list or
        /// pager.
        /// </summary>
        private bool isload = false;
        private IContainer components = null;

        public UcSyncView()
        {
            InitializeComponent();

            // Subscribed once per instance. Dispose removes this handler, so the singleton stops
            // calling into a disposed view.
            MibeRa.Business.MicroCourse.MicroCourseOperation.Instance.VideoSynthesisFinish += RefreshItem;
        }



        public override void Inital(object obj)
        {
            // The list is stopped before the new argument is stored and the data is reloaded.
            UcSyncList.Stop();

            this.obj = obj;


            // A failure while re-queuing synthesis is only logged, so the reload below still runs.
            try
            {
                VerifyDocuments();
            }
            catch (System.Exception e)
            {
                ObleFen.Logger.ErrorLog("UnSyncView.Inital():" + e.Message);
            }

            Reload();

        }

        public override void Start(object obj)
        {
            // Held through a WeakReference, so the shared holder does not keep the view from being
            // collected.
            SingleObject.obj.syncView = new WeakReference(this);
            UcSyncList.Select();
        }

        public override void Stop()
        {
            base.Stop();
            UcSyncList.Stop();
        }




        public void Reload()
        {
            // Off the UI thread, the method re-enters itself through Invoke, which blocks the
            // caller until the UI thread has run it.
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    Reload();
                }));
            }
            else
            {
                if (!isload) return;

                if (CenterCtrl.Instance.FrmMain.WindowState == FormWindowState.Minimized) return;

                // Example: a list row 632 pixels high gives 632 / 158 = 4, which is raised to 10;
                // a row 1896 pixels high gives 12.
                PageEachCount = Math.Max(GetItemCountMaxForPage(), 10);
                // The controller fills the list for the first page and returns the total item
                // count, not the count on that page.
                int count = DalbedexSyncCtrl.Instance.Initial(UcSyncList, obj as string, PageEachCount);

                if (count > 0)
                {
                    UcSyncHead.Visible = true;
                    UcSyncPageConctrl.Visible = true;
                    UcSyncHead.initial(0);
                    // Unlike RefreshItem, which passes a computed page, Reload passes -1 as the
                    // page argument.
                    UcSyncPageConctrl.Initial(count, PageEachCount, -1);
                }
                else
                {
                    UcSyncHead.Visible = false;
                    UcSyncPageConctrl.Visible = false;
                }
            }
        }

  

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            isload = true;
            // Handlers are attached here, once the control has loaded. The list's refresh request
            // goes through UcSyncList_RefreshItem, which marshals to the UI thread.
            UcSyncList.RefreshItem += UcSyncList_RefreshItem;
            UcSyncHead.Event_AllSelect += UcSyncHead_Event_AllSelect;
            UcSyncHead.Event_AllCancel += UcSyncHead_Event_AllCancel;
            UcSyncHead.Event_AllDelete += UcSyncHead_Event_AllDelete;
            UcSyncHead.Event_AllStart += UcSyncHead_Event_AllStart;
            UcSyncHead.Event_AllStop += UcSyncHead_Event_AllStop;


            // This is the first load that takes effect, because isload was still false during any
            // earlier Inital call.
            Reload();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

   


        /// <summary>
        /// 点击切换编辑状态取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcSyncHead_Event_AllCancel(object sender, EventArgs e)
        {
            UcSyncList.HideCheckBoxs();
           
        }
        /// <summary>
        /// 点击切换编辑状态全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcSyncHead_Event_AllSelect(object sender, EventArgs e)
        {
            UcSyncList.ShowCheckBoxs();
        }

        ///点击全部停止按钮
        private void UcSyncHead_Event_AllStop(object sender, EventArgs e)
        {
            UcSyncList.SetStopStatus();
        }
        ///点击全部开始按钮
        private void UcSyncHead_Event_AllStart(object sender, EventArgs e)
        {
            UcSyncList.SetStartStatus();
        }



        private void UcSyncList_RefreshItem()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    UcSyncList_RefreshItem();
                }));
            }
            else
            {
                RefreshItem();
            }
        }

        private void UcSyncHead_Event_AllDelete(object sender, EventArgs e)
        {
            // When ClearDelete returns true, the page is rebuilt through Reload, which also resets
            // the pager. Otherwise a message box is shown and nothing is reloaded.
            if (DalbedexSyncCtrl.Instance.ClearDelete() == true)
            {
                Reload();
            }
            else
            {
                MessageBox.Show("当前没有选中任何要删除的文件！");
            }
        }

        private void RefreshItem()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    RefreshItem();
                }));
            }
            else
            {
                System.Console.WriteLine("=======================> 页面刷新");

                if (!isload) return;

                int currentPage = UcSyncPageConctrl.GetCurrentPage();
                // Refresh reloads the list for the current page and returns the total count, which
                // is used below to keep the pager in range.
                int count = DalbedexSyncCtrl.Instance.Refresh(UcSyncList, currentPage, PageEachCount);


                if (count > 0)
                {

                    UcSyncHead.Visible = true;
                    UcSyncPageConctrl.Visible = true;
                    // Ceiling division: a count of 25 with 10 per page gives 3 pages, and a count
                    // of 20 gives 2.
                    int total = count % PageEachCount == 0 ? count / PageEachCount : (count / PageEachCount + 1);
                    // If the current page now lies past the last page and the count is an exact
                    // multiple of the page size, the view steps back one page. Example:
                    // currentPage 3 with count 20 gives total 2 and deletePage 1, so the pager
                    // gets 2. With count 25 it gets 3.
                    int deletePage = (count % PageEachCount == 0 && currentPage > total) ? (currentPage - 2) : (currentPage - 1);
                    UcSyncPageConctrl.Initial(count, PageEachCount, deletePage + 1);
                }
                else
                {
                    UcSyncHead.Visible = false;
                    UcSyncPageConctrl.Visible = false;
                }
            }
        }

        private static void VerifyDocuments()
        {
            var lstDic = JalraTro.UpdateDatabaseHelper.QuerySQLDataList("id", "");

            for (int i = 0; i < lstDic.Count; i++)
            {
                var dicInfo = lstDic[i];

                // Records whose sphczt field is not "1" are skipped. Each remaining record's id
                // goes to VideoSynthesis with the logged-in user's id and phone.
                if (!dicInfo["sphczt"].Equals("1", StringComparison.InvariantCulture)) continue;

       
                MibeRa.Business.MicroCourse.MicroCourseOperation.Instance.VideoSynthesis(SytaRo.ProjectConfig.Instance.LoginID, SytaRo.ProjectConfig.Instance.LoginPhone, dicInfo["id"], true);
            }
        }


    

        private int GetItemCountMaxForPage()
        {
            // Row 2 of the content table holds the list. Each item is taken as 158 pixels tall,
            // and the integer division rounds down.
            var infos=TlpContent.GetRowHeights();
            var height = infos[2];


            int minHeight = 158;

            return height / minHeight;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The handler is removed only when disposing, pairing with the constructor's
            // subscription.
            if (disposing) MibeRa.Business.MicroCourse.MicroCourseOperation.Instance.VideoSynthesisFinish -= RefreshItem;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TlpContent = new TableLayoutPanel();
            this.TlpPage = new TableLayoutPanel();
            this.UcSyncPageConctrl = new UcSyncPageConctrl();
            this.TlpHead = new TableLayoutPanel();
            this.UcSyncHead = new UcSyncHead();
            this.UcSyncList = new UcSyncList();
            this.TlpContent.SuspendLayout();
            this.TlpPage.SuspendLayout();
            this.TlpHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpContent
            // 
            this.TlpContent.ColumnCount = 1;
            this.TlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpContent.Controls.Add(this.TlpPage, 0, 3);
            this.TlpContent.Controls.Add(this.TlpHead, 0, 1);
            this.TlpContent.Controls.Add(this.UcSyncList, 0, 2);
            this.TlpContent.Dock = DockStyle.Fill;
            this.TlpContent.Location = new Point(0, 0);
            this.TlpContent.Margin = new Padding(2);
            this.TlpContent.Name = "TlpContent";
            this.TlpContent.RowCount = 5;
            this.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.TlpContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.TlpContent.Size = new Size(1145, 624);
            this.TlpContent.TabIndex = 1;
            // 
            // TlpPage
            // 
            this.TlpPage.BackColor = SystemColors.Control;
            this.TlpPage.ColumnCount = 3;
            this.TlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 364F));
            this.TlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpPage.Controls.Add(this.UcSyncPageConctrl, 1, 0);
            this.TlpPage.Dock = DockStyle.Fill;
            this.TlpPage.Location = new Point(2, 562);
            this.TlpPage.Margin = new Padding(2);
            this.TlpPage.Name = "TlpPage";
            this.TlpPage.RowCount = 1;
            this.TlpPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpPage.Size = new Size(1141, 44);
            this.TlpPage.TabIndex = 2;
            // 
            // UcSyncPageConctrl
            // 
            this.UcSyncPageConctrl.BackColor = Color.White;
            this.UcSyncPageConctrl.Dock = DockStyle.Fill;
            this.UcSyncPageConctrl.Location = new Point(390, 2);
            this.UcSyncPageConctrl.Margin = new Padding(2);
            this.UcSyncPageConctrl.Name = "UcSyncPageConctrl";
            this.UcSyncPageConctrl.Size = new Size(360, 40);
            this.UcSyncPageConctrl.TabIndex = 0;
            // 
            // TlpHead
            // 
            this.TlpHead.BackColor = SystemColors.Control;
            this.TlpHead.ColumnCount = 3;
            this.TlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.TlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.TlpHead.Controls.Add(this.UcSyncHead, 1, 0);
            this.TlpHead.Dock = DockStyle.Fill;
            this.TlpHead.Location = new Point(2, 27);
            this.TlpHead.Margin = new Padding(2);
            this.TlpHead.Name = "TlpHead";
            this.TlpHead.RowCount = 1;
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.TlpHead.Size = new Size(1141, 36);
            this.TlpHead.TabIndex = 3;
            // 
            // UcSyncHead
            // 
            this.UcSyncHead.BackColor = Color.Transparent;
            this.UcSyncHead.Dock = DockStyle.Fill;
            this.UcSyncHead.Font = new Font("微软雅黑", 10.2F);
            this.UcSyncHead.Location = new Point(154, 3);
            this.UcSyncHead.Margin = new Padding(4, 3, 4, 3);
            this.UcSyncHead.Name = "UcSyncHead";
            this.UcSyncHead.Size = new Size(833, 30);
            this.UcSyncHead.TabIndex = 0;
            // 
            // UcSyncList
            // 
            this.UcSyncList.BackColor = SystemColors.Control;
            this.UcSyncList.Dock = DockStyle.Fill;
            this.UcSyncList.Location = new Point(0, 65);
            this.UcSyncList.Margin = new Padding(0);
            this.UcSyncList.Name = "UcSyncList";
            this.UcSyncList.Size = new Size(1145, 495);
            this.UcSyncList.TabIndex = 4;
            // 
            // UcSyncView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.TlpContent);
            this.Name = "UcSyncView";
            this.Size = new Size(1145, 624);
            this.TlpContent.ResumeLayout(false);
            this.TlpPage.ResumeLayout(false);
            this.TlpHead.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
