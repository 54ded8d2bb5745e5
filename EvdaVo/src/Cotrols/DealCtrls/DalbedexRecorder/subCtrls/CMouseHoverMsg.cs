/*
 * A borderless drop-down list form. Clicking an item raises E_SelectHandler with the item's text,
 * or an empty string when nothing is selected, then hides the form so it can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 下拉框（CComboBox）弹出的列表窗口，选中一项即通知并收起
    /// </summary>
    public class CMouseHoverMsg : Form
    {
        public ListBox listData;

        /// <summary>
        /// 选中的项文本
        /// </summary>
        public event Action<string> E_SelectHandler;

        public CMouseHoverMsg()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            // IntegralHeight false lets the list fill the form exactly instead of snapping to
            // whole 24-pixel rows.
            this.listData = new ListBox() { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, ItemHeight = 24, IntegralHeight = false };
            this.listData.Click += (s, e) =>
            {
                E_SelectHandler?.Invoke(listData.SelectedItem?.ToString() ?? "");
                this.Visible = false;
            };
            this.Controls.Add(this.listData);
        }
    }
}
