/*
 * Tab strip above the player's right-side panes: three clickable labels, each tagged with its
 * EPlayShowData value. Clicking one recolours the strip and sends that value, with whether the
 * current micro-course is local, to DalbedexPlayCtrl.Current, while Initial only resets the tabs
 * without sending anything.
 */
using DalbedexCommon;
using EvdaVo.Contrlers;
using EvdaVo.Global;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 播放窗口右侧视图的选项卡：字幕、相关微课、评论（Tag 即 EPlayShowData 的值）
    /// </summary>
    public class UcVideoFrameHeader : UserControl
    {
        private FlowLayoutPanel FlpTabs;
        private Label LblSubtitle;
        private Label LblRelate;
        private Label LblComment;
        private DalbedexModel model;

        public UcVideoFrameHeader()
        {
            FlpTabs = new FlowLayoutPanel() { Dock = DockStyle.Fill, BackColor = Color.Transparent, Padding = new Padding(8, 14, 0, 0) };
            // The order of these calls sets the left-to-right order in the flow panel.
            LblSubtitle = NewTab("UcVideoFrameHeader_Subtitle", EPlayShowData.SUBTITLE);
            LblRelate = NewTab("UcVideoFrameHeader_Relate", EPlayShowData.RELEVANTLUKE);
            LblComment = NewTab("UcVideoFrameHeader_Comment", EPlayShowData.COMMENT);
            Controls.Add(FlpTabs);
        }

        private Label NewTab(string key, EPlayShowData tag)
        {
            Label tab = new Label()
            {
                AutoSize = true,
                Cursor = Cursors.Hand,
                ForeColor = GlobalDalbedexPlay.NormalColor,
                Margin = new Padding(0, 0, 24, 0),
                Tag = tag,
                Text = DatabaseHelper.Instance.GetUILanguage(key, NormalConfig.Current.UILanguage)
            };
            tab.Click += Tab_Click;
            FlpTabs.Controls.Add(tab);
            return tab;
        }

        public void Initial(DalbedexModel data)
        {
            // Kept only to supply isLocal when a tab is clicked.
            model = data;
            // Shows both hideable tabs again, since hideZm or hidePl may have hidden them on an
            // earlier call.
            LblSubtitle.Visible = true;
            LblComment.Visible = true;
            Select(LblSubtitle);
        }

        /// <summary>
        /// 隐藏评论选项卡
        /// </summary>
        public void hidePl(DalbedexModel data)
        {
            LblComment.Visible = false;
        }

        /// <summary>
        /// 隐藏字幕选项卡
        /// </summary>
        public void hideZm(DalbedexModel data)
        {
            LblSubtitle.Visible = false;
        }

        private void Tab_Click(object sender, EventArgs e)
        {
            Label tab = (Label)sender;
            Select(tab);
            // With no Initial call yet, model is null and the flag is false.
            DalbedexPlayCtrl.Current.SendMsgIn((EPlayShowData)tab.Tag, model != null && model.isLocal);
        }

        private void Select(Label tab)
        {
            // Every control in the strip, including hidden ones, gets the normal colour except the
            // given tab.
            foreach (Control c in FlpTabs.Controls)
                c.ForeColor = c == tab ? GlobalDalbedexPlay.SelectColor : GlobalDalbedexPlay.NormalColor;
        }
    }
}
