    /*
     * Exit confirmation panel with a countdown. It loads localized texts. A one-second timer,
     * started on load, lowers num on each tick and rewrites the OK label as the saved text plus
     * the count. A cancel or confirm click stops the timer and reports Cancel or OK through
     * GetResult; if nobody answers, the countdown reports Abort.
     */
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SytaRo;
    using EvdaVo.CoreHelper.UIHelper;
    using EvdaVo.Properties;
using MibeRa.CoreHelper.SoftwareHelper;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// UcExitAppliction
    /// </summary>
    public class UcExitAppliction : UcExitForm
    {
        private Timer ExitTimer { get; set; } = new Timer();

        /// <summary>
        /// Countdown shown in brackets on the OK label; it starts at 10 and drops by one per tick.
        /// </summary>
        private int num = 10;
        /// <summary>
        /// Localized OK text without the count, kept so each tick can rebuild the label.
        /// </summary>
        private string SaveText { get; set; } = string.Empty;

        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcExitAppliction()
        {
            InitializeComponent();
            lblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcExitAppliction_Info", NormalConfig.Current.UILanguage);
            lblOK.Text = DatabaseHelper.Instance.GetUILanguage("UcExitAppliction_OK", NormalConfig.Current.UILanguage);
            
            ControlsStyle.SetSubControlsFont(this);
            SaveText = lblOK.Text;
            picTop.Visible = false;
            // Centres lblInfo horizontally; the 440-wide panel and the 220-wide label give x =
            // 110.
            lblInfo.Location = new Point((Width - lblInfo.Width) / 2, lblInfo.Location.Y);
            lblOK.Location = lblOK.Location;
            lblOK.BackgroundImage = Resources.Msg_S0;
            // Replaces the designer text with the localized text and the starting count, giving
            // the form "text(10)".
            lblOK.Text = $"{SaveText}({num})";
            lblCancel.Location = lblCancel.Location;
            lblCancel.BackgroundImage = Resources.Msg_S1;
            ExitTimer.Interval = 1000;
            ExitTimer.Tick += this.Timer_Tick;
        }

        public void Stop()
        {
            ExitTimer.Stop();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ExitTimer.Start();
        }


        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cReCord_Click(object sender, EventArgs e)
        {
            ExitTimer.Stop();
            GetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cSave_Click(object sender, EventArgs e)
        {
            ExitTimer.Stop();
            GetResult(DialogResult.OK);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            num -= 1;
            lblOK.Text = $"{SaveText}({num})";
            // Ticks take num from 10 down to 1, so Abort is reported on the ninth tick, about nine
            // seconds after load, while the label last shows (1).
            if (num == 1)
            {
                ExitTimer.Stop();
                GetResult(DialogResult.Abort);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Location = new Point(110, 137);
            this.lblInfo.Size = new Size(220, 20);
            this.lblInfo.Text = "确定要退出鹿课·Look吗？";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            this.lblOK.Location = new Point(260, 180);
            this.lblOK.Text = "Log Out(8)";
            // 
            // lblCancel
            // 
            this.lblCancel.Location = new Point(80, 180);
            // 
            // UcExitAppliction
            // 
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Resources.Msg_Close;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.DoubleBuffered = true;
            this.Name = "UcExitAppliction";
            this.Size = new Size(440, 250);
            ((ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
