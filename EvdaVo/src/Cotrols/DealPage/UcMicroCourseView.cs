/*
 * Hosts a paged list view with a search box, a header and a pager, and keeps their counts in step
 * with the shared MicroCourseCtrl controller. Inital runs on the main form's UI thread: it stops
 * the item view, has the controller fill it for a search string, and passes the returned count to
 * the header and pager. After load, two controller events deliver data objects whose counts are
 * pushed to the same header and pager. ReloadItem reruns Inital when a visible item's id matches.
 */
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.HardwareHelper;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealPage
{
    /// <summary>
    /// 微课
    /// </summary>
    public class UcMicroCourseView : UcBaseView
    {
        private TableLayoutPanel TlpHead;
        private TableLayoutPanel TlpSearch;
        private TableLayoutPanel TlpNumPage;
        private UcPage CpcPageNumber;
        private TableLayoutPanel TlpTabPage;
        private UcMicroCourseHead UcDalbedexHead;
        private UcSearch UcSearch;
        private UcMicroCourseContent UcDalbedexItem;
        private System.ComponentModel.IContainer components = null;

        public UcMicroCourseView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="obj">搜索的内容</param>
        public override void Inital(object obj)
        {
            // The Invoke is synchronous, so the caller waits until the list is rebuilt; a
            // non-string obj makes the cast throw, while null passes through as the search value.
            CenterCtrl.Instance.FrmMain.Invoke(new Action(() =>
            {
                UcDalbedexItem.Stop();

                int num = MicroCourseCtrl.Instance.Intial(UcDalbedexItem, (string)obj, CpcPageNumber);

                // Only -1 counts as failure; any other value, 0 included, goes on to the header
                // and pager.
                if (num == -1)
                {
                    ObleFen.Logger.ErrorLog(string.Format("UcClassView.Intial():初始化异常 ===> num:{0}", num));
                    MessageBox.Show("我的微课初始化异常，请重启程序");
                }
                else
                {
                    UcDalbedexHead.Initial(num);
                    CpcPageNumber.Initial(num);
                }
            }));
        }

        /// <summary>
        /// Stores only a weak reference, so the shared holder does not keep this control alive.
        /// </summary>
        public override void Start(object obj)
        {
            // 记录
            SingleObject.obj.myWkView = new WeakReference(this);
        }

        public override void RecoveryChgPage(object obj)
        {
            this.Invoke(new Action(() =>
            {
                // Operation data is matched first and does nothing; only display data updates the
                // counts, and any other object, or null, is ignored.
                var current = obj as MicroCourseData;
                if (current is MicroCourseOperationData)
                {
                }
                else if (current is MicroCourseDisplayData)
                {
                    int num = (current as MicroCourseDisplayData).Num;
                    int locUnSyncNum = (current as MicroCourseDisplayData).LocUnSyncNum;

                    UcDalbedexHead.SetMicroCourseCount(num, locUnSyncNum);
                    CpcPageNumber.ModifyData(num);
                }
            }));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers are attached on load, so events raised before the control loads are not
            // received here.
            MicroCourseCtrl.Instance.ChgTypeHandler += Current_ChgTypeHandler;
            MicroCourseCtrl.Instance.QuryChgHandler += SeverQueryChHand;
        }

        void Current_ChgTypeHandler(object sender, EventArgs e)
        {
            RecoveryChgPage(sender);
        }

        void SeverQueryChHand(object obj, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                var currentAction = obj as MicroCourseDisplayData;
                if (currentAction != null)
                {
                    int num = currentAction.Num;
                    int locUnSyncNum = currentAction.LocUnSyncNum;
                    UcDalbedexHead.SetMicroCourseCount(num, locUnSyncNum);
                    // Unlike RecoveryChgPage, the pager also gets the query's sub-page.
                    CpcPageNumber.ModifySeverQueryData(num, currentAction.QurySubPage);

                }
            }));
        }

        /// <summary>
        /// Compares the "id" entry of each of the three visible slots; each match calls
        /// Inital(null), so an id shown in two slots rebuilds twice.
        /// </summary>
        public void ReloadItem(string id)
        {
            var item1 = UcDalbedexItem.cLukeItem1;
            var item2 = UcDalbedexItem.cLukeItem2;
            var item3 = UcDalbedexItem.cLukeItem3;
            if (item1.Visible && item1.DalbedexModel.SQLData["id"] == id)
            {
                Inital(null);
            }
            if (item2.Visible && item2.DalbedexModel.SQLData["id"] == id)
            {
                Inital(null);
            }
            if (item3.Visible && item3.DalbedexModel.SQLData["id"] == id)
            {
                Inital(null);
            }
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
        /// Six rows: fixed 16, 45, 40, 48 and 16 pixel rows around a stretching item row; search
        /// and pager sit centred between two 50% columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.TlpHead = new TableLayoutPanel();
            this.TlpNumPage = new TableLayoutPanel();
            this.CpcPageNumber = new UcPage();
            this.TlpSearch = new TableLayoutPanel();
            this.UcSearch = new UcSearch();
            this.TlpTabPage = new TableLayoutPanel();
            this.UcDalbedexHead = new UcMicroCourseHead();
            this.UcDalbedexItem = new UcMicroCourseContent();
            this.TlpHead.SuspendLayout();
            this.TlpNumPage.SuspendLayout();
            this.TlpSearch.SuspendLayout();
            this.TlpTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpHead
            // 
            this.TlpHead.ColumnCount = 1;
            this.TlpHead.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpHead.Controls.Add(this.TlpNumPage, 0, 4);
            this.TlpHead.Controls.Add(this.TlpSearch, 0, 1);
            this.TlpHead.Controls.Add(this.TlpTabPage, 0, 2);
            this.TlpHead.Controls.Add(this.UcDalbedexItem, 0, 3);
            this.TlpHead.Dock = DockStyle.Fill;
            this.TlpHead.Location = new Point(0, 0);
            this.TlpHead.Margin = new Padding(2);
            this.TlpHead.Name = "TlpHead";
            this.TlpHead.RowCount = 6;
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.TlpHead.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.TlpHead.Size = new Size(902, 560);
            this.TlpHead.TabIndex = 0;
            // 
            // TlpNumPage
            // 
            this.TlpNumPage.ColumnCount = 3;
            this.TlpNumPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpNumPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 364F));
            this.TlpNumPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpNumPage.Controls.Add(this.CpcPageNumber, 1, 0);
            this.TlpNumPage.Dock = DockStyle.Fill;
            this.TlpNumPage.Location = new Point(2, 498);
            this.TlpNumPage.Margin = new Padding(2);
            this.TlpNumPage.Name = "TlpNumPage";
            this.TlpNumPage.RowCount = 1;
            this.TlpNumPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpNumPage.Size = new Size(898, 44);
            this.TlpNumPage.TabIndex = 2;
            // 
            // CpcPageNumber
            // 
            this.CpcPageNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.CpcPageNumber.BackColor = Color.White;
            this.CpcPageNumber.Location = new Point(269, 6);
            this.CpcPageNumber.Margin = new Padding(2);
            this.CpcPageNumber.Name = "CpcPageNumber";
            this.CpcPageNumber.Size = new Size(360, 32);
            this.CpcPageNumber.TabIndex = 0;
            // 
            // TlpSearch
            // 
            this.TlpSearch.ColumnCount = 3;
            this.TlpSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 450F));
            this.TlpSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpSearch.Controls.Add(this.UcSearch, 1, 0);
            this.TlpSearch.Dock = DockStyle.Fill;
            this.TlpSearch.Location = new Point(2, 18);
            this.TlpSearch.Margin = new Padding(2);
            this.TlpSearch.Name = "TlpSearch";
            this.TlpSearch.RowCount = 1;
            this.TlpSearch.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpSearch.Size = new Size(898, 41);
            this.TlpSearch.TabIndex = 1;
            // 
            // UcSearch
            // 
            this.UcSearch.BackColor = Color.White;
            this.UcSearch.Dock = DockStyle.Fill;
            this.UcSearch.Location = new Point(226, 2);
            this.UcSearch.Margin = new Padding(2);
            this.UcSearch.Name = "UcSearch";
            this.UcSearch.Size = new Size(446, 37);
            this.UcSearch.TabIndex = 0;
            // 
            // TlpTabPage
            // 
            this.TlpTabPage.ColumnCount = 3;
            this.TlpTabPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.TlpTabPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpTabPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.TlpTabPage.Controls.Add(this.UcDalbedexHead, 1, 0);
            this.TlpTabPage.Dock = DockStyle.Fill;
            this.TlpTabPage.Location = new Point(2, 63);
            this.TlpTabPage.Margin = new Padding(2);
            this.TlpTabPage.Name = "TlpTabPage";
            this.TlpTabPage.RowCount = 1;
            this.TlpTabPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpTabPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.TlpTabPage.Size = new Size(898, 36);
            this.TlpTabPage.TabIndex = 3;
            // 
            // UcDalbedexHead
            // 
            this.UcDalbedexHead.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UcDalbedexHead.BackColor = Color.Transparent;
            this.UcDalbedexHead.Font = new Font("微软雅黑", 10.2F);
            this.UcDalbedexHead.Location = new Point(153, 3);
            this.UcDalbedexHead.Margin = new Padding(3, 2, 3, 2);
            this.UcDalbedexHead.Name = "UcDalbedexHead";
            this.UcDalbedexHead.Size = new Size(592, 30);
            this.UcDalbedexHead.TabIndex = 0;
            // 
            // UcDalbedexItem
            // 
            this.UcDalbedexItem.BackColor = Color.Transparent;
            this.UcDalbedexItem.Dock = DockStyle.Fill;
            this.UcDalbedexItem.Location = new Point(2, 103);
            this.UcDalbedexItem.Margin = new Padding(2);
            this.UcDalbedexItem.Name = "UcDalbedexItem";
            this.UcDalbedexItem.Size = new Size(898, 391);
            this.UcDalbedexItem.TabIndex = 4;
            // 
            // UcMicroCourseView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.TlpHead);
            this.Name = "UcMicroCourseView";
            this.Size = new Size(902, 560);
            this.TlpHead.ResumeLayout(false);
            this.TlpNumPage.ResumeLayout(false);
            this.TlpSearch.ResumeLayout(false);
            this.TlpTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
