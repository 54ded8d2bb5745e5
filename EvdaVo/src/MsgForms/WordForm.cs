/*
 * Shows subtitle text in a borderless, always-on-top strip that the user can collapse to a small
 * round toggle at its right edge. Caption updates arrive through E_ShowWordLukeHandler, which
 * moves onto the UI thread, shows the first subtitle line and restarts a 3-second timer that
 * blanks the text if nothing newer has replaced it. lword_Click, ShowWf and ShowWordform share the
 * ShowWord flag, which is true while captions are hidden. In that state the window is clipped to a
 * circle around the toggle; otherwise the full rectangle shows with a gradient background.
 */
using EvvoZa.alivideo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// 字幕显示窗体
    /// </summary>
    public partial class WordForm : Form
    {
        /// <summary>
        /// 字窗体是否显示
        /// </summary>
        bool ShowWord = true;
        /// <summary>
        /// 字窗体显示计时器
        /// </summary>
        Timer timer = new Timer();
        /// <summary>
        /// 记录字符串
        /// </summary>
        string cstring = "";
        /// <summary>
        /// 指示是否绘制背景
        /// </summary>
        bool IsShow = false;
        /// <summary>
        /// 构造
        /// </summary>
        public WordForm()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Clicking the round toggle switches between the captioned strip and the collapsed
            // circle.
            lword.Click += new EventHandler(lword_Click);
            // Load and every resize share one handler, so the toggle is re-placed at the
            // bottom-right corner and the clip region is recomputed for the new size.
            this.Load += new EventHandler(WordForm_Load);
            this.SizeChanged += new EventHandler(WordForm_Load);
        }
        /// <summary>
        /// 状态初始化
        /// </summary>
        public void intial()
        {
            // Starts the toggle with the captions-off image, matching ShowWord being true
            // (captions hidden) at construction.
            lword.BackgroundImage = Properties.Resources.E_unword;
            lword.Visible = true;

        }
        /// <summary>
        /// 停止计时
        /// </summary>
        public void Stop()
        {
            timer.Stop();
        }
        /// <summary>
        /// 清除字幕显示
        /// </summary>
        public void ClearStr()
        {
            wordshow.Text = "";
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowWf(bool isShow)
        {
            // The requested state is consumed at once by lword_Click, which applies it and inverts
            // it; e.g. ShowWf(true) makes the label visible and leaves ShowWord false, so the form
            // ends up unclipped.
            ShowWord = isShow;
            lword_Click(null, null);
            ShowWordform();
        }
        /// <summary>
        /// 字幕更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void E_ShowWordLukeHandler(object sender, EventArgs e)
        {
            // Updates are dropped while captions are hidden.
            if (wordshow.Visible)
            {
                // Invoke runs the update on the label's UI thread, so the handler can be raised
                // from another thread.
                this.wordshow.Invoke(new Action(() =>
                {
                    SrtModel sm = sender as SrtModel;
                    // Only the first entry of SrtString is displayed; an empty list blanks the
                    // caption.
                    if (sm.SrtString.Count > 0)
                    {
                        wordshow.Text = sm.SrtString[0].ToString();
                    }
                    else
                    {
                        wordshow.Text = "";
                    }
                    // cstring remembers what was shown so Timer_Tick can tell whether a newer
                    // caption has replaced it; stopping before starting restarts the full
                    // countdown.
                    cstring = wordshow.Text;
                    timer.Stop();
                    timer.Start();
                }));
            }
        }
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsShow)
            {
                Graphics g = e.Graphics;
                // While captions are visible, fills the client area top to bottom from light grey
                // (245) to darker grey (140).
                Color c1 = Color.FromArgb(140, 140, 140);
                Color c2 = Color.FromArgb(245, 245, 245);
                Brush bh = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, c2, c1, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(bh, this.ClientRectangle);
            }
        }
        /// <summary>
        /// 显示或隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lword_Click(object sender, EventArgs e)
        {
            // A click with ShowWord true reveals the captions; the flag is then inverted to match
            // the new state.
            if (ShowWord)
            {
                lword.BackgroundImage = Properties.Resources.E_word;
                wordshow.Visible = true;
                IsShow = true;
            }
            else
            {
                lword.BackgroundImage = Properties.Resources.E_unword;
                wordshow.Visible = false;
                IsShow = false;
            }
            ShowWord = !ShowWord;
            ShowWordform();
        }
        /// <summary>
        /// 组件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WordForm_Load(object sender, EventArgs e)
        {
            // Places a 30x30 toggle 35 px in from the right and bottom edges; on the designer size
            // 814x53 that is (779, 18).
            lword.Location = new Point(this.Width - 35, this.Height - 35);
            lword.Width = 30;
            lword.Height = 30;
            // Three seconds after the last caption update, Timer_Tick runs and may clear the text.
            timer.Interval = 3000;
            timer.Tick += new EventHandler(Timer_Tick);
            ShowWordform();
        }
        /// <summary>
        /// 字幕显示消除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Timer_Tick(object sender, EventArgs e)
        {
            // Clears only a non-empty caption that is unchanged since it was recorded; the timer
            // stops in both branches, so it never repeats on its own.
            if (cstring != "" && cstring == wordshow.Text)
            {
                cstring = "";
                wordshow.Text = cstring;
                timer.Stop();
            }
            else
            {
                timer.Stop();
            }
        }
        /// <summary>
        /// 字窗体显示
        /// </summary>
        void ShowWordform()
        {
            if (ShowWord)
            {
                System.Drawing.Drawing2D.GraphicsPath region = new System.Drawing.Drawing2D.GraphicsPath();
                // A circle of diameter Height-8, inset 4 px at the right edge; for 814x53 it spans
                // x 765–810 and y 4–49, leaving only the area around the toggle visible.
                region.AddEllipse(this.Width - this.Height + 4, 4, this.Height - 8, this.Height - 8);
                Region r = new Region(region);
                this.Region = r;
            }
            else
            {
                // A null region restores the full rectangular window.
                this.Region = null;
            }
        }
    }
}
