/*
 * Shows one upload item in a sync list as a rounded WinForms card with a checkbox, a preview, an
 * info panel and an operation menu, all tied to one DalbedexModel. Initial binds the card to a
 * model: it detaches the previous model's upload events, attaches the new ones and sets the shown
 * status from the shared UploadQueue. The menu's start, stop and delete events drive the model's
 * upload. Upload progress and completion arrive as model events that are moved onto the UI thread
 * before the card changes. A preview click builds a row object from the model's SQLData and passes
 * it to MicroCourseCtrl.
 */
using DalbedexCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalviRex;
using JalraTro;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.LoginCtrls;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public class UcSyncItem : UserControl
    {
		private UcResourcePreview UrpPreview;
        private TableLayoutPanel TlpSyncItem;
        private TableLayoutPanel TlpPreview;
        public UcMenuOptrationSync UcMenuOptrationSync;
        public UcSyncInfos UcInfo;
        private TableLayoutPanel TlpOperation;
        /// <summary>
        /// Column 1 of TlpSyncItem holds this checkbox, and its width doubles as the visibility
        /// flag: SyncDelete and UploadCompleted treat a width of exactly 30 as "checkbox shown".
        /// </summary>
        private CCheckBoxb CmbSelect;

        public DalbedexModel CurLukeModel { get; set; }
        /// <summary>
        /// Raised with the item's SQLData "id" and whether the checkbox column is currently shown.
        /// </summary>
        public event Action<string, bool> DeleteItemHandler;

        private IContainer components = null;

        public UcSyncItem()
        {
            InitializeComponent();

            ControlsStyle.SetSubControlsFont(this);

            // The menu is created in code and placed in row 1 of TlpOperation, below the 8-pixel
            // spacer row 0.
            UcMenuOptrationSync = new UcMenuOptrationSync();
            TlpOperation.Controls.Add(UcMenuOptrationSync, 0, 1);
            UcMenuOptrationSync.Height = 30;
            UcMenuOptrationSync.Anchor = AnchorStyles.Left | AnchorStyles.Right; 
            UcMenuOptrationSync.SyncDelete += SyncDelete;
            UcMenuOptrationSync.SyncStart += SyncStart;
            UcMenuOptrationSync.SyncStop += SyncStop;

            this.SizeChanged += UcSyncItem_SizeChanged;
            UrpPreview.Click += UrpPreview_Click;
            UrpPreview.BtnPlay.Click += UrpPreview_Click;
        }

        public void Initial(DalbedexModel localModel)
        {
            // Detaching from the old model and zeroing the progress bar keeps a reused card from
            // showing events of the model it held before.
            if (CurLukeModel != null)
            {
                UcInfo.SetProgress(0);
                CurLukeModel.UploadCompletedHandler -= UploadCompleted;
                CurLukeModel.UploadPercentChangedHandler -= UploadPercentChanged;
            }
            CurLukeModel = localModel;
            // A null model returns after detaching, so the child controls keep showing the
            // previous model's data.
            if (CurLukeModel == null) return;
            CurLukeModel.UploadCompletedHandler += UploadCompleted;
            CurLukeModel.UploadPercentChangedHandler += UploadPercentChanged;

            CmbSelect.Checked = localModel.isSelect;
            UcMenuOptrationSync.Initial(localModel);
            UcInfo.Initial(localModel);

            UrpPreview.Initial(localModel, new PicOption() { FilesizeVisible = false, ShareVisible = true, TimeVisible = true });
            // The menu starts in the stopped state. Status is "waiting" if the id is queued,
            // otherwise "nostart". If the model is already uploading, the menu switches to
            // uploading, and the status becomes "uploading" only when the id equals
            // UploadQueue.UploadID; otherwise it stays "waiting".
            UcMenuOptrationSync.SetUploadStop();
            if(DalbedexCommon.UploadQueue.Instance.queue.Contains(localModel.SQLData["id"]))
            {
                UcInfo.SetUploadStatus(UploadStatus.waiting, 0);
            }
            else
            {
                UcInfo.SetUploadStatus(UploadStatus.nostart, 0);
            }
            if (localModel.IsUpload())
            {
                UcMenuOptrationSync.SetUploading();
                if (localModel.SQLData["id"].Equals(DalbedexCommon.UploadQueue.Instance.UploadID, StringComparison.InvariantCulture))
                    UcInfo.SetUploadStatus(UploadStatus.uploading, 0);
                else
                    UcInfo.SetUploadStatus(UploadStatus.waiting, 0);
            }
        }

        public void Stop()
        {
            UrpPreview.Stop();
        }

        public void StopWtch()
        {
           
        }

        public void hideCheckbox()
        {
            // A width of 0 hides the checkbox; showCheckbox restores it to 30, the value the
            // delete paths compare against.
            TlpSyncItem.ColumnStyles[1].Width = 0;
        }

        public void showCheckbox()
        {
            TlpSyncItem.ColumnStyles[1].Width = 30;
        }

        public void checkedBox()
        {
            CmbSelect.Checked = true;
        }

        public void setStart()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.BackColor = Color.White;
            // Region clips the control to a rounded rectangle of radius 10. It does not follow
            // resizes, so UcSyncItem_SizeChanged rebuilds it.
            GraphicsPath graphicsPath = ControlsStyle.GetRoundedRectPath(this.ClientRectangle, 10);

            this.Region = new Region(graphicsPath);
        }

		#region 同步管理操作
        private void SyncDelete()
        {
            if (DeleteItemHandler != null)
            {
                    // The flag is true only when the checkbox column width is exactly 30, as after
                    // showCheckbox or the designer default.
                    DeleteItemHandler(CurLukeModel.SQLData["id"], (TlpSyncItem.ColumnStyles[1].Width == 30));
            }
        }
        internal void SyncStart()
        {
            // A call from another thread re-enters itself through Invoke so that it runs on the UI
            // thread.
            if (UcMenuOptrationSync.InvokeRequired)  this.Invoke(new Action(() => { SyncStart(); }));
            else
            {
                // Start is skipped if the model already reports an upload. The task posts the
                // "uploading" status through Invoke, which waits for the UI thread, and then runs
                // Upload on a pool thread.
                if (!CurLukeModel.IsUpload())
                {
                    UcMenuOptrationSync.SetUploading();
                    Task t = new Task(() => {
                        this.Invoke(new Action(() => { UcInfo.SetUploadStatus(UploadStatus.uploading, 0); }));
                        CurLukeModel.Upload();
                    });
                    t.Start();
                }
            }
        }
        private void SyncStop()
        {
            // Stopping resets both the status and the progress bar to 0, so a later start begins
            // from an empty bar.
            CurLukeModel.StopUpload();
            UcInfo.SetUploadStatus(UploadStatus.nostart, 0);
            UcInfo.SetProgress(0);
        }
        private void UcSyncItem_SizeChanged(object sender, EventArgs e)
        {
            GraphicsPath graphicsPath = ControlsStyle.GetRoundedRectPath(this.ClientRectangle,10);

            this.Region = new Region(graphicsPath);
        }

        private void UrpPreview_Click(object sender, EventArgs e)
        {
            // IsShow is set true just before the test, so the body runs on every click.
            UrpPreview.IsShow = true;
            if (UrpPreview.IsShow)
            {
                Dictionary<string, string> sqlDic = CurLukeModel.SQLData;
                // These keys are read with the dictionary indexer, so a SQLData without any of
                // them throws KeyNotFoundException. Only "ddxx" is checked first.
                HOSearchMyWkxxListV2_Rows_sub hsmtr = new HOSearchMyWkxxListV2_Rows_sub()
                {
                    id = sqlDic["id"],
                    wkmc = sqlDic["wkmc"],
                    wkfm = sqlDic["spfm"],
                    zsc = sqlDic["zsc"],
                    xd = sqlDic["xd"],
                    nj = sqlDic["nj"],
                    km = sqlDic["km"],
                    createtime = sqlDic["cjsj"],
                    gkfw = sqlDic["gkfw"],
                    zt = sqlDic["zt"]
                };
                // The "zjml" field is parsed into a dictionary. Its "title" becomes jczjmlmc, or
                // an empty string when absent.
                Dictionary<string, string> jzml = UpdateDatabaseHelper.StringToChildDictionary(sqlDic["zjml"]);
                if (jzml.ContainsKey("title"))
                {
                    hsmtr.jczjmlmc = jzml["title"];
                }
                else
                {
                    hsmtr.jczjmlmc = "";
                }

                List<HOZsdList_sub> zsdLists = new List<HOZsdList_sub>();
                // Entries without "title" are skipped. For example, three "zsd" entries where one
                // lacks a title yield two HOZsdList_sub items. "bq" below follows the same rule.
                List<Dictionary<string, string>> zsdList = UpdateDatabaseHelper.StringToListForDictionary(sqlDic["zsd"]);
                for (int j = 0; j < zsdList.Count; j++)
                {
                    Dictionary<string, string> tr = zsdList[j];
                    if (tr.ContainsKey("title"))
                    {
                        HOZsdList_sub hzs = new HOZsdList_sub() { zsdmc = tr["title"] };
                        zsdLists.Add(hzs);
                    }
                }
                hsmtr.zsdList = zsdLists;
                List<HOBqList_sub> bqs = new List<HOBqList_sub>();
                List<Dictionary<string, string>> bqList = UpdateDatabaseHelper.StringToListForDictionary(sqlDic["bq"]);
                for (int j = 0; j < bqList.Count; j++)
                {
                    Dictionary<string, string> tr = bqList[j];
                    if (tr.ContainsKey("title"))
                    {
                        HOBqList_sub hbt = new HOBqList_sub() { bqmc = tr["title"] };
                        bqs.Add(hbt);
                    }
                }
                hsmtr.bqList = bqs;
                hsmtr.ddxxList = new List<HODdxxList_sub>();
                // "ddxx" is optional. Each titled entry maps its "id" to ddsj and its "title" to
                // ddnr.
                if (sqlDic.Keys.Contains("ddxx"))
                {
                    List<Dictionary<string, string>> ddxxes = UpdateDatabaseHelper.StringToSubListForDictionary(sqlDic["ddxx"]);
                    for (int j = 0; j < ddxxes.Count; j++)
                    {
                        Dictionary<string, string> ddxx = ddxxes[j];
                        if (ddxx.ContainsKey("title"))
                        {
                            HODdxxList_sub hbt = new HODdxxList_sub() { ddsj = ddxx["id"], ddnr = ddxx["title"] };
                            hsmtr.ddxxList.Add(hbt);
                        }
                    }
                }
                // Data is assigned before BroadShow, so the receiver gets the object just built.
                CurLukeModel.Data = hsmtr;

                MicroCourseCtrl.Instance.BroadShow(UrpPreview, CurLukeModel);
            }
        }
        #endregion

        #region 选框操作
        private void cbSyncItem_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is wired to Click, not CheckedChanged, and reports the item id with the
            // checkbox's current state.
            DalbedexSyncCtrl.Instance.CheckedData(CurLukeModel.SQLData["id"], CmbSelect.Checked);
        }
        #endregion

        private void UploadCompleted()
        {
            if(this.InvokeRequired)
                this.Invoke(new Action(() => { UploadCompleted(); }));
            else
            {
                // The id is cleared from the sync controller before the delete event, so the list
                // drops the finished item.
                var localId = CurLukeModel.SQLData["id"];
                DalbedexSyncCtrl.Instance.ClearDeleteById(localId);
                DeleteItemHandler?.Invoke(localId, (TlpSyncItem.ColumnStyles[1].Width == 30));
            }
        }

        private void UploadPercentChanged(UploadModel obj)
        {
            //refresh progress bar
            if (this.InvokeRequired)
                this.Invoke(new Action(() => { UploadPercentChanged(obj); }));
            else
            {
                // While uploading, speed and percentage are shown, with the percentage truncated
                // by the int cast (42.9 becomes 42). Failure shows "syncfail". Other statuses
                // leave the display unchanged.
                if(obj.status == UploadModel.UploadModelStatus.uploading)
                {
                    UcInfo.SetUploadStatus(UploadStatus.uploading, obj.speed);
                    UcInfo.SetProgress((int)obj.percentage);
                }
                else if (obj.status == UploadModel.UploadModelStatus.fail)
                {
                    UcInfo.SetUploadStatus(UploadStatus.syncfail, 0);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; base.Dispose disposes the
            // child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TlpSyncItem's six columns are an 8-pixel margin, the 30-pixel checkbox, the 213-pixel
        /// preview, the info panel filling the rest, the 120-pixel operation column and a 22-pixel
        /// margin.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcSyncItem));
            this.TlpSyncItem = new TableLayoutPanel();
            this.TlpPreview = new TableLayoutPanel();
            this.UrpPreview = new UcResourcePreview();
            this.TlpOperation = new TableLayoutPanel();
            this.UcInfo = new UcSyncInfos();
            this.CmbSelect = new CCheckBoxb();
            this.TlpSyncItem.SuspendLayout();
            this.TlpPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpSyncItem
            // 
            this.TlpSyncItem.ColumnCount = 6;
            this.TlpSyncItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.TlpSyncItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.TlpSyncItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 213F));
            this.TlpSyncItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpSyncItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.TlpSyncItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            this.TlpSyncItem.Controls.Add(this.TlpPreview, 2, 0);
            this.TlpSyncItem.Controls.Add(this.TlpOperation, 4, 0);
            this.TlpSyncItem.Controls.Add(this.UcInfo, 3, 0);
            this.TlpSyncItem.Controls.Add(this.CmbSelect, 1, 0);
            this.TlpSyncItem.Dock = DockStyle.Fill;
            this.TlpSyncItem.Location = new Point(0, 0);
            this.TlpSyncItem.Margin = new Padding(2);
            this.TlpSyncItem.Name = "TlpSyncItem";
            this.TlpSyncItem.RowCount = 1;
            this.TlpSyncItem.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpSyncItem.Size = new Size(822, 170);
            this.TlpSyncItem.TabIndex = 1;
            // 
            // TlpPreview
            // 
            this.TlpPreview.ColumnCount = 1;
            this.TlpPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpPreview.Controls.Add(this.UrpPreview, 0, 1);
            this.TlpPreview.Dock = DockStyle.Fill;
            this.TlpPreview.Location = new Point(40, 2);
            this.TlpPreview.Margin = new Padding(2);
            this.TlpPreview.Name = "TlpPreview";
            this.TlpPreview.RowCount = 3;
            this.TlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.TlpPreview.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.TlpPreview.Size = new Size(209, 166);
            this.TlpPreview.TabIndex = 1;
            // 
            // UrpPreview
            // 
            this.UrpPreview.BackColor = Color.Transparent;
            this.UrpPreview.BackgroundImage = ((Image)(resources.GetObject("UrpPreview.BackgroundImage")));
            this.UrpPreview.BackgroundImageLayout = ImageLayout.Stretch;
            this.UrpPreview.Cursor = Cursors.Hand;
            this.UrpPreview.Dock = DockStyle.Fill;
            this.UrpPreview.IsShow = false;
            this.UrpPreview.Location = new Point(2, 10);
            this.UrpPreview.Margin = new Padding(2);
            this.UrpPreview.Name = "UrpPreview";
            this.UrpPreview.Size = new Size(205, 146);
            this.UrpPreview.TabIndex = 0;
            // 
            // TlpOperation
            // 
            this.TlpOperation.AutoSize = true;
            this.TlpOperation.ColumnCount = 1;
            this.TlpOperation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TlpOperation.Dock = DockStyle.Fill;
            this.TlpOperation.Location = new Point(702, 2);
            this.TlpOperation.Margin = new Padding(0);
            this.TlpOperation.Name = "TlpOperation";
            this.TlpOperation.RowCount = 2;
            this.TlpOperation.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.TlpOperation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpOperation.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.TlpOperation.Size = new Size(96, 166);
            this.TlpOperation.TabIndex = 2;
            // 
            // UcInfo
            // 
            this.UcInfo.Dock = DockStyle.Fill;
            this.UcInfo.ImeMode = ImeMode.Disable;
            this.UcInfo.Location = new Point(253, 2);
            this.UcInfo.Margin = new Padding(2);
            this.UcInfo.Name = "UcInfo";
            this.UcInfo.Size = new Size(445, 166);
            this.UcInfo.TabIndex = 3;
            // 
            // CmbSelect
            // 
            this.CmbSelect.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.CmbSelect.BackColor = Color.Transparent;
            this.CmbSelect.Checked = false;
            this.CmbSelect.Font = new Font("Microsoft YaHei", 14F);
            this.CmbSelect.ForeColor = Color.FromArgb(163, 172, 191);
            this.CmbSelect.Image = ((Image)(resources.GetObject("CmbSelect.Image")));
            this.CmbSelect.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmbSelect.Location = new Point(11, 72);
            this.CmbSelect.Name = "CmbSelect";
            this.CmbSelect.Size = new Size(24, 26);
            this.CmbSelect.TabIndex = 4;
            this.CmbSelect.TextAlign = ContentAlignment.TopCenter;
            this.CmbSelect.Click += new EventHandler(this.cbSyncItem_CheckedChanged);
            // 
            // UcSyncItem
            // 
            this.Dock = DockStyle.Fill;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.TlpSyncItem);
            this.Margin = new Padding(2);
            this.Name = "UcSyncItem";
            this.Size = new Size(822, 170);
            this.TlpSyncItem.ResumeLayout(false);
            this.TlpSyncItem.PerformLayout();
            this.TlpPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
