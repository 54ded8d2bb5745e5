/*
 * Shows playback for one DalbedexModel. Initial stores the model and passes it to the header,
 * info, player and item-header controls. Start then picks a side-panel view for a tab tag (0, 1 or
 * 2) and puts it in row 1 of tbCenter, reading SQLData strings when the model is local and Data
 * fields otherwise. OnLoad reads the Name of the view Start created, so Start has to run before
 * the form loads. LChgBut_Click collapses or restores the side column and resets the player's
 * subtitle display.
 */
using DalbedexCommon;
using JalraTro;
using SytaRo;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols.PlayPage;
using EvdaVo.CoreHelper;
using EvdaVo.Global;
using EvdaVo.Properties;
using DalbedexUtility;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvdaVo
{
    public partial class FDalbedexPlay : Form
    {
        /// <summary>
        /// Setting MaximizedBounds to the working area before maximizing keeps this borderless form
        /// from covering the taskbar. The form is registered with DalbedexPlayCtrl before its controls
        /// exist.
        /// </summary>
        public FDalbedexPlay()
        {
            MaximizedBounds = Screen.GetWorkingArea(this);
            WindowState = FormWindowState.Maximized;
            AutoScaleMode = AutoScaleMode.None;
            DalbedexPlayCtrl.Current.fmain = this;
            CoreHelper.UIHelper.ControlsStyle.SetSubControlsFont(this);
            InitializeComponent();
        }
        /// <summary>
        /// Starts as a default model, so Start called before Initial uses this empty model rather
        /// than passed data.
        /// </summary>
        DalbedexModel model = new DalbedexModel();
        /// <summary>
        /// False matches the designer's layout, where the side column is 375 wide with the close
        /// image; each click flips it.
        /// </summary>
        bool isopen = false;
        public void Initial(DalbedexModel data)
        {
            // A null argument leaves the previous model and the child controls unchanged.
            if (data == null) return;
            model = data;
            // The title comes from SQLData["wkmc"] for a local model and from Data.wkmc otherwise.
            fDalbedexPlayHead1.Initial(data.isLocal ?data.SQLData["wkmc"] : data.Data.wkmc);
            cLukeInfosView1.Initial(data);
            cLukePlayView1.Initial(data);
            cLukeItemView1.Initial(data);
            // Sent after every child has its data, so the subtitle flag reaches initialized
            // controls.
            DalbedexPlayCtrl.Current.SendMsgIn(EPlayShowData.SUBTITLE, true);//设置显示
        }

        public void Start(int tag,bool isLocal)
        {
            // Removes the view from any earlier call so that row 1 holds only one view.
            tbCenter.Controls.Remove(cLukePalyItemBaseView1);
            if (model.isLocal)
            {
                // Every local model calls hidePl, whatever the tag.
                cLukeItemView1.hidePl(model);
                switch (tag)
                {
                    case 0://字幕
                        // With sfyzm "0", a comment view replaces subtitles, and the side column
                        // shrinks to 0 with the toggle label hidden. This is the same widths and
                        // image LChgBut_Click uses for its collapsed state.
                        if (model.SQLData["sfyzm"] == "0") {
                            cLukeItemView1.hideZm(model);
                            cLukePalyItemBaseView1 = new UcVideoFrameComment();
                            cLukePalyItemBaseView1.Initial(model);
                            lChgBut.Image = Resources.Play_open;
                            tblayoutC.ColumnStyles[1].Width = 19f;
                            tblayoutC.ColumnStyles[2].Width = 0f;
                            lChgBut.Visible = false;
                        }
                        else
                        {
                            // The sfbhrw check comes before the subtitle file is looked at, so "1"
                            // always gives the build view.
                            if (model.SQLData["sfbhrw"] == "1")
                            {
                                cLukePalyItemBaseView1 = new UcVideoFrameBuildSubtitle();
                            }
                            else
                            {
                                // The file path is built from MicroCourseInitialPath, LoginPhone,
                                // SQLData["ml"] and SQLData["zmwj"]. A parsed size of 3 or more
                                // picks the subtitle view, and 2 or less picks the warning.
                                // int.Parse throws if the returned text is not a whole number.
                                if (!string.IsNullOrEmpty(model.SQLData["zmwj"]))
                                {
                                    //字幕文件大小
                                    var size = int.Parse(DalbedexModel.GetFileSizeToString(Path.Combine(model.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, model.SQLData["ml"], model.SQLData["zmwj"])));
                                    if (size > 2)
                                    {
                                        cLukePalyItemBaseView1 = new CDalbedexSubtitleView();
                                    }
                                    else
                                    {
                                        cLukePalyItemBaseView1 = new UcVideoFrameSubtitleWarning();
                                    }
                                }
                                else
                                {
                                    // An empty or null zmwj skips the file check and shows the
                                    // warning.
                                    cLukePalyItemBaseView1 = new UcVideoFrameSubtitleWarning();
                                }
                                
                            }
                            cLukePalyItemBaseView1.Initial(model);
                        }
                        break;
                    case 1://视频推荐
                        cLukePalyItemBaseView1 = new UcVideoFrameRelate();
                        break;
                    case 2:////评论
                        cLukePalyItemBaseView1 = new UcVideoFrameComment();
                        break;
                }
            }
            else
            {
                // The remote branch reads Data fields, and every case here calls Initial on the
                // new view.
                switch (tag)
                {
                    case 0://字幕
                        if (model.Data.sfdzm == "0")
                        {
                            cLukeItemView1.hideZm(model);
                            cLukePalyItemBaseView1 = new CDalbedexCommentView1();
                            cLukePalyItemBaseView1.Initial(model);
                        }
                        else
                        {
                            // A rwyy of "zh" or "en" is checked first, so it wins over any zmwjid
                            // value.
                            if (model.Data.rwyy == "zh" || model.Data.rwyy == "en") {
                                cLukePalyItemBaseView1 = new UcVideoFrameBuildSubtitle();
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(model.Data.zmwjid))
                                {
                                    cLukePalyItemBaseView1 = new UcVideoFrameSubtitleWarning();
                                }
                                else
                                {
                                    // Even with a subtitle file id, ypnrsfwk "1" still shows the
                                    // warning.
                                    if (model.Data.ypnrsfwk == "1")
                                    {													
													cLukePalyItemBaseView1 = new UcVideoFrameSubtitleWarning();
                                    }
                                    else {
                                        cLukePalyItemBaseView1 = new CDalbedexSubtitleView();
                                    }
                                }
                            }
                            cLukePalyItemBaseView1.Initial(model);
                        }
                        break;
                    case 1://视频推荐
                        cLukePalyItemBaseView1 = new CDalbedexRelevantView();
                        cLukePalyItemBaseView1.Initial(model);
                        break;
                    case 2:////评论
                        cLukePalyItemBaseView1 = new CDalbedexCommentView1();
                        cLukePalyItemBaseView1.Initial(model);
                        break;
                }
            }
            // Column 0, row 1 is the cell under the 52-pixel row that holds cLukeItemView1.
            cLukePalyItemBaseView1.Dock = DockStyle.Fill;
            tbCenter.Controls.Add(cLukePalyItemBaseView1, 0, 1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set on load so the form is owned by the main form from CenterCtrl.
            Owner = CenterCtrl.Instance.FrmMain;
            this.BackColor = GlobalDalbedexPlay.BgCenterColor;
            ////当加载的是字幕界面时候需要调整开始大小

            if (cLukePalyItemBaseView1.Name == "CDalbedexSubtitleView")
            {
                // This only matches a view whose Name is exactly "CDalbedexSubtitleView".
                tbCenter.RowStyles.RemoveAt(1);
                // The remaining height is tbCenter's height minus the item header's. For example,
                // 600 − 48 = 552 becomes an absolute row size in place of the removed style at
                // index 1.
                float y = (float)tbCenter.Height - cLukeItemView1.Height;
                tbCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, y));
                // 371 is the width the designer gives tbCenter.
                cLukePalyItemBaseView1.Size = new Size(371, (int)y);
                // Called after Size is set so the view works from the new height.
                cLukePalyItemBaseView1.RefreshHeight();
            }
        }

        private void LChgBut_Click(object sender, EventArgs e)
        {
            // True collapses the side column to 0, leaving the 19-pixel toggle column. False
            // restores it to 375.
            isopen = !isopen;
            if (isopen)
            {
                lChgBut.Image = Resources.Play_open;
                tblayoutC.ColumnStyles[1].Width = 19f;
                tblayoutC.ColumnStyles[2].Width = 0f;
            }
            else
            {
                lChgBut.Image = Resources.Play_close;
                tblayoutC.ColumnStyles[1].Width = 19f;
                tblayoutC.ColumnStyles[2].Width = 375f;
            }
            // After the layout change, the subtitle window is shown as owned by this form and
            // cleared with zeros and an empty string. Its cached text is emptied and panel11
            // hidden before UpdateDisLrc and the progress reset run.
            TopMost = false;
            cLukePlayView1.playSubtitle.Owner = this;
            cLukePlayView1.playSubtitle.Show();
            cLukePlayView1.playSubtitle.TopMost = false;
            cLukePlayView1.playSubtitle.ChangeZm(0, 0, 0, "");
            cLukePlayView1.playsubtitletemp = "";
            cLukePlayView1.panel11.Visible = false;
            DalbedexPlayCtrl.Current.UpdateDisLrc();
            cLukePlayView1.progressBarp.resetProgressShow();
        }
    }
}
