/*
 * Polls the cursor every 300 ms while the record sub view is shown, collapsing and restoring that
 * view's head bar. The bar opens when the cursor reaches the top 3 pixels of the current screen
 * outside its right 90 pixels. It collapses once the cursor is below the bar's height. LooperStart
 * binds a sub view and starts polling; LooperStop, or a switch back to the record main view,
 * restores the bar and ends polling.
 */
using EvdaVo.Cotrols.DealPage;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Global;
using System.Timers;
using System.Windows.Forms;
using EvdaVo.Contrlers;

namespace EvdaVo.Controllers.SubContrls
{
    class RecordHeadCtrl
    {
        UcRecordSubView UcRecorderSubView { get; set; }

        private static RecordHeadCtrl _instance { get; set; } = new RecordHeadCtrl();
        private static readonly object syncObj = new object();
        public static RecordHeadCtrl Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new RecordHeadCtrl();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Height of the head bar captured in LooperStart. It is the value the bar is restored to,
        /// and it stays 1 until then.
        /// </summary>
        int OriginalHeight { get; set; } = 1;
        private bool IsShow { get; set; } = false;
        private System.Timers.Timer Looper { get; set; } = new System.Timers.Timer();
        private RecordHeadCtrl()
        {
            Looper.Interval = 300;
            Looper.Elapsed += Timer_Elapsed;
        }

        internal void LooperStart(UcRecordSubView ucSubView)
        {
            UcRecorderSubView = ucSubView;
            OriginalHeight = ucSubView.PicRecordHead.Height;
            Looper.SynchronizingObject = ucSubView;
            Looper.Start();
            // False keeps polling. LooperStop sets it true, so a tick that arrives after the stop
            // restores the bar and stops the timer again.
            IsShow = false;
        }

        internal void LooperStop()
        {
            // Returns without touching any control if LooperStart has never bound a sub view.
            if (Looper.Enabled)
                Looper.Stop();
            if (UcRecorderSubView == null)
                return;
            UcRecorderSubView.PicRecordHead.Height = OriginalHeight;
            IsShow = true;
        }

        /// <summary>
        /// 定时检测鼠标位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {

            // Marshalled to the UI thread through the timer's SynchronizingObject, so every
            // control access below happens on the UI thread.
            if (CenterCtrl.Instance.CurBusiness == ViewBusinessModel.RecordMainView)
            {
                // Once the main view is back, the main title bar is restored and polling ends.
                CenterCtrl.Instance.FrmMain.PicTitle.Height = GLobalRecord.HeadHeight;
                CenterCtrl.Instance.FrmMain.PicTitle.Visible = true;
                Looper.Stop();
                UcRecorderSubView.Refresh();
            }
            else
            {
                System.Drawing.Point p = Cursor.Position;
                // Example: on a screen from 0 to 1920 wide with its top at 0, the bar opens only
                // for Y below 3 and X below 1830.
                if (p.Y < ProjectVariables.CurrentScreen.Bounds.Top + 3 && p.X < ProjectVariables.CurrentScreen.Bounds.Right - 90)
                {
                    if (UcRecorderSubView.PicRecordHead.Height != OriginalHeight)
                    {
                        UcRecorderSubView.PicRecordHead.Height = OriginalHeight;
                        UcRecorderSubView?.Refresh();
                    }
                }
                else
                {
                    // p.Y is a screen coordinate compared with a height, so this lines up with the
                    // bar's bottom when the screen's top is at 0.
                    if (UcRecorderSubView.PicRecordHead.Height == OriginalHeight && p.Y > OriginalHeight)
                        UcRecorderSubView.PicRecordHead.Height = 0;
                }

                if (IsShow)
                {
                    UcRecorderSubView.PicRecordHead.Height = OriginalHeight;
                    Looper.Stop();
                }
            }

        }
    }
}
