/*
 * Stacks three course item panels in a table above a placeholder area with a record button. The
 * constructor creates the items, fills in the localized texts, collects the items in LukeItems and
 * hooks each item's SelectHandler to Item_SelectHandler, which clears IsSel on every other item.
 * Stop passes termination down to each item. The record button switches the title and the main
 * view to the recording screen.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using EvdaVo.Contrlers;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    /// <summary>
    /// 微课列表
    /// </summary>
    public partial class UcMicroCourseContent : UserControl
    {
        /// <summary>
        /// 微课元素集合
        /// </summary>
        internal List<EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem> LukeItems { get; set; } = new List<EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem>();

        public UcMicroCourseContent()
        {
            // InitializeComponent sets properties on cLukeItem1 to cLukeItem3 and adds them to
            // TlpContent without creating them, so they must exist before it runs or it throws a
            // NullReferenceException.
            cLukeItem1 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem();
            cLukeItem2 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem();
            cLukeItem3 = new EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem();

            InitializeComponent();
            // Each lookup falls back to an empty string when the current UI language has no text
            // for the key.
            lblTag.TxtKey = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseContent_Tag_Key", SytaRo.NormalConfig.Current.UILanguage) ?? "";
            lblTag.TxtContent = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseContent_Tag_Content", SytaRo.NormalConfig.Current.UILanguage) ?? "";
            BtnRecordCourse.Text = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseContent_RecordCourse", SytaRo.NormalConfig.Current.UILanguage) ?? "";
            LukeItems.Add(cLukeItem1);
            LukeItems.Add(cLukeItem2);
            LukeItems.Add(cLukeItem3);
            foreach (EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem item in LukeItems)
            {
                item.SelectHandler += Item_SelectHandler;
            }

            ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// 终止
        /// </summary>
        public void Stop()
        {
            foreach (EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem lukeItem in LukeItems)
            {
                lukeItem.Termination();
            }
        }

        /// <summary>
        /// 子项选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_SelectHandler(object sender, EventArgs e)
        {
            // Items are told apart by TabIndex, which the designer sets to 0, 1 and 2. For
            // example, a select from cLukeItem2 (TabIndex 1) clears IsSel on items 0 and 2 and
            // leaves the sender as it is, so the TabIndex values must stay unique.
            int selIndex = ((Control)sender).TabIndex;
            foreach (EvdaVo.Cotrols.DealCtrls.MyDalbedex.UcDalbedexItem lukeItem in LukeItems)
            {
                if (selIndex != lukeItem.TabIndex)
                {
                    lukeItem.IsSel = false;
                }
            }
        }

        private void BtnRecordCourse_Click(object sender, EventArgs e)
        {
            // 示范型-录制示范型微课
            CenterCtrl.Instance.TitleController(ViewBusinessModel.RecordMainView);
            CenterCtrl.Instance.ViewController(ViewBusinessModel.RecordMainView, SubViewModel_Operation.SubView_DrawingPalette_Initial);
        }
    }
}
