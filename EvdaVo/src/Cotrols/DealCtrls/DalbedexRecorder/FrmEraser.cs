/*
 * A borderless eraser menu with stacked buttons. The object and pixel buttons store their mode in
 * the static InsertImg.delAction, which the canvas reads on every eraser press. They also
 * highlight the chosen button, send the matching UserAction through RecordCtrl.Current and raise
 * ECursorSelHandler. The clear button records and sends ClearScreen, then hides the form.
 * OffPClear resets the mode and the highlight.
 */
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Protocol;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    /// <summary>
    /// 橡皮擦窗口：对象擦除、像素擦除、清屏
    /// </summary>
    public class FrmEraser : Form
    {
        /// <summary>
        /// 选定擦除方式后通知（更新光标）
        /// </summary>
        public event EventHandler ECursorSelHandler;

        private readonly Button BtnObject;
        private readonly Button BtnPoint;
        private readonly Button BtnClear;

        public FrmEraser()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromArgb(25, 29, 32);
            this.BtnObject = NewButton("FrmEraser_Object", "对象", 0);
            this.BtnPoint = NewButton("FrmEraser_Point", "像素", 1);
            this.BtnClear = NewButton("FrmEraser_Clear", "清屏", 2);
            this.BtnObject.Click += (s, e) => Select(DelAction.ObjectToWipe, UserAction.ObjectToWipe, this.BtnObject);
            this.BtnPoint.Click += (s, e) => Select(DelAction.PointToWipe, UserAction.PointToWipe, this.BtnPoint);
            this.BtnClear.Click += (s, e) =>
            {
                RecordCom.Manual(UserAction.ClearScreen);
                RecordCtrl.Current.SendMsg(UserAction.ClearScreen);
                this.Visible = false;
            };
        }

        /// <summary>
        /// The caption comes from the UI language table for the key. When the lookup returns null,
        /// the given Chinese text is used instead.
        /// </summary>
        private Button NewButton(string key, string text, int row)
        {
            Button btn = new Button()
            {
                Text = DatabaseHelper.Instance.GetUILanguage(key, NormalConfig.Current.UILanguage) ?? text,
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.White,
                Dock = DockStyle.Top,
                Height = 50,
            };
            btn.FlatAppearance.BorderSize = 0;
            this.Controls.Add(btn);
            // The button is docked to the top and moved to the front of the z-order, so it takes
            // its dock slot relative to the buttons added before it.
            btn.BringToFront();
            return btn;
        }

        /// <summary>
        /// The mode is stored before the message and the event, so anything reacting to them
        /// already sees the new delAction.
        /// </summary>
        private void Select(DelAction delAction, UserAction userAction, Button selected)
        {
            InsertImg.delAction = delAction;
            // The loop walks every child control, so only the selected button gets the highlight
            // color and every other button turns transparent.
            foreach (Control ctrl in this.Controls)
                ctrl.BackColor = ctrl == selected ? Color.FromArgb(60, 64, 68) : Color.Transparent;
            RecordCtrl.Current.SendMsg(userAction);
            ECursorSelHandler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 取消已选的擦除方式
        /// </summary>
        public void OffPClear()
        {
            InsertImg.delAction = DelAction.NONE;
            foreach (Control ctrl in this.Controls)
                ctrl.BackColor = Color.Transparent;
        }
    }
}
