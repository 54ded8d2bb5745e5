/*
 * Checks for a newer version through DalbedexCommonAPI and shows one of two update dialogs, each
 * centred on the main form. It also shows a fixed-size subform centred over a MsgFormBaseF that
 * covers the owner. The backing form is kept matched to the owner's client area whenever the owner
 * resizes. Close detaches the handler and closes both forms.
 */
using DalbedexCommon;
using DalbedexCommonModel;
using SytaRo;
using ObleFen;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Global;
using EvdaVo.MsgForms;
using System;
using System.Windows.Forms;

namespace EvdaVo.Contrlers
{
    internal class UpdateCtrl
    {
        private static readonly object syncObj = new object();

        private static UpdateCtrl _instance { get; set; }

        private MsgForms.MsgFormBaseF FrmMsg { get; set; }

        private System.Windows.Forms.Form FrmSub { get; set; }

        public static UpdateCtrl Current
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new UpdateCtrl();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Sets the subform to 300 by 220 and centres it on the owner. An owner at (100, 100) sized
        /// 1000 by 800 puts the subform at (450, 390).
        /// </summary>
        public void Show(Form subForm, Form owner, System.Drawing.Rectangle rect)
        {
            FrmSub = subForm;
            FrmSub.Width = 300;
            FrmSub.Height = 220;
            FrmMsg = new MsgFormBaseF() { Owner = owner };

            WindowAPI.SetWindowPos(FrmMsg.Handle, new IntPtr(), owner.Location.X, owner.Location.Y, owner.Width, owner.Height, 0);
            FrmMsg.Size = rect.Size;
            FrmMsg.Show();
            var pt = new System.Drawing.Point(owner.Location.X + (owner.Width - subForm.Width) / 2, owner.Location.Y + (owner.Height - subForm.Height) / 2);

            FrmSub.Show();
            FrmSub.Owner = FrmMsg;
            // Removing the handler before adding it means repeated Show calls leave only one
            // subscription on the same owner.
            owner.SizeChanged -= Form_SizeChanged;
            owner.SizeChanged += Form_SizeChanged;
            FrmMsg.Location = rect.Location;
            WindowAPI.SetWindowPos(FrmSub.Handle, new IntPtr(), pt.X, pt.Y, subForm.Width, subForm.Height, 0);
            FrmSub.TopMost = true;
        }

        /// <summary>
        /// Show must have run first, because FrmMsg and FrmSub are dereferenced without a check.
        /// </summary>
        public void Close()
        {
            if (FrmMsg.Owner != null) FrmMsg.Owner.SizeChanged -= Form_SizeChanged;
            FrmMsg.Close();
            FrmSub.Close();
        }

        /// <summary>
        /// Closes the main form, starts PririTia.exe with "runag", then ends this process.
        /// </summary>
        public void RunPririTia()
        {
            CenterCtrl.Instance.FrmMain.Close();
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
            start.FileName = $@"{Application.StartupPath}\PririTia.exe";
            start.Arguments = "runag";
            System.Diagnostics.Process.Start(start);
            // Environment.Exit ends the process at once with code 0 after the other program has
            // been started.
            Environment.Exit(0);
        }

        /// <summary>
        /// Sends the running version, and the server's answer arrives in HandlerVersion.
        /// </summary>
        public void UpdateSoft(string thisver)
        {
            string id = GLobalRecord.OfficeCode;
            DalbedexCommonModel.DalbedexCommonAPI.getCZuiXinBanBen(new DalbedexCommonModel.COGetCZuiXinBanBen_InParam()
            {
                version = thisver
            }, HandlerVersion);
        }

        private void HandlerVersion<T>(T result, Foundation.Error error) where T : DalbedexCommonModel.COGetCZuiXinBanBen_OutParam
        {
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                // Contains matches substrings, so a status such as "10991" also counts. FrmUpdate
                // opens only when a download address is present as well, and every other answer
                // opens FrmUpdateEx.
                if ((result.status.Contains("991") || result.status.Contains("992")) && !string.IsNullOrEmpty(result.exeDownload))
                {
                    // Each dialog is modal and is disposed by its using block after it closes.
                    using (MsgForms.FrmUpdate frm = new MsgForms.FrmUpdate()
                    {
                        Owner = CenterCtrl.Instance.FrmMain,
                        TopMost = true,
                    })
                    {
                        frm.Location = new System.Drawing.Point(CenterCtrl.Instance.FrmMain.Location.X +
                            (CenterCtrl.Instance.FrmMain.Width - frm.Width) / 2,
                            CenterCtrl.Instance.FrmMain.Location.Y + (CenterCtrl.Instance.FrmMain.Height - frm.Height) / 2);
                        frm.Initial(result);
                        frm.ShowDialog();
                    }
                }
                else
                {
                    using (MsgForms.FrmUpdateEx frm = new MsgForms.FrmUpdateEx() { Owner = CenterCtrl.Instance.FrmMain, TopMost = true, })
                    {
                        frm.Location = new System.Drawing.Point(CenterCtrl.Instance.FrmMain.Location.X + (CenterCtrl.Instance.FrmMain.Width - frm.Width) / 2,
                            CenterCtrl.Instance.FrmMain.Location.Y + (CenterCtrl.Instance.FrmMain.Height - frm.Height) / 2);
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Makes the backing form cover the owner's client area in screen coordinates, and hides
        /// the subform while that area has zero width. Any exception is logged and then rethrown.
        /// </summary>
        private void Form_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                Form form = sender as Form;
                SetLocation(form.RectangleToScreen(form.ClientRectangle));
                if (FrmSub != null) FrmSub.Visible = form.ClientRectangle.Width == 0 ? false : true;
            }
            catch (Exception ex)
            {
                Logger.ErrorLog("UpdateCtrl.Form_SizeChanged():" + ex.Message);
                throw;
            }
        }

        private void SetLocation(System.Drawing.Rectangle rect)
        {
            if (FrmMsg != null)
            {
                FrmMsg.Location = rect.Location;
                FrmMsg.Size = rect.Size;
            }
        }
    }
}
