/*
 * A prompt asking whether to end a recording. It offers a name box that shows a default name
 * ending in today's date, and a nine-second countdown on the save button that saves automatically
 * when it runs out. Typing in the box stops the countdown. Button clicks, the timer and microphone
 * commands all go through GetResult. GetResult records the choice on MsgCtrl.Current, forwards it
 * to RecordCtrl.Current tagged 1, and disposes the control. The isend flag then makes later
 * microphone commands do nothing.
 */
using SytaRo;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Protocol;
using EvvoZa;
using DalbedexUtility;
using System;
using MibeRa.CoreHelper.ApplictionHelper;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public partial class MsgEndRecord : MsgBase, Core.Interface.LukeHelper.IFormMicAction
    {
        protected string saveStr = "保存微课";
        Timer timer = null;
        /// <summary>
        /// Seconds left on the countdown; the designer's initial button text shows the same 9.
        /// </summary>
        int num = 9;
        bool isend = false;

        public MsgEndRecord()
        {
            InitializeComponent();
            if (UserInfoHelper.Jxjd != null)
            {
                // Default name is the text looked up for Jxjd.km followed by the date as eight
                // digits yyyyMMdd; without Jxjd only the date is used.
                Config.Current.LKName = MB_KMDM.getText(UserInfoHelper.Jxjd.km) + DateTime.Now.ToString("yyyyMMdd");
            }
            else
                Config.Current.LKName = DateTime.Now.ToString("yyyyMMdd");
            // The timer path saves without writing LKName, so this default is what gets saved
            // unless a click or mic command overwrote it.
            TInput.GrayShowStr = Config.Current.LKName;
            TInput.graycolor = Color.Gray;
            TInput.inputColor = Color.Black;
            TInput.ShowGrayStr(TInput.GrayShowStr);
            timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(Timer_Tick);
            isend = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registers this instance as CenterCtrl's FormMicAction, implemented by MicCommand
            // below.
            CenterCtrl.Instance.FormMicAction = this;
            TInput.TextChanged += TInput_TextChanged;
            timer.Start();
        }

        private void TInput_TextChanged(object sender, EventArgs e)
        {
            // Any edit freezes the countdown and removes the number from the label, so saving must
            // then be done by hand.
            timer.Stop();
            cSave.Invoke(new Action(()=>{
                cSave.Text = this.saveStr;
            }));
        }

        void cSave_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(TInput.Text))
            {
                Config.Current.LKName = TInput.Text;
                GetResult(DialogResult.OK);
            }
        }

        void cReCord_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Cancel);
        }

        void cEdit_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Retry);
        }

        private void lCancel_Click(object sender, EventArgs e)
        {
            GetResult(DialogResult.Abort);
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            num--;
            // Starting at 9, ticks one to eight show counts 8 down to 1, and the ninth tick
            // reaches 0 and saves with OK.
            if (num == 0)
            {
                timer.Stop();
                GetResult(DialogResult.OK);
            }
            else
            {
                 try
                {
                    cSave.Invoke(new Action(() =>
                    {
                        cSave.Text = String.Format(this.saveStr + "({0})", num);
                    }));
                }
                catch
                { }      
            }
        }

        public void MicCommand(MchAction action)
        {
            if (isend == false)
            {
                // Code "08" continues recording like the cancel button, "09" saves like OK with
                // the typed name; other codes are ignored.
                if ("08".Equals(action.in_type))
                {
                    GetResult(DialogResult.Cancel);
                }
                else if ("09".Equals(action.in_type))
                {
                    CenterCtrl.Instance.Timesps = DateTime.Now;
                    Config.Current.LKName = this.TInput.Text;
                    GetResult(DialogResult.OK);
                }
            }
        }

        protected void GetResult(DialogResult dialog)
        {
            // isend is set first so mic commands arriving afterwards are ignored; stopping the
            // timer keeps the countdown from sending a second OK.
            isend = true;
            timer.Stop();
            MsgCtrl.Current.DialogResult = dialog;
            closeHandler();
            RecordCtrl.Current.SendMsg((ERCResult)dialog, 1);
            Dispose();
        }

        void closeHandler()
        {
        }

    }
}
