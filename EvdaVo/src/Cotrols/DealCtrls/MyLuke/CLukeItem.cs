/*
 * One row of the lesson list. It holds a preview picture, an info panel, a status panel and an
 * operations menu, and initial fills all four from a lukeModel. initial picks the menu mode from
 * the lesson's status and whether it is local; for local lessons it also checks whether the upload
 * queue holds an uploading copy. Clicking the preview does one of three things: show a notice,
 * open the lesson page for cloud lessons, or mark the row selected and ask MyLukeCtrl.Current to
 * play it. The row is clipped to a rounded rectangle that is rebuilt on every resize.
 */
using JalraTro;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.UItool;
using EvvoZa;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public partial class CLukeItem : UserControl
    {

        #region 字段

        /// <summary>
        /// Backing value for IsSel.
        /// </summary>
        private bool issel = false;
        /// <summary>
        /// 微课矿
        /// </summary>
        public lukeModel data;
        /// <summary>
        /// Rebuilt from the model on each initial call; its getJsrz result is compared with "03"
        /// when choosing the menu mode for published lessons.
        /// </summary>
        protected MyLukeOptCtrl myLukeOptCtrl;

        #endregion

        #region 事件

        /// <summary>
        /// 选中微课触发
        /// </summary>
        public event EventHandler SelectHandler;

        #endregion

        #region 属性

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSel
        {
            get { return issel; }
            set
            {
                // Only setting true raises SelectHandler, and it does so on every such set, even
                // if the row is already selected, so a handler must be attached first. Setting
                // false raises nothing.
                issel = value;
                if (issel)
                {
                    SelectHandler(this, null);
                }
            }
        }
        #endregion

        #region 构造
        public CLukeItem()
        {
            InitializeComponent();
            this.SizeChanged += new EventHandler(CLukeItem_SizeChanged);
            // Both the picture and its bShow button go to the same handler, so either one starts
            // the same preview logic.
            this.cPicMvPrew1.Click += new EventHandler(CPicMvPrew1_Click);
            this.cPicMvPrew1.bShow.Click += new EventHandler(CPicMvPrew1_Click);
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 初始化展示
        /// </summary>
        /// <param name="data"></param>
        public void initial(lukeModel data)
        {
            myLukeOptCtrl = new MyLukeOptCtrl(data);
            // Must be set before any preview click, since the click handler reads data.
            this.data = data;
            this.cLukeOptMenuLocalDraft1.initial(data);
            // Cloud lessons map status to menu mode: DRAFT to ServerDraft; PUBLISHED to ServerPub
            // when getJsrz() returns "03", otherwise ServerAuditing; AUDITING and BACK to
            // ServerAuditing; AUDITED to Base. Any other status leaves the mode unchanged.
            if (!data.isLocal)
            {
                Contrlers.DealContrls.LukeStatus status =LukeHelper.MylukeHeper.GetLukeStatus(data.data);
                switch (status)
                {
                    case EvdaVo.Contrlers.DealContrls.LukeStatus.DRAFT:
                        this.cLukeOptMenuLocalDraft1.ChangedType("ServerDraft");
                        break;
                    case EvdaVo.Contrlers.DealContrls.LukeStatus.PUBLISHED:
                        if (myLukeOptCtrl.getJsrz() == "03")
                        {
                            this.cLukeOptMenuLocalDraft1.ChangedType("ServerPub");
                        }
                        else
                        {
                            this.cLukeOptMenuLocalDraft1.ChangedType("ServerAuditing");
                        }
                        break;
                    case EvdaVo.Contrlers.DealContrls.LukeStatus.AUDITING:
                        this.cLukeOptMenuLocalDraft1.ChangedType("ServerAuditing");
                        break;
                    case EvdaVo.Contrlers.DealContrls.LukeStatus.AUDITED:
                        this.cLukeOptMenuLocalDraft1.ChangedType("Base");
                        break;
                    case EvdaVo.Contrlers.DealContrls.LukeStatus.BACK:
                        this.cLukeOptMenuLocalDraft1.ChangedType("ServerAuditing");
                        break;
                    default:
                        break;
                }
                // The menu is initialised again after its mode is switched; the status panel then
                // receives the status together with a "1" or "0" text flag from isLocal.
                this.cLukeOptMenuLocalDraft1.initial(data);
                string isLocal = "";
                if(data.isLocal) {
                    isLocal="1";
                } else {
                    isLocal="0";
                }
                this.cLukeStatus1.initial(status,isLocal);
                this.cLukeInfos1.initial(data);
                this.cPicMvPrew1.initial(data);
            }
            else
            {
                Contrlers.DealContrls.LukeStatus status = LukeHelper.MylukeHeper.GetLukeStatus(data.data);
                // Looks up this lesson in the upload queue by its local id; a queued copy whose
                // isUpload() is true selects the Nosync menu variants.
                lukeModel updmodel = UploadQueue.uploadModel.getQueueModel(data.sqlData["id"]);
                if(updmodel!=null&&  updmodel.isUpload()) {
                    switch (status)
                    {
                        case EvdaVo.Contrlers.DealContrls.LukeStatus.DRAFT:
                            this.cLukeOptMenuLocalDraft1.ChangedType("LocalDraftNosync");
                            break;
                        case EvdaVo.Contrlers.DealContrls.LukeStatus.PUBLISHED:
                            // A published lesson needs both getJsrz() == "03" and gkfw == "01" for
                            // the shared variant; if either fails it gets the NotShare variant.
                            // Statuses other than DRAFT and PUBLISHED leave the mode unchanged.
                            if (myLukeOptCtrl.getJsrz() == "03" && data.data.gkfw == "01")
                            {
                                this.cLukeOptMenuLocalDraft1.ChangedType("LocalPubNosync");
                            }
                            else
                            {
                                this.cLukeOptMenuLocalDraft1.ChangedType("LocalPubNotShareNosync");
                            }
                            break;
                        default:
                            break;
                    }
                } else {
                    switch (status)
                    {
                        case EvdaVo.Contrlers.DealContrls.LukeStatus.DRAFT:
                            this.cLukeOptMenuLocalDraft1.ChangedType("LocalDraft");
                            break;
                        case EvdaVo.Contrlers.DealContrls.LukeStatus.PUBLISHED:
                            if (myLukeOptCtrl.getJsrz() == "03" && data.data.gkfw == "01")
                            {
                                this.cLukeOptMenuLocalDraft1.ChangedType("LocalPub");
                            }
                            else
                            {
                                this.cLukeOptMenuLocalDraft1.ChangedType("LocalPubNotShare");
                            }
                            break;
                        default:
                            break;
                    }
                }

                this.cLukeOptMenuLocalDraft1.initial(data);
                string isLocal = "";
                if (data.isLocal)
                {
                    isLocal = "1";
                }
                else
                {
                    isLocal = "0";
                }
                this.cLukeStatus1.initial(status, isLocal);
                this.cLukeInfos1.initial(data);
                this.cPicMvPrew1.initial(data);
            }
        }
        public void Stop()
        {
            // Passes the stop request on to the preview control.
            this.cPicMvPrew1.Stop();
        }
        public void StopWtch()
        {
        }
        #endregion

        #region 事件
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BackColor = Color.White;
            // The rounded clip with radius 10 comes from the current client rectangle, so it has
            // to be rebuilt whenever the size changes.
            System.Drawing.Drawing2D.GraphicsPath path = UtlCtrlPath.GetRoundedRectPath(this.ClientRectangle, 10);
            this.Region = new Region(path);
        }
        void CLukeItem_SizeChanged(object sender, EventArgs e)
        {
            // A Region keeps its fixed shape when the control resizes, so the clip is recreated
            // here for the new size.
            System.Drawing.Drawing2D.GraphicsPath path = UtlCtrlPath.GetRoundedRectPath(this.ClientRectangle, 10);
            this.Region = new Region(path);
        }
        void CPicMvPrew1_Click(object sender, EventArgs e)
        {
            //本地草稿不可查看
            if (data.isLocal && data.sqlData["sphczt"] == "1")
            {
                // A local lesson whose sqlData "sphczt" value is "1" gets a topmost modal message
                // box and no preview.
                MsgBox4 msg = new MsgBox4();
                msg.TopMost = true;
                msg.ShowDialog();
                return;
            }
            //预览云端
            else if (!data.isLocal)
            {
                // Cloud preview relies on the main form sitting exactly six parents up; that form
                // is minimised before the lesson page opens.
                FMain ll=(FMain)this.Parent.Parent.Parent.Parent.Parent.Parent;
                ll.WindowState=FormWindowState.Minimized;
                string token=Config.Current.Token;
                string loginID=Config.Current.LoginID;
                string gk=SeverGlobal.Current["teacherWeb"];
                string url="";
                // The page URL joins the teacherWeb base with the lesson id, from=01, and the
                // login id and token; each of the last two is escaped, and null is treated as
                // empty.
                url=SeverGlobal.Current["teacherWeb"]+"microLession-detail?wkid="+this.data.data.id+"&from=01&loginid="+Uri.EscapeDataString(loginID ?? "")+"&token="+Uri.EscapeDataString(token ?? "");
                System.Diagnostics.ProcessStartInfo p2 = new System.Diagnostics.ProcessStartInfo(url);
                System.Diagnostics.Process p1 = System.Diagnostics.Process.Start(p2);
                return;
            }
            //本地/正式微课播放视频
            else
            {
                // Setting IsSel raises SelectHandler before the preview is shown; the IsShow check
                // then reads back the flag just set before passing the preview and the model to
                // MyLukeCtrl.Current.
                this.IsSel = true;
                this.cPicMvPrew1.IsShow = true;
                // 微课播放事件
                if (this.cPicMvPrew1.IsShow) EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.BroadShow(cPicMvPrew1, data);
            }
        }
        #endregion

    }
}
