/*
 * Shows live speech-recognition subtitles in a borderless, topmost singleton window that sits just
 * above a start point, with an optional second line for a translation. Recognition results arrive
 * through E_ShowWordDalbedexHandler, which writes the text on the UI thread, queues a background
 * translation request when two-language mode is on, and restarts a 3-second timer. Etrans writes
 * translated text, and Timer_Tick blanks both lines when no newer text came in. SetStyle,
 * SetSubtitleControls and ShowWordform size, color and clip the window from RecordCom.Type, the
 * language mode and the IsSubtitleShow flag. Intial must run first, because SetSubtitleControls
 * positions the window from StartPoint.
 */
using System;
using System.Windows.Forms;
using EvdaVo.CoreHelper.UIHelper;
using System.Drawing.Drawing2D;
using EvdaVo.Contrlers;
using System.Drawing;
using EvdaVo.Global;
using SytaRo;
using EvvoZa.alivideo;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Protocol;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;

namespace EvdaVo.MsgForms
{
    public class FrmSubtitle : Form
    {
        /// <summary>
        /// Lock object for the double-checked creation in Instance.
        /// </summary>
        private static readonly object syncObj = new object(); 
        private static FrmSubtitle _instance
        {
            get;
            set;
        }

        /// <summary>
        /// Reference point for placement: SetSubtitleControls puts the window's bottom edge on
        /// StartPoint.Y.
        /// </summary>
        private System.Drawing.Point StartPoint//启动位置
        {
            get;
            set;
        }

