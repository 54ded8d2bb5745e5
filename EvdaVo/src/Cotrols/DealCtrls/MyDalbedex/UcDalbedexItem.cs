/*
 * Shows one course entry in a list and drives its actions. The constructor localizes the labels
 * built by the designer, and Initialization then copies a DalbedexModel into the preview, the text
 * rows and the status strip, and picks which action buttons show from whether the entry is local
 * and from its review or upload state. Load and SizeChanged clip the control to a rounded
 * rectangle, and Paint draws a corner badge for local entries. Clicking play either shows a
 * dialog, opens a browser page or selects the item and hands its preview to MicroCourseCtrl. The
 * click handlers read DalbedexModel, so Initialization has to run before any of them.
 */
using MibeRa.Core.Model.CodeTable;
using DalbedexCommon;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MibeRa.CoreHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using MibeRa.CoreHelper.UIHelper;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using EvdaVo.Properties;
using EvvoZa;
using DalbedexUtility;
namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    /// <summary>
    /// 视频条目
    /// </summary>
    public partial class UcDalbedexItem : UserControl
    {
        #region 属性
        /// <summary>
        /// 标记
        /// </summary>
        private string Sign { get; set; }

        /// <summary>
        /// 微课数据实体
        /// </summary>
        internal DalbedexModel DalbedexModel { get; set; }

        /// <summary>
        /// 当前控件是否被选中
        /// </summary>
        public bool IsSel
        {
            get { return isSelect; }
            set
            {
                // Setting true raises SelectHandler every time, even if the item was already
                // selected. Setting false only clears the flag and raises nothing.
                isSelect = value;
                if (isSelect)
                {
                    // The event is invoked with no null check, so at least one handler has to be
                    // subscribed before IsSel is set to true.
                    SelectHandler.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// 选中事件
        /// </summary>
        internal event EventHandler SelectHandler;

        /// <summary>
        /// 是否被选中,被选中后显示详情界面
        /// </summary>
        private bool isSelect = false;

        /// <summary>
        /// 标记微课类型是否为本地
        /// </summary>
        private bool isLocal = true;
        #endregion
        internal UcDalbedexItem()
        {
            // This has to run first, because every label and button assigned below is created
            // here.
            InitializeComponent();
            //设置控件显示语言
            lblKeyPoint.Text = DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_KeyPoint", NormalConfig.Current.UILanguage);
            lblTag.Text = DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_Tag", NormalConfig.Current.UILanguage);
            // The six leading spaces keep the text clear of the icon, which the designer aligns to
            // the left of each button.
            btnEditInfo.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_EditInfo", NormalConfig.Current.UILanguage);
            btnEditSubtitile.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_EditSubtitile", NormalConfig.Current.UILanguage);
            btnSync.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_Sync", NormalConfig.Current.UILanguage);
            btnDelete.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_Delete", NormalConfig.Current.UILanguage);
            btnShare.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_Share", NormalConfig.Current.UILanguage);
            // Paint draws this localized text in the bottom-right badge of local entries.
            Sign = DatabaseHelper.Instance.GetUILanguage("UcDalbedexItem_Sign", NormalConfig.Current.UILanguage);
            // The play button inside the preview is wired here rather than in the designer, and it
            // is the only way this item gets selected.
            UcPreview.BtnPlay.Click += UcPreview_Click;
            this.SizeChanged += UcDalbedexItem_SizeChanged;
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="data"></param>
        internal void Initialization(DalbedexModel data)
        {
            // The model is kept for the click handlers, and isLocal is copied so that Paint can
            // decide whether to draw the badge.
            DalbedexModel = data;
            isLocal = data.isLocal;

            UcPreview.Initial(data);//视频预览区域
            InitialInfo(data);
            if (!data.isLocal)
            {
                // The flag becomes true as soon as any gkfwList entry has shzt "2". For example,
                // shzt values "1","2" stop at index 1 and give Base (share only). No match, or an
                // empty list, gives ServerEdit.
                bool isTopView = false;    
                for (int i = 0; i < data.Data.gkfwList.Count; i++)
                {
                    if (data.Data.gkfwList[i].shzt == "2")
                    {
                        isTopView = true;
                        break;
                    }
                }
                SetItemOperationView(isTopView ? ItemOperationView.Base : ItemOperationView.ServerEdit);
                List<RalviRex.HOGkfwList_sub> lst = new List<RalviRex.HOGkfwList_sub>();
                // This is a substring search on the whole gkfw string. If "01" appears anywhere,
                // the status strip gets one entry with that code and no shzt, and the per-entry
                // list is ignored.
                if (data.Data.gkfw.IndexOf("01") != -1)//清空当前所有审核状态，只显示公开
                {
                    var item = new RalviRex.HOGkfwList_sub { gkfw = "01" };
                    lst.Add(item);
                }
                else
                {
                    // Otherwise each entry is copied with its gkfw and shzt, and entries whose
                    // gkfw contains the substring "03" are left out.
                    for (int i = 0; i < data.Data.gkfwList.Count; i++)
                    {
                        var item = new RalviRex.HOGkfwList_sub
                        {
                            gkfw = data.Data.gkfwList[i].gkfw,
                            shzt = data.Data.gkfwList[i].shzt
                        };
                        if (data.Data.gkfwList[i].gkfw.IndexOf("03") == -1)//将悉知名师过滤
                        {
                            lst.Add(item);
                        }
                    }
                }
                UcItemStatus.InitialServer(lst);
            }
            else
            {
                // Local entries take their status from the record itself, not from a gkfw list.
                var status = MylukeHeper.GetLukeStatus(data.Data);
                UcItemStatus.Initial(status);
                // The id from the local row is looked up in the upload queue, which gives null
                // when the course is not queued.
                DalbedexModel model = UploadQueue.Instance.GetModel(data.SQLData["id"]);
                // If the queued copy is uploading, or sphczt is "1", only Delete shows. Otherwise
                // Delete and Sync both show. For example, a course not in the queue with sphczt
                // "0" gets LocalDeleteAndSync.
                ItemOperationView viewType = (model != null && model.IsUpload()) ? ItemOperationView.LocalDelete :
                    data.SQLData["sphczt"].Equals("1") ? ItemOperationView.LocalDelete : ItemOperationView.LocalDeleteAndSync;
                SetItemOperationView(viewType);
            }
        }

        /// <summary>
        /// 回收资源
        /// </summary>
        internal void Termination()
        {
            // This stops preview playback. The owner should call it before discarding the item.
            UcPreview.Stop();
        }
        /// <summary>
        /// 初始化微课信息
        /// </summary>
        /// <param name="data"></param>
        private void InitialInfo(DalbedexModel data)
        {
            //微课类型
            Bitmap src =
                ResourcesHelper.Instance.GetResources("UcDalbedexItem_PicCaption_Record",
                    NormalConfig.Current.UILanguage);
            // An empty zyly or "01" selects the record icon, and any other value selects the
            // update icon. Either bitmap is halved in both dimensions, so a 62×60 resource would
            // become 31×30.
            Bitmap upCher =
                 ResourcesHelper.Instance.GetResources("UcDalbedexItem_PicCaption_Update",
                     NormalConfig.Current.UILanguage);
            PicCaption.BackgroundImage = String.IsNullOrEmpty(data.Data.zyly) || data.Data.zyly.Equals("01") ? ImageOpt.ResizeBitmap(src, src.Width / 2, src.Height / 2) : ImageOpt.ResizeBitmap(upCher, upCher.Width / 2, upCher.Height / 2);

            // A name longer than 50, as measured by JsonString.StrLength, is cut to 50 and gets
            // "..." added. The tooltip always keeps the full name. Appending "" turns a null name
            // into an empty string.
            lblCaption.Text = (JsonString.StrLength(data.Data.wkmc) <= 50 ? data.Data.wkmc + "" : JsonString.StrCut(data.Data.wkmc, 50) + "...");
            TipCaption.SetToolTip(lblCaption, data.Data.wkmc);
            // The leading spaces leave room for the clock image that the designer places at the
            // label's top left.
            LblTime.Text =
                "    " +
                data.Data.createtime;

            //课程信息
            string lblConValue = string.Empty;

            // A part is appended only when both its code and its code-table label are non-empty.
            // With all three present, the text reads "xd - nj - km".
            if (!string.IsNullOrEmpty(data.Data.xd) && !string.IsNullOrEmpty(CodeTableHelper.Instance.GetLabel(CodeTableKey.XD.ToString(), data.Data.xd)))
            {
                lblConValue += CodeTableHelper.Instance.GetLabel(CodeTableKey.XD.ToString(), data.Data.xd);
            }

            if (!string.IsNullOrEmpty(data.Data.nj) && !string.IsNullOrEmpty(CodeTableHelper.Instance.GetLabel(CodeTableKey.NJ.ToString(), data.Data.nj)))
            {
                // When grade is the first part, its text comes from MB_NJDM.getText instead of the
                // code table. Later parts are joined with " - ".
                lblConValue = String.IsNullOrEmpty(lblConValue) ? MB_NJDM.getText(data.Data.nj) : lblConValue + " - " +
                                CodeTableHelper.Instance.GetLabel(CodeTableKey.NJ.ToString(), data.Data.nj);
            }
            if (!string.IsNullOrEmpty(data.Data.km) && !string.IsNullOrEmpty(CodeTableHelper.Instance.GetLabel(CodeTableKey.KM.ToString(), data.Data.km)))
            {
                lblConValue = String.IsNullOrEmpty(lblConValue) ? MB_KMDM.getText(data.Data.km) : lblConValue + " - " +
                             CodeTableHelper.Instance.GetLabel(CodeTableKey.KM.ToString(), data.Data.km);
            }
            // The check is on jczjmlid, but the text appended is jczjmlmc, joined with two spaces.
            if (!string.IsNullOrEmpty(data.Data.jczjmlid))
            {
                lblConValue = string.IsNullOrEmpty(lblConValue) ? (lblConValue + data.Data.jczjmlmc) : (lblConValue + "  " + data.Data.jczjmlmc);
            }
            lblContent.Text = lblConValue;
            //知识点信息
            string strKnoWledge = string.Empty;
            if (data.Data.zsdList != null && data.Data.zsdList.Count > 0)
            {
                // n is the last index. The loop adds every name but the last, each followed by " |
                // ", and then the last name is added bare. A, B, C gives "A | B | C". For a single
                // item, n is 0 and the loop is skipped.
                int n = data.Data.zsdList.Count - 1;
                for (int i = 0; i < n; i++)
                    strKnoWledge = strKnoWledge + data.Data.zsdList[i].zsdmc + " | ";
                strKnoWledge = strKnoWledge + data.Data.zsdList[n].zsdmc;
                LblKnowledgeContent.Text = strKnoWledge;
                lblKeyPoint.Visible = true;
                LblKnowledgeContent.Visible = true;
            }
            else
            {
                // With no knowledge points, the caption and its content are both hidden, so the
                // row shows empty.
                lblKeyPoint.Visible = false;
                LblKnowledgeContent.Visible = false;
            }

            //标签信息
            string strTag = "";
            if (data.Data.bqList != null && data.Data.bqList.Count > 0)
            {
                // The tags are joined the same way as the knowledge points.
                int n = data.Data.bqList.Count - 1;
                for (int i = 0; i < n; i++)
                    strTag = strTag + data.Data.bqList[i].bqmc + " | ";
                strTag = strTag + data.Data.bqList[n].bqmc;
                LblTagContent.Text = strTag;
                lblTag.Visible = true;
                LblTagContent.Visible = true;
            }
            else
            {
                lblTag.Visible = false;
                LblTagContent.Visible = false;
            }

            //赞-看-评
            if (data.Data.tjxx != null)
            {
                // The like, view and comment counts show only for server entries that carry tjxx.
                if (data.isLocal)
                {
                    lgz.Visible = false;
                    lgk.Visible = false;
                    lpl.Visible = false;
                }
                else
                {
                    lgz.Visible = true;
                    lgk.Visible = true;
                    lpl.Visible = true;
                    lgz.Text = "   " + data.Data.tjxx.dzcs;
                    // Both counts are converted to int before adding, so "20" and "2" give 22 and
                    // not "202".
                    lgk.Text = string.Format("   {0}", (Convert.ToInt32(data.Data.tjxx.gkcs) + Convert.ToInt32(data.Data.tjxx.lsgks)));
                    lpl.Text = "   " + data.Data.tjxx.plcs;
                }
            }
            else
            {
                lgz.Visible = false;
                lgk.Visible = false;
                lpl.Visible = false;
            }
        }
        #endregion

        #region 控制显示界面
        /// <summary>
        /// 展示下方按钮类型
        /// </summary>
        /// <param name="type"></param>
        private void SetItemOperationView(ItemOperationView type)
        {
            // Every case sets all five buttons, so nothing from an earlier call carries over.
            // FlpOperation flows right to left, so the visible buttons pack against the right
            // edge.
            switch (type)
            {
                case ItemOperationView.LocalDeleteAndSync:
                    {
                        btnDelete.Visible = true;
                        btnSync.Visible = true;
                        btnEditInfo.Visible = false;
                        btnEditSubtitile.Visible = false;
                        btnShare.Visible = false;
                    }
                    break;
                case ItemOperationView.LocalDelete:
                    {
                        btnDelete.Visible = true;
                        btnSync.Visible = false;
                        btnEditInfo.Visible = false;
                        btnEditSubtitile.Visible = false;
                        btnShare.Visible = false;
                    }
                    break;
                case ItemOperationView.Base:
                    {
                        btnShare.Visible = true;
                        btnSync.Visible = false;
                        btnEditInfo.Visible = false;
                        btnEditSubtitile.Visible = false;
                        btnDelete.Visible = false;
                    }
                    break;
                case ItemOperationView.ServerEdit:
                    {
                        btnEditInfo.Visible = true;
                        btnEditSubtitile.Visible = true;
                        btnDelete.Visible = true;
                        btnShare.Visible = true;
                        btnSync.Visible = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// 下方按钮
        /// </summary>
        private enum ItemOperationView
        {
            /// <summary>
            /// 仅分享
            /// </summary>
            Base,
            /// <summary>
            /// 云端编辑、删除、分享
            /// </summary>
            ServerEdit,
            /// <summary>
            /// 本地删除
            /// </summary>
            LocalDelete,
            /// <summary>
            /// 本地删除同步
            /// </summary>
            LocalDeleteAndSync
        }
        #endregion

        #region 样式制作
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The rounded region is built from the client rectangle with radius 10, and
            // SizeChanged rebuilds it whenever the size changes.
            BackColor = Color.White;
            Region = new Region(ControlsStyle.GetRoundedRectPath(
                    this.ClientRectangle, 10));
        }

        private void UcDalbedexItem_Paint(object sender, PaintEventArgs e)
        {
            // Only local entries get the badge. isLocal keeps its default of true until
            // Initialization sets it.
            if (isLocal)
            {
                Graphics g = e.Graphics;
                PointF[] st1 = new PointF[3];
                // The three points make a right triangle with 50-pixel legs in the bottom-right
                // corner. It is filled with the same blue the buttons use on hover.
                st1[0] = new PointF() { X = this.Width - 50, Y = this.Height };
                st1[1] = new PointF() { X = this.Width, Y = this.Height - 50 };
                st1[2] = new PointF() { X = this.Width, Y = this.Height };
                g.FillPolygon(new SolidBrush(Color.FromArgb(100, 146, 255)), st1);
                System.Drawing.Point handpt = new System.Drawing.Point() { X = this.Width - 22, Y = this.Height - 22 };
                // Translating to handpt, rotating and translating back turns the text by -45°
                // about a point 22 pixels in from the corner, so it runs along the triangle's
                // diagonal.
                g.TranslateTransform(handpt.X, handpt.Y);
                g.RotateTransform(-45);
                g.TranslateTransform(-handpt.X, -handpt.Y);
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                float txtSize = 10;
                // The base size of 10 is divided by the text scale when that scale is above 1. For
                // example, 1.25 gives 8.
                if (ProjectVariables.TxtScaleX > 1)
                {
                    txtSize = txtSize / ProjectVariables.TxtScaleX;
                }
                using (Font testFont = new Font("微软雅黑", txtSize))
                {
                    // Centre alignment centres the text horizontally on handpt.
                    g.DrawString(Sign, testFont, new SolidBrush(Color.White), handpt, drawFormat);
                }
            }
        }

        private void UcDalbedexItem_SizeChanged(object sender, EventArgs e)
        {
            // A Region keeps the shape it was built with, so it is recomputed from the new client
            // rectangle on each resize.
            GraphicsPath roundPath = ControlsStyle.GetRoundedRectPath(
                     this.ClientRectangle, 10);
            this.Region = new Region(roundPath);
        }
        #endregion
        #region 事件
        /// <summary>
        /// 预览区域点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcPreview_Click(object sender, EventArgs e)
        {
            // A local course with sphczt "1" does not play. A modal MsgBox4 is shown instead, and
            // the handler returns.
            if (DalbedexModel.isLocal && DalbedexModel.SQLData["sphczt"] == "1")
            {
                MsgBox4 msg = new MsgBox4();
                msg.TopMost = true;
                using (msg)
                {
                    msg.ShowDialog();
                }
                return;
            }
            else if (!DalbedexModel.isLocal)
            {
                // For a server course, the main window is minimized and the detail page opens in
                // the default browser. The query string carries wkid, from=01, the login id, the
                // token, the region and the UI language.
                FrmMain fMain = EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain;
                fMain.WindowState = FormWindowState.Minimized;
                var token = ProjectConfig.Instance.Token;
                var loginId = ProjectConfig.Instance.LoginID;
                var strUrl = SeverGlobal.Current["teacherWeb"] + "microLession-detail?wkid=" + DalbedexModel.Data.id + "&from=01&loginid=" + loginId + "&token=" + token + "&region=" + NormalConfig.Current.BusinessDistrict + "&language=" + NormalConfig.Current.UILanguage;
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strUrl));
                return;
            }
            // Only local, playable courses get here. Selecting first raises SelectHandler, and the
            // preview is then handed to MicroCourseCtrl.BroadShow together with the model.
            IsSel = true;
            UcPreview.IsShow = true;
            if (UcPreview.IsShow)
                MicroCourseCtrl.Instance.BroadShow(UcPreview, DalbedexModel);
        }
        #endregion

        #region 按钮
        private void BtnShare_Click(object sender, EventArgs e)
        {
            // Each click builds a new MyDalbedexSyncOptCtrl around the current model, and the same
            // holds for delete.
            new MyDalbedexSyncOptCtrl(DalbedexModel).Share();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            new MyDalbedexSyncOptCtrl(DalbedexModel).DeleteByLkID();
        }

        /// <summary>
        /// Starts the upload on a worker task, as the sync page does; a course already uploading
        /// is left alone.
        /// </summary>
        private void BtnSync_Click(object sender, EventArgs e)
        {
            if (!DalbedexModel.IsUpload())
                System.Threading.Tasks.Task.Run(() => DalbedexModel.Upload());
        }

        private void BtnEditInfo_Click(object sender, EventArgs e)
        {
            // Both edit buttons go through OpenTeacherWeb and differ only in the page name.
            OpenTeacherWeb("MecroLessionBaseEdit");
        }

        private void BtnEditSubtitile_Click(object sender, EventArgs e)
        {
            OpenTeacherWeb("microLession-edit-zimu");
        }

        /// <summary>
        /// Opens a teacherWeb page for this course in the default browser.
        /// </summary>
        private void OpenTeacherWeb(string page)
        {
            // This URL carries wkid, the login id and the token. It has no from, region or
            // language parameters, unlike the preview URL.
            var url = SeverGlobal.Current["teacherWeb"] + page + "?wkid=" + DalbedexModel.Data.id + "&loginid=" + ProjectConfig.Instance.LoginID + "&token=" + ProjectConfig.Instance.Token;
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url));
        }

        /// <summary>
        /// Each MouseEnter sets the blue text colour and the "_blue" image. The matching MouseLeave
        /// restores the designer's colour 163,172,191 and the plain image, so any change to the
        /// designer defaults has to be made in both places.
        /// </summary>
        private void BtnDelete_MouseEnter(object sender, EventArgs e)
        {
            btnDelete.ForeColor = Color.FromArgb(100, 146, 255);
            btnDelete.Image = Resources.My_Del_New_blue;
        }

        private void BtnDelete_MouseLeave(object sender, EventArgs e)
        {
            btnDelete.ForeColor = Color.FromArgb(163, 172, 191);
            btnDelete.Image = Resources.My_Del_New;
        }

        private void BtnSync_MouseEnter(object sender, EventArgs e)
        {
            btnSync.ForeColor = Color.FromArgb(100, 146, 255);
            btnSync.Image = Resources.My_Sync_New_blue;
        }

        private void BtnSync_MouseLeave(object sender, EventArgs e)
        {
            btnSync.ForeColor = Color.FromArgb(163, 172, 191);
            btnSync.Image = Resources.My_Sync_New;
        }

        private void BtnEditInfo_MouseEnter(object sender, EventArgs e)
        {
            btnEditInfo.ForeColor = Color.FromArgb(100, 146, 255);  
            btnEditInfo.Image = Resources.My_Edit_Base_blue;
        }

        private void BtnEditInfo_MouseLeave(object sender, EventArgs e)
        {
            btnEditInfo.ForeColor = Color.FromArgb(163, 172, 191);
            btnEditInfo.Image = Resources.My_Edit_Base;
        }

        private void BtnEditSubtitile_MouseEnter(object sender, EventArgs e)
        {
            btnEditSubtitile.ForeColor = Color.FromArgb(100, 146, 255);  
            btnEditSubtitile.Image = Resources.My_Edit_Subtitle_blue;
        }

        private void BtnEditSubtitile_MouseLeave(object sender, EventArgs e)
        {
            btnEditSubtitile.ForeColor = Color.FromArgb(163, 172, 191);
            btnEditSubtitile.Image = Resources.My_Edit_Subtitle;
        }

        private void BtnShare_MouseEnter(object sender, EventArgs e)
        {
            btnShare.ForeColor = Color.FromArgb(100, 146, 255);  
            btnShare.Image = Resources.My_Share_New_blue;
        }

        private void BtnShare_MouseLeave(object sender, EventArgs e)
        {
            btnShare.ForeColor = Color.FromArgb(163, 172, 191);
            btnShare.Image = Resources.My_Share_New;
        }
        #endregion
    }

}
