/*
 * Small white bar with two flat 60×30 buttons, upload and delete, that report user actions to the
 * owning sync item through SyncStart, SyncStop and SyncDelete. The upload button's state lives in
 * its Tag ("stop" or "uploading"); each click flips the text, colour and Tag, then raises the
 * matching event. Delete works only after Initial has built a MyDalbedexSyncOptCtrl for a model,
 * and it raises SyncDelete only when that control's DeleteByLkID returns true. Button texts come
 * from UI language keys, with Chinese defaults when a key has no entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalbedexCommon;
using EvdaVo.Contrlers.DealContrls;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 同步项的操作菜单：开始/停止上传、删除
    /// </summary>
    public class UcMenuOptrationSync : UserControl
    {
        /// <summary>
        /// Raised with ?.Invoke, so an event with no subscriber is simply skipped.
        /// </summary>
        public event Action SyncStart;
        public event Action SyncStop;
        public event Action SyncDelete;

        private Button BtnUpload;
        private Button BtnDelete;
        private MyDalbedexSyncOptCtrl optCtrl;

        public UcMenuOptrationSync()
        {
            BtnUpload = new Button() { FlatStyle = FlatStyle.Flat, Size = new Size(60, 30), Location = new Point(0, 0), Cursor = Cursors.Hand };
            // Placed at x 62, leaving a 2 px gap after the 60 px upload button.
            BtnDelete = new Button() { FlatStyle = FlatStyle.Flat, Size = new Size(60, 30), Location = new Point(62, 0), Cursor = Cursors.Hand };
            BtnUpload.FlatAppearance.BorderSize = 0;
            BtnDelete.FlatAppearance.BorderSize = 0;
            BtnDelete.ForeColor = ColorTranslator.FromHtml("#333333");
            BtnDelete.Text = DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Delete", NormalConfig.Current.UILanguage) ?? "删除";
            BtnUpload.Click += BtnUpload_Click;
            BtnDelete.Click += BtnDelete_Click;
            Controls.Add(BtnUpload);
            Controls.Add(BtnDelete);
            BackColor = Color.White;
            // Sets the Tag before any click can happen; BtnUpload_Click calls Tag.ToString() and
            // depends on it being set.
            SetUploadStop();
        }

        public void Initial(DalbedexModel model)
        {
            optCtrl = new MyDalbedexSyncOptCtrl(model);
        }

        /// <summary>
        /// The owner can also call this and SetUploadStop directly to mirror the real state;
        /// neither raises an event.
        /// </summary>
        public void SetUploading()
        {
            BtnUpload.Text = DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Stop", NormalConfig.Current.UILanguage) ?? "停止";
            BtnUpload.ForeColor = ColorTranslator.FromHtml("#333333");
            BtnUpload.Tag = "uploading";
        }

        public void SetUploadStop()
        {
            BtnUpload.Text = DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Start", NormalConfig.Current.UILanguage) ?? "开始";
            BtnUpload.ForeColor = ColorTranslator.FromHtml("#6492FF");
            BtnUpload.Tag = "stop";
        }

        private void BtnUpload_Click(object sender, EventArgs e)
        {
            // Example: Tag "stop" → the button shows Stop, the Tag becomes "uploading" and
            // SyncStart fires; the next click reverses this and fires SyncStop.
            if (BtnUpload.Tag.ToString().Equals("stop"))
            {
                SetUploading();
                SyncStart?.Invoke();
            }
            else
            {
                SetUploadStop();
                SyncStop?.Invoke();
            }
        }

        /// <summary>
        /// 删除前确认（MyDalbedexSyncOptCtrl），确认后通知同步项
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Before Initial, optCtrl is null and a delete click does nothing.
            if (optCtrl != null && optCtrl.DeleteByLkID())
                SyncDelete?.Invoke();
        }
    }
}
