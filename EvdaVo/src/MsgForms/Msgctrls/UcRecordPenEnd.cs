/*
 * Extends the record-end dialog with an upload-and-save label. Clicking it sets
 * GLobalRecord.IsSaveUpload, stamps CenterCtrl.Instance.Timesps, copies the typed name into
 * ProjectConfig and reports OK. When the countdown timer reaches zero, it copies the name and
 * reports OK without the upload flag.
 */
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.Global;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class UcRecordPenEnd : Msgctrls.UcRecordEnd
    {
        private string UploadSaveText { get; set; } = "保存上传";

        public UcRecordPenEnd()
        {
            InitializeComponent();
            ControlsStyle.SetSubControlsFont(this);
            lblUploadSave.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordPenEnd_UploadSave", NormalConfig.Current.UILanguage);
            lblSaveLocation.Text = SaveLocationText;
            UploadSaveText = lblUploadSave.Text;
        }


        public void ChangeStatus()
        {
            lblUploadSave.Text = UploadSaveText;
            // Once the save-location label is hidden, the next tick takes the else branch, which
            // stops the timer instead of counting.
            lblSaveLocation.Visible = false;
        }

        private void LblUploadSaveClick(object sender, EventArgs e)
        {
            GLobalRecord.IsSaveUpload = true;
            CenterCtrl.Instance.Timesps = DateTime.Now;
            ProjectConfig.Instance.DalbeDexName = TInput.Text;
            GetResult(DialogResult.OK);
        }

        protected override void TimerTick(Object sender, EventArgs e)
        {
            this.CountDown--;
            // The decrement comes first, so a CountDown of 1 ends on the next tick: it goes from 1
            // to 0, the timer stops and OK is reported.
            if (CountDown == 0)
            {
                CountDownTimer.Stop();
                ProjectConfig.Instance.DalbeDexName = TInput.Text;
                this.GetResult(DialogResult.OK);
                return;
            }
            try
            {
                if (lblSaveLocation.Visible)
                {
                    // Invoke runs the label update on the UI thread. The empty catch below
                    // swallows any exception from either Invoke.
                    lblSaveLocation.Invoke(new Action(() =>
                    {
                        lblSaveLocation.Text = string.Format("{0}({1})", SaveLocationText, CountDown);
                    }));
                }
                else
                {
                    CountDownTimer.Stop();
                    lblUploadSave.Invoke(new Action(() =>
                    {
                        lblUploadSave.Text = UploadSaveText;
                    }));
                }
            }
            catch
            {
            }
        }
    }
}