        private E_LANSHOWSTYLE languageShow = E_LANSHOWSTYLE.SINGLE_LAN;
        /// <summary>
        /// Acts only when the value changes. In single mode the main label takes the whole form
        /// height and the translation line is hidden. In double mode both lines become 20 px, and
        /// the translation line is shown only when IsSubtitleShow is false, which after a toggle
        /// means the subtitles are currently displayed.
        /// </summary>
        public E_LANSHOWSTYLE LanguageShow
        {
            get
            {
                return languageShow;
            }
            set
            {
                if (languageShow != value)
                {
                    languageShow = value;
                    switch (languageShow)
                    {
                        case E_LANSHOWSTYLE.SINGLE_LAN:
                            LblSubtitle.Height = this.Height;
                            LblTranslateSubtitle.Visible = false;
                            break;
                        case E_LANSHOWSTYLE.DOUBLE_LAN:
                            LblSubtitle.Height = 20;
                            LblTranslateSubtitle.Height = 20;
                            if (!IsSubtitleShow) LblTranslateSubtitle.Visible = true;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Applied to both labels together by the TextColor setter.
        /// </summary>
        private Color textColor = Color.Black;

        /// <summary>
        /// 设置文字的颜色
        /// </summary>
        internal Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
                LblSubtitle.ForeColor = value;
                LblTranslateSubtitle.ForeColor = value;
            }
        }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the form exists, and the
        /// inner test stops two racing threads from each creating a form.
        /// </summary>
        public static FrmSubtitle Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new FrmSubtitle();
                    }
                }
                return _instance;
            }
        }

       
        //添加属性  是否进行显示
        private bool IsSubtitleShow { get; set; } = true;
        internal System.Windows.Forms.Label LblSubtitle;
        internal System.Windows.Forms.Label LblTranslateSubtitle;
        private EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CEditWord LblSubtitleSwitch;
        /// <summary>
        /// One-shot clearing timer. It is armed in FrmSubtitleLoad and restarted on each
        /// recognition result, so stale text disappears 3 seconds after the last update.
        /// </summary>
        Timer Timer { get; set; } = new Timer();
        /// <summary>
        /// Snapshot of the subtitle text taken when a result arrives; Timer_Tick compares against
        /// it before clearing.
        /// </summary>
        string Cstring { get; set; } = string.Empty;
        bool BackgroundShow { get; set; } = false;
        /// <summary>
        /// Separate overlay form; it stays null unless ShowTextword creates it, so every use below
        /// is null-guarded.
        /// </summary>
        FullScrnContForm SubtitleShow { get; set; } = null;
        private System.ComponentModel.IContainer components = null;

       
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSubtitle()
        {
            // The window starts hidden. The back color equals TransparencyKey, so every area
            // painted in that gray is see-through and only the text and the switch appear.
            InitializeComponent();         

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.AutoScaleMode = AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Visible = false;
            this.BackColor = Color.FromArgb(232, 232, 232);
            TransparencyKey = Color.FromArgb(232, 232, 232);
            // The "off" icon matches the initial state, in which IsSubtitleShow is true and the
            // next click shows the labels.
            LblSubtitleSwitch.BackgroundImage = EvdaVo.Properties.Resources.E_unword;
            LblSubtitleSwitch.Visible = true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="startPoint"></param>
        public void Intial(System.Drawing.Point startPoint)
        {
            // Must be set before SetStyle, because SetSubtitleControls computes Location from
            // StartPoint.
            StartPoint = startPoint;
            SetStyle();       
                  
        }
        /// <summary>
        /// 清空字幕
        /// </summary>
        public void ClearStr()
        {
            LblSubtitle.Text = string.Empty;
        }
        /// <summary>
        /// 是否展示字幕
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowWf(bool isShow)          
        {
            // The click handler acts on the flag and then inverts it. ShowWf(true) therefore shows
            // the labels and leaves the flag false, while ShowWf(false) hides them and leaves it
            // true.
            IsSubtitleShow = isShow;
            LblSubtitleSwitch_Click(null, null);
            ShowWordform();
        }
        /// <summary>
        /// 设置窗体样式
        /// </summary>
        public void SetStyle()
        {
            // Chooses the layout by recording type. PowerPoint uses a black background with white
            // translation text, the drawing palette uses the gray key color with black translation
            // text, and screen recording sets no controls here.
            switch (RecordCom.Type)
            {
                case RecordType.PowerPointRecording:
                    //设置窗体样式
                    HideTextword();
                    SetSubtitleControls(Color.White);
                    ShowWordform();
                    break;
                case RecordType.DrawingPaletteRecording:
                    //设置窗体样式
                    SetSubtitleControls(Color.Black);
                    break;
                case RecordType.ScreenRecording:
                    HideTextword();
                    break;
            }
        }
        /// <summary>
        /// 预热  防止 第一次调用超时 
        /// </summary>
        public void PreHeat()
        {
            // Sends a throwaway translation request on a background delegate, so the first real
            // request does not pay the startup delay and the caller is not blocked.
            new Action(() =>
            {
                EvvoZa.alivideo.AliYunSpeechRecgHelper.GetTran("你好！", false, -1, RecordConfig.Current.language);
            }).BeginInvoke(null, null);
        }
        /// <summary>
        /// 返回识别字符串
        /// </summary>
        /// <param name="content">字符串数据</param>
        public void E_ShowWordDalbedexHandler(object sender, EventArgs e)
        {
            // The sender carries the recognition result. Only the first entry of SubtitleText is
            // displayed, and an empty list clears the main line.
            EvvoZa.alivideo.SubtitleModel srtModel = sender as EvvoZa.alivideo.SubtitleModel;

            if (srtModel.SubtitleText.Count > 0)
            {
                string str = srtModel.SubtitleText[0].ToString();

                // The label is written only when no overlay form exists. The write is marshalled
                // through the main form's Invoke because results arrive off the UI thread.
                if (SubtitleShow == null)
                {
                    EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain.Invoke(new Action(() => {
                        LblSubtitle.Text = str;
                    }));
                }
                // In two-language mode the translation is requested asynchronously so the
                // recognition callback returns at once. Etrans displays the text when it receives
                // an AliTransRes.
                if (languageShow == E_LANSHOWSTYLE.DOUBLE_LAN)
                {
                    new Action(() => {
                        EvvoZa.alivideo.AliYunSpeechRecgHelper.GetTran(str, srtModel.IsSentence, srtModel.Index, SytaRo.RecordConfig.Current.language);
                    }).BeginInvoke(null, null);
                }
            }
            else
            {
                LblSubtitle.Invoke(new Action(() => {
                    LblSubtitle.Text = "";
                }));

            }

            // Invoke is synchronous, so the label already holds the new text here. Each result
            // therefore resets both the snapshot and the 3-second countdown.
            Cstring = LblSubtitle.Text;
            TimerStart();



        }

        public void Etrans(object sender, EventArgs e)
        {
            // A null sender is ignored; otherwise the translated text is written on the main
            // form's UI thread.
            if (sender != null)
            {
                EvvoZa.alivideo.AliTransRes res = sender as EvvoZa.alivideo.AliTransRes;
                EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain.Invoke(new Action(() => {
                    LblTranslateSubtitle.Text = res.TransRes;
                }));
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

        }

        private void LblSubtitleSwitch_Click(object sender, EventArgs e)
        {
            // Shows or hides both lines according to the current flag, then flips the flag. In
            // single mode the translation line stays hidden even while subtitles are shown.
            if (IsSubtitleShow)
            {
                LblSubtitleSwitch.BackgroundImage = EvdaVo.Properties.Resources.E_word;
                LblSubtitle.Visible = true;
                if (languageShow == E_LANSHOWSTYLE.DOUBLE_LAN)
                {
                    LblTranslateSubtitle.Visible = true;

                }
                else
                {
                    LblTranslateSubtitle.Visible = false;

                }
                BackgroundShow = true;
            }
            else
            {
                LblSubtitleSwitch.BackgroundImage = EvdaVo.Properties.Resources.E_unword;
                LblSubtitle.Visible = false;
                LblTranslateSubtitle.Visible = false;
                BackgroundShow = false;
            }
            // Flipping after the branch means the flag is true whenever the labels are hidden.
            // ShowWordform then clips the window down to just the switch.
            IsSubtitleShow = !IsSubtitleShow;
            ShowWordform();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSubtitleLoad(object sender, EventArgs e)
        {
            // The tick handler is attached once, at load. Running the size handler applies the
            // initial region and switch position.
            Timer.Interval = 3000;
            Timer.Tick += new EventHandler(Timer_Tick);
            Timer.Start();
            FrmSubtitleSizeChanged(null, null);
        }

        /// <summary>
        /// Keeps the overlay aligned with this window and as wide as it, and recomputes the clip
        /// region for the new size.
        /// </summary>
        private void FrmSubtitleSizeChanged(object sender, EventArgs e)
        {
            if (SubtitleShow != null)
            {
                SubtitleShow.Location = Location;
            }
            ShowWordform();
            if (SubtitleShow != null)
            {
                SubtitleShow.Width = Width;
            }
        }

        /// <summary>
        /// Same alignment as on resize, without recomputing the region.
        /// </summary>
        private void FrmSubtitleLocChanged(object sender, EventArgs e)
        {
            if (SubtitleShow != null)
            {
                SubtitleShow.Location = Location;
            }
            if (SubtitleShow != null)
            {
                SubtitleShow.Width = Width;
            }
        }

        #region 时间事件
        /// <summary>
        /// 开始计时事件
        /// </summary>
        public void TimerStart()
        {
            // Called from recognition callbacks, so it re-enters itself on the UI thread. Stopping
            // and starting a running timer restarts the full 3-second interval.
            if (InvokeRequired) Invoke(new MethodInvoker(() => { TimerStart(); }));
            else
            {
                if (!Timer.Enabled) Timer.Start();
                else
                {
                    Timer.Stop();
                    Timer.Start();
                }
            }

        }
        /// <summary>
        /// 停止时间
        /// </summary>
        public void TimerStop()
        {
            if (Timer.Enabled) Timer.Stop();
        }
        /// <summary>
        /// 时间到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Blanks the overlay with an empty bitmap at alpha 0.
            if (SubtitleShow != null) SubtitleShow.SetBits(new Bitmap(SubtitleShow.Width, LblSubtitle.Height), 0);
            // Clears when the snapshot is empty or still matches the label. For example, "A"
            // arrives at t=0, so the snapshot is "A"; at t=3 s the label still reads "A", and both
            // lines are emptied.
            if (string.IsNullOrEmpty(Cstring) || Cstring.Equals(LblSubtitle.Text))
            {
                Cstring = string.Empty;
                LblSubtitle.Text = string.Empty;
                LblTranslateSubtitle.Text = string.Empty;
            }
            // Stopping the timer makes it one-shot; TimerStart arms it again for the next result.
            Timer.Stop();
        }
        #endregion

        #region 显示	


        /// <summary>
        /// 设置字幕框
        /// </summary>
        private void SetSubtitleControls(Color color)
        {
            // PowerPoint uses a black background; the other types use the gray key color, which
            // renders as transparent.
            if (RecordCom.Type == RecordType.PowerPointRecording)
            {
                this.BackColor = Color.Black;
                LblSubtitle.BackColor = Color.Black;
                LblTranslateSubtitle.BackColor = Color.Black;
            }else
            {
                this.BackColor = Color.FromArgb(232, 232, 232);
                LblSubtitle.BackColor = Color.FromArgb(232, 232, 232);
                LblTranslateSubtitle.BackColor = Color.FromArgb(232, 232, 232);
            }

            // In double mode the layout is two 30 px lines in a 60 px form. The color argument
            // affects only the translation text.
            if (languageShow == E_LANSHOWSTYLE.DOUBLE_LAN)
            {
                LblSubtitle.Font = new Font(LblSubtitle.Font.Name, 14);
                LblSubtitle.Height = 30;
                LblTranslateSubtitle.Font = new Font(LblTranslateSubtitle.Font.Name, 11);
                ControlsStyle.SetControlFont(LblSubtitle);
                ControlsStyle.SetControlFont(LblTranslateSubtitle);
                LblTranslateSubtitle.ForeColor = color;
                LblTranslateSubtitle.Text = string.Empty;
                LblTranslateSubtitle.Height = 30;
                LblTranslateSubtitle.Visible = true;
                LblTranslateSubtitle.BackColor = Color.FromArgb(232, 232, 232);
                this.Height = 60;

                if (RecordCom.Type == RecordType.PowerPointRecording)
                {
                    // The PowerPoint layout puts the switch 10 px higher, matching the ellipse
                    // offset used in ShowWordform.
                    LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 45);
                }
                else
                {
                    LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 35);
                }
            }
            else
            {
                LblSubtitle.Height = 40;
                LblTranslateSubtitle.Visible = false;
                LblSubtitle.Font = new Font(LblSubtitle.Font.Name, 14);
                ControlsStyle.SetControlFont(LblSubtitle);
                LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 35);
                // In single mode the window is 40 px, except screen recording, which keeps 60 px.
                this.Height = RecordCom.Type == RecordType.ScreenRecording ? 60 : 40;
            }
            // Publishes the final height for other code and places the window above the start
            // point. For example, StartPoint (100, 700) with Height 60 gives Location (100, 640).
            GLobalRecord.RecdWordbHeight = this.Height;
            Location = new System.Drawing.Point(StartPoint.X, StartPoint.Y - Height);
        }       



        #endregion

        #region 文字控制

        /// <summary>
        /// Renders the text as a white fill with a dark 2 px outline into a bitmap the size of the
        /// label, then pushes it to the overlay at full alpha.
        /// </summary>
        private void DrawImage(string s)
        {
            Bitmap img = new Bitmap(LblSubtitle.Width, LblSubtitle.Height);//创建ImageArea对象
            Graphics g = Graphics.FromImage(img);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            //计算字符串所占的矩形
            SizeF ss = g.MeasureString(s, LblSubtitle.Font, SubtitleShow.Width);
            int x = (Width - (int)ss.Width) / 2;
            RectangleF rect = new RectangleF(0, 0, SubtitleShow.Width, SubtitleShow.Height);
            var font = LblSubtitle.Font;
            StringFormat stringFormat = StringFormat.GenericTypographic;
            stringFormat.Alignment = StringAlignment.Center;
            float fDPI = g.DpiY;
            using (GraphicsPath path = ControlsStyle.GetStringPath(s, fDPI, rect, font, stringFormat))
            {
                // The path is stroked before it is filled, so the white fill covers the inner half
                // of the outline and leaves a dark rim around the glyphs.
                using (Pen pen = new Pen(Color.FromArgb(5, 5, 5), 2.0f))
                {
                    g.DrawPath(pen, path);
                }
                g.FillPath(Brushes.White, path);
            }
            g.Dispose();
            SubtitleShow.SetBits(img, 255);
            SubtitleShow.Refresh();
            img.Dispose();
            img = null;
        }

        #endregion



        /// <summary>
        /// Applies colors, positions the switch and sets the window region. Any window height other
        /// than 60 takes the single-line geometry.
        /// </summary>
        private void ShowWordform()
        {
            if (RecordCom.Type == RecordType.PowerPointRecording)
            {
                // PowerPoint always forces the 60 px layout, so it never takes the single-line
                // branch.
                Height = 60;
                LblSubtitleSwitch.BackColor = System.Drawing.Color.Black;
            }
            else
            {
                LblSubtitleSwitch.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            }

            // A true flag means the labels are hidden, so the window is clipped to a circle around
            // the switch.
            if (IsSubtitleShow) //显示
            {
                HideTextword();
                GraphicsPath path = new GraphicsPath();
                if (Height == 60)//双语
                {
                    if (RecordCom.Type == RecordType.PowerPointRecording)
                    {                      
                            // With Width 814 the circle starts at x 778, y 14 and has a diameter
                            // of 32 (60 - 28). This encloses the 31 px switch placed at (779, 15).
                            path.AddEllipse(Width - 40 + 4, 14, Height - 28, Height - 28);
                            LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 45);
                    }
                    else
                    {
                        // Same circle moved down to y 24 to fit the switch at (779, 25).
                        path.AddEllipse(Width - 40 + 4, 24, Height - 28, Height - 28);
                        LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 35);
                    }
                    LblSubtitleSwitch.BringToFront();
                }
                else
                {
                    
                    // At Height 40 the circle starts at x Width-36, y 4, with a diameter of 32. It
                    // encloses the switch at (Width-35, 5).
                    path.AddEllipse(Width - Height + 4, 4, Height - 8, Height - 8);
                    LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 35);
                   
                    if (RecordCom.Type == RecordType.PowerPointRecording)
                    {
                        this.BackColor = System.Drawing.Color.Black;
                        this.LblSubtitle.BackColor = System.Drawing.Color.Black;
                    }
                    else
                        this.LblSubtitle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
                }
                // Outside the circle the form is neither drawn nor hit-tested, so only the toggle
                // remains visible and clickable.
                Region DrawingPaletteRegion = new Region(path);
                this.Region = DrawingPaletteRegion;
                if (SubtitleShow != null)
                    SubtitleShow.Region = new Region(new Rectangle(SubtitleShow.Width - 35, 0, 35, 35));
            }
            else  //隐藏
            {
                // Labels shown: the overlay's clip is dropped and its image is blanked, and the
                // whole window becomes visible again.
                if (SubtitleShow != null)
                {
                    SubtitleShow.Region = null;
                    SubtitleShow.SetBits(new Bitmap(SubtitleShow.Width, LblSubtitle.Height), 0);
                }
                this.Region = null;
                if (Height == 60)
                {
                    if (RecordCom.Type == RecordType.PowerPointRecording)
                    {                       
                        LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 45);
                    }
                    else
                    {
                        LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 35);
                    }
                    LblSubtitleSwitch.BringToFront();
                }
                else
                {              
                    LblSubtitleSwitch.Location = new System.Drawing.Point(this.Width - 35, this.Height - 35);
                }
                // PowerPoint uses white text on black. The other types use black text on the key
                // gray; the label background is reset only in the single-line layout.
                if (RecordCom.Type == RecordType.PowerPointRecording)
                {

                    LblSubtitle.ForeColor = System.Drawing.Color.White;
                    this.BackColor = System.Drawing.Color.Black;
                    LblSubtitle.BackColor = System.Drawing.Color.Black;
                }
                else
                {
                    LblSubtitle.ForeColor = System.Drawing.Color.Black;

                    if (Height != 60) {
                        LblSubtitle.BackColor = Color.FromArgb(232, 232, 232);
                    }
                    this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
                }
            }
        }

        //显示文字
        private void ShowTextword()
        {
            // Creates the overlay at most once. It is owned by this form so it stays in front of
            // it, and it is sized and placed to match.
            if (SubtitleShow == null)
            {
                SubtitleShow = new FullScrnContForm();
                SubtitleShow.Width = Width;
                SubtitleShow.Height = LblSubtitle.Height - 40;
                SubtitleShow.Owner = this;
                SubtitleShow.Location = Location;
                SubtitleShow.Show();
            }
        }


        //隐藏文字
        private void HideTextword()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main line is docked at the top and the translation line at the bottom. The switch is
        /// added first, so it sits at the front of the z-order above both labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblSubtitle = new System.Windows.Forms.Label();
            this.LblTranslateSubtitle = new System.Windows.Forms.Label();
            this.LblSubtitleSwitch = new EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls.CEditWord();
            this.SuspendLayout();
            // 
            // LblSubtitle
            // 
            this.LblSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.LblSubtitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LblSubtitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblSubtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblSubtitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSubtitle.Location = new System.Drawing.Point(0, 0);
            this.LblSubtitle.Margin = new System.Windows.Forms.Padding(2);
            this.LblSubtitle.Name = "LblSubtitle";
            this.LblSubtitle.Size = new System.Drawing.Size(814, 40);
            this.LblSubtitle.TabIndex = 4;
            this.LblSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSubtitle.Visible = false;
            // 
            // LblTranslateSubtitle
            // 
            this.LblTranslateSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.LblTranslateSubtitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LblTranslateSubtitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LblTranslateSubtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblTranslateSubtitle.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTranslateSubtitle.Location = new System.Drawing.Point(0, 40);
            this.LblTranslateSubtitle.Margin = new System.Windows.Forms.Padding(2);
            this.LblTranslateSubtitle.Name = "LblTranslateSubtitle";
            this.LblTranslateSubtitle.Size = new System.Drawing.Size(814, 20);
            this.LblTranslateSubtitle.TabIndex = 8;
            this.LblTranslateSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblTranslateSubtitle.Visible = false;
            // 
            // LblSubtitleSwitch
            // 
            this.LblSubtitleSwitch.BackColor = System.Drawing.Color.Transparent;
            this.LblSubtitleSwitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LblSubtitleSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblSubtitleSwitch.Location = new System.Drawing.Point(775, 13);
            this.LblSubtitleSwitch.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblSubtitleSwitch.Name = "LblSubtitleSwitch";
            this.LblSubtitleSwitch.Size = new System.Drawing.Size(31, 31);
            this.LblSubtitleSwitch.TabIndex = 5;
            this.LblSubtitleSwitch.Click += new System.EventHandler(this.LblSubtitleSwitch_Click);
            // 
            // FrmSubtitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(814, 60);
            this.Controls.Add(this.LblSubtitleSwitch);
            this.Controls.Add(this.LblSubtitle);
            this.Controls.Add(this.LblTranslateSubtitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmSubtitle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmSubtitle";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.FrmSubtitleLoad);
            this.LocationChanged += new System.EventHandler(this.FrmSubtitleLocChanged);
            this.SizeChanged += new System.EventHandler(this.FrmSubtitleSizeChanged);
            this.ResumeLayout(false);
        }
    }
}
