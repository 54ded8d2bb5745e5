/*
 * Shows a dialog over the main window: a MsgFormBaseF backdrop is sized to cover the owner, and
 * the dialog is centred on top of it, owned by the backdrop. The backdrop follows the owner's
 * resizes until it is closed. UpdateSoft sends the current version to the server by POST, turns
 * the JSON reply into Update_OutParam and opens either UpForm or UpCloseForm through Show. Exit
 * closes the main form, starts PririTia.exe with the argument "runag" and ends this process.
 */
using EvdaVo;
using EvvoZa;
using EvdaVo.MsgForms;
using EvdaVo.UItool;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace EvdaVo.Contrlers
{
    internal class MsgFormCtrl
    {
        /// <summary>
        /// Returns the shared instance, creating one only if the static field is null.
        /// </summary>
        public static MsgFormCtrl Current
        {
            get
            {
                bool flag = MsgFormCtrl.msgCtrl == null;
                if (flag)
                {
                    MsgFormCtrl.msgCtrl = new MsgFormCtrl();
                }
                return MsgFormCtrl.msgCtrl;
            }
        }

        public void Show(Form subForm, Form owner, Rectangle rect)
        {
            // The dialog is forced to 300x220 before the centre is computed, so the centring uses
            // these sizes.
            this.subForm = subForm;
            this.subForm.Width = 300;
            this.subForm.Height = 220;
            this.msgf = new MsgFormBaseF();
            this.msgf.Owner = owner;
            WindowAPI.SetWindowPos(this.msgf.Handle, IntPtr.Zero, owner.Location.X, owner.Location.Y, owner.Width, owner.Height, 0U);
            this.msgf.Size = rect.Size;
            this.msgf.Show();
            // Centres the dialog on the owner, e.g. owner at (100,50) sized 800x600 gives
            // (100+250, 50+190) = (350,240).
            Point location = new Point(owner.Location.X + (owner.Width - subForm.Width) / 2, owner.Location.Y + (owner.Height - subForm.Height) / 2);
            this.subForm.Show();
            // Owning the dialog by the backdrop keeps it above the backdrop.
            this.subForm.Owner = this.msgf;
            // Lets the backdrop follow later resizes of the owner.
            owner.SizeChanged += this.Form_SizeChanged;
            this.msgf.Location = rect.Location;
            WindowAPI.SetWindowPos(this.subForm.Handle, IntPtr.Zero, location.X, location.Y, subForm.Width, subForm.Height, 0U);
            this.subForm.TopMost = true;
        }

        /// <summary>
        /// Needs a prior Show, since both fields are set only there.
        /// </summary>
        public void Close()
        {
            this.msgf.Close();
            this.subForm.Close();
        }

        /// <summary>
        /// The main form is closed and the other program is started before this process ends.
        /// </summary>
        public void Exit()
        {
            CenterCtrl.Current._fmain.Close();
            string fileName = Path.Combine(Application.StartupPath, "PririTia.exe");
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = fileName
            };
            psi.Arguments = "runag";
            System.Diagnostics.Process.Start(psi);
            Application.Exit();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
            Environment.Exit(0);
        }

        public void UpdateSoft(string thisver)
        {
            this.JudgeVer(thisver, new Foundation.handler<Update_OutParam>(this.HandlerVersion<Update_OutParam>));
        }

        /// <summary>
        /// Closes the MsgCtrl dialog, then shows the update dialog only if the status holds "991"
        /// or "992" and a download string exists; any other reply shows UpCloseForm.
        /// </summary>
        private void HandlerVersion<T>(T result, Foundation.Error error) where T : Update_OutParam
        {
            MsgCtrl.Current.Close();
            bool flag = result == null;
            if (flag)
            {
                // A null result means the request failed.
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                bool flag2 = result != null && (result.status.Contains("991") || result.status.Contains("992")) && !(result.configDownload == "");
                if (flag2)
                {
                    UpForm upf = new UpForm();
                    string ver = this.GetVersion(result.configDownload);
                    upf.Initial(ver);
                    this.Show(upf, CenterCtrl.Current._fmain, CenterCtrl.Current._fmain.Bounds);
                }
                else
                {
                    UpCloseForm upf2 = new UpCloseForm();
                    this.Show(upf2, CenterCtrl.Current._fmain, CenterCtrl.Current._fmain.Bounds);
                }
            }
        }

        /// <summary>
        /// On error the handler gets a null result; otherwise it gets the deserialized reply with
        /// no error.
        /// </summary>
        private void JudgeVer(string newVer, Foundation.handler<Update_OutParam> handler)
        {
            DalbedexCommonModel.COGetMsgCode_InParam bi = new DalbedexCommonModel.COGetMsgCode_InParam();
            bi.version = newVer;
			Foundation.HttpRequest.execute<DalbedexCommonModel.COGetMsgCode_InParam>(bi, "/dalbedex/common/getCZuiXinBanBen", new Foundation.hand((result, error) =>
            {
                if (error != null)
                {
                    handler(null, error);
                }
                else
                {
                    handler(DalbedexUtility.JsonString.Deserialize<Update_OutParam>(result), null);
                }
            }), "POST");
        }

        /// <summary>
        /// Resizes the backdrop to the owner's client area and hides the dialog while that area has
        /// zero width; any exception is ignored.
        /// </summary>
        private void Form_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                Form base_f = sender as Form;
                this.SetLocation(base_f.ClientRectangle);
                if (this.subForm != null)
                {
                    bool flag = base_f.ClientRectangle.Width == 0;
                    if (flag)
                    {
                        this.subForm.Visible = false;
                    }
                    else
                    {
                        this.subForm.Visible = true;
                    }
                }
            }
            catch
            {
            }
        }

        private void SetLocation(Rectangle rect)
        {
            if (this.msgf != null)
            {
                this.msgf.Location = rect.Location;
                this.msgf.Size = rect.Size;
            }
        }

        /// <summary>
        /// Skips 5 characters past the start of "DalbedexV" and drops the last 4. For
        /// "x/DalbedexV1.2.zip", pos = 2 becomes 7 and the result is "dexV1.2". If the marker is
        /// absent, it returns a single space.
        /// </summary>
        private string GetVersion(string downloadstr)
        {
            int pos = downloadstr.IndexOf("DalbedexV");
            bool flag = pos != -1;
            string result;
            if (flag)
            {
                pos += 5;
                result = downloadstr.Substring(pos, downloadstr.Length - pos - 4);
            }
            else
            {
                result = " ";
            }
            return result;
        }

        /// <summary>
        /// Backdrop covering the owner, created anew by each Show.
        /// </summary>
        private MsgFormBaseF msgf;

        private Form subForm;

        private static MsgFormCtrl msgCtrl = new MsgFormCtrl();

        private event EventHandler FinishServerHandler;
    }
}
