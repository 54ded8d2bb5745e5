/*
 * Shows one recording as a row with a selection checkbox, a preview, an info panel and an option
 * menu that starts, stops or deletes the upload of its lukeModel. initial must bind the model
 * first, since every handler reads data.sqlData["id"]. Upload progress and completion come back
 * through callbacks stored on the model, are marshalled onto the UI thread and update the info
 * panel. Completion and the delete button both report the id upward through deleteItemHandler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using AxWMPLib;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Global;
using EvdaVo.UItool;
using EvdaVo.Contrlers.DealContrls;
using JalraTro;
using System.Runtime.ExceptionServices;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public partial class CLukeSyncItem : UserControl
    {
        public lukeModel data;
        public CLukeSyncItem()
        {
            InitializeComponent();

            // The menu is built in code and placed in row 1 of tableLayoutPanel3, the stretching
            // row under the 8-pixel top row.
            cLukeOptMenuBase1 = new CLukeOptMenuSync();
            tableLayoutPanel3.Controls.Add(cLukeOptMenuBase1, 0, 1);
            this.cLukeOptMenuBase1.Height = 30;
            this.cLukeOptMenuBase1.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            cLukeOptMenuBase1.DeleteHandler += CLukeOptMenuBase1_DeleteHandler;
            cLukeOptMenuBase1.StartHandler += CLukeOptMenuBase1_StartHandler;
            cLukeOptMenuBase1.StopHandler += CLukeOptMenuBase1_StopHandler;

            this.SizeChanged += CLukeItem_SizeChanged;
            cPicMvPrew1.Click += CPicMvPrew1_Click;
            cPicMvPrew1.bShow.Click += CPicMvPrew1_Click;
        }

        private void CLukeOptMenuBase1_StopHandler(object sender, EventArgs e)
        {
            // Resets the panel to not started with zero progress; the menu's state is not changed
            // here.
            data.stopUpload();
            cLukeInfos1.setUploadStatus(UploadStatus.nostart, 0);
            cLukeInfos1.setProgress(0);
        }

        /// <summary>
        /// Skipped while data already reports an upload. Otherwise the menu switches to uploading,
        /// then a background task sets the panel to uploading through Invoke and runs data.upload()
        /// off the UI thread. Progress returns through uploadPercentChanged. The method is public
        /// so the list can start every item.
        /// </summary>
        public void CLukeOptMenuBase1_StartHandler(object sender, EventArgs e)
        {
            if (!data.isUpload())
            {
                this.Invoke(new Action(() => { cLukeOptMenuBase1.SetUploading(); }));
                Task t = new Task(() =>
                {
                    this.Invoke(new Action(() => { cLukeInfos1.setUploadStatus(UploadStatus.uploading, 0); }));
                    data.upload();

                });
                t.Start();

            }
        }
        public DeleteItemHandler deleteItemHandler = null;

        void CLukeOptMenuBase1_DeleteHandler(object sender, EventArgs e)
        {
            if (deleteItemHandler != null)
            {
                // Width 30 is what showCheckbox sets and 0 what hideCheckbox sets, so this passes
                // whether the checkbox column is showing.
                deleteItemHandler(data.sqlData["id"], this.tableLayoutPanel1.ColumnStyles[1].Width == 30);
            }
        }

        public void initial(lukeModel data)
        {
            this.data = data;
            this.data.uploadPercentChangedHandler = this.uploadPercentChanged;
            this.data.uploadCompletedHandler = this.uploadCompleted;
            // Setting Checked raises CheckedChanged, and so reports to LukeSyncCtrl, only when
            // isselect differs from the box's current state.
            this.cbSyncItem.Checked = data.isselect;
            cLukeOptMenuBase1.initial(data);
            cLukeInfos1.initial(data);
            cPicMvPrew1.initial(data, new PicOption() { filesizeVisible = false, shareVisible = true, timeVisible = true });
            cLukeOptMenuBase1.SetUploadStop();

            // An id in the upload queue shows waiting, otherwise not started. If the model is
            // uploading, only the queue's current uploadid shows uploading and other ids show
            // waiting. Example: A and B both uploading with uploadid A gives A uploading and B
            // waiting.
            if (UploadQueue.uploadModel.queue.Contains(data.sqlData["id"]))
            {
                cLukeInfos1.setUploadStatus(UploadStatus.waiting, 0);
            }
            else
            {
                cLukeInfos1.setUploadStatus(UploadStatus.nostart, 0);
            }

            if (data.isUpload())
            {
                cLukeOptMenuBase1.SetUploading();
                if (data.sqlData["id"].Equals(UploadQueue.uploadModel.uploadid))
                {
                    cLukeInfos1.setUploadStatus(UploadStatus.uploading, 0);
                }
                else
                {
                    cLukeInfos1.setUploadStatus(UploadStatus.waiting, 0);
                }
            }
        }

        public void Stop()
        {
            cPicMvPrew1.Stop();
        }

        /// <summary>
        /// Acts only when called from a thread other than the control's own; a call on the UI
        /// thread does nothing. The id is cleared in LukeSyncCtrl and then reported through
        /// deleteItemHandler like a deletion.
        /// </summary>
        void uploadCompleted()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                    {
                        string id = data.sqlData["id"];
                        LukeSyncCtrl.Current.ClearDeleteById(id);
                        if (deleteItemHandler != null)
                        {
                            deleteItemHandler(id, this.tableLayoutPanel1.ColumnStyles[1].Width == 30);
                        }
                    }));
            }
        }

        /// <summary>
        /// Same thread condition as uploadCompleted. The percentage is truncated, so 45.8 shows 45.
        /// Statuses other than uploading and fail change nothing.
        /// </summary>
        void uploadPercentChanged(UploadModel obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    if (obj.status == UploadModel.UploadModelStatus.uploading)
                    {
                        cLukeInfos1.setUploadStatus(UploadStatus.uploading, obj.speed);
                        cLukeInfos1.setProgress((int)obj.percentage);
                    }
                    else if (obj.status == UploadModel.UploadModelStatus.fail)
                    {
                        cLukeInfos1.setUploadStatus(UploadStatus.syncfail, 0);
                    }
                }));
            }
        }

        public void StopWtch()
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BackColor = Color.White;
            GraphicsPath g = UtlCtrlPath.GetRoundedRectPath(this.ClientRectangle, 10);
            this.Region = new Region(g);
        }

        void CLukeItem_SizeChanged(object sender, EventArgs e)
        {
            // Rebuilt on every resize because the region comes from the current ClientRectangle
            // and would otherwise clip the row to its old size.
            GraphicsPath g = UtlCtrlPath.GetRoundedRectPath(this.ClientRectangle, 10);
            this.Region = new Region(g);
        }
        public delegate void DeleteItemHandler(string id, bool checkBoxVisible);

        /// <summary>
        /// Copies sqlData into a RalviRex row, stores it on data.data and hands it to MyLukeCtrl to
        /// show. Each key read by indexer must exist, or KeyNotFoundException is thrown.
        /// </summary>
        void CPicMvPrew1_Click(object sender, EventArgs e)
        {
            cPicMvPrew1.IsShow = true;
            if (cPicMvPrew1.IsShow)
            {
                Dictionary<string, string> dict = data.sqlData;
                RalviRex.HOSearchMyWkxxList_Rows_sub rows = new RalviRex.HOSearchMyWkxxList_Rows_sub();
                rows.id = dict["id"];
                rows.wkmc = dict["wkmc"];
                rows.wkfm = dict["spfm"];
                rows.zsc = dict["zsc"];
                rows.xd = dict["xd"];
                rows.nj = dict["nj"];
                rows.km = dict["km"];
                rows.createtime = dict["cjsj"];
                rows.gkfw = dict["gkfw"];
                rows.zt = dict["zt"];

                Dictionary<string, string> dictZj = SqlModel.stringToChildDictionary(dict["zjml"]);
                if (dictZj.ContainsKey("title"))
                {
                    rows.jczjmlmc = dictZj["title"];
                }
                else
                {
                    rows.jczjmlmc = "";
                }

                // zsd and bq entries without a title are skipped, just as zjml without a title
                // gives an empty chapter name.
                List<RalviRex.HOZsdList_sub> zsdList = new List<RalviRex.HOZsdList_sub>();
                List<Dictionary<string, string>> zsdListDict = SqlModel.stringToListForDictionary(dict["zsd"]);
                for (int k = 0; k < zsdListDict.Count; k++)
                {
                    Dictionary<string, string> zsdListDictItem = zsdListDict[k];
                    if (zsdListDictItem.ContainsKey("title"))
                    {
                        RalviRex.HOZsdList_sub zsdListItem = new RalviRex.HOZsdList_sub();
                        zsdListItem.zsdmc = zsdListDictItem["title"];
                        zsdList.Add(zsdListItem);
                    }
                }
                rows.zsdList = zsdList;

                List<RalviRex.HOBqList_sub> bqList = new List<RalviRex.HOBqList_sub>();
                List<Dictionary<string, string>> bqListDict = SqlModel.stringToListForDictionary(dict["bq"]);
                for (int k = 0; k < bqListDict.Count; k++)
                {
                    Dictionary<string, string> bqListDictItem = bqListDict[k];
                    if (bqListDictItem.ContainsKey("title"))
                    {
                        RalviRex.HOBqList_sub bqListItem = new RalviRex.HOBqList_sub();
                        bqListItem.bqmc = bqListDictItem["title"];
                        bqList.Add(bqListItem);
                    }
                }
                rows.bqList = bqList;
                data.data = rows;
                MyLukeCtrl.Current.BroadShow(cPicMvPrew1, data);
            }
        }

        public void hideCheckbox()
        {
            this.tableLayoutPanel1.ColumnStyles[1].Width = 0;
        }
        public void showCheckbox()
        {
            this.tableLayoutPanel1.ColumnStyles[1].Width = 30;
        }

        public void checkedBox()
        {
            this.cbSyncItem.Checked = true;
        }
        /// <summary>
        /// Every change, whether from the user or from code, is forwarded to LukeSyncCtrl with the
        /// row id.
        /// </summary>
        private void cbSyncItem_CheckedChanged(object sender, EventArgs e)
        {
            LukeSyncCtrl.Current.CheckedData(data.sqlData["id"], this.cbSyncItem.Checked);
        }

        public void setStart()
        {
            
        }
    }
}
