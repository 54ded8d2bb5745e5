/*
 * Plays a course video in an embedded Windows Media Player, from a local file path or from a
 * stream URL, and drives a custom progress bar, a time label, a pop-up volume slider, a pause
 * overlay form and a floating subtitle window. Initial loads the model, sets the URL and the
 * progress range in whole seconds, starts playback and timer1, and decides from the model's flags
 * whether pop-up subtitle text may appear. Each one-second tick of timer1 reads the player
 * position into progressBarp and refreshes the time label. It also recolours or rebuilds the rows
 * of a sibling CDalbedexSubtitleView found by control name, then places playSubtitle under the
 * video. The play button, a click on the video and the overlay's handler each change the same
 * is_playinig flag, timer1 state and play-button image, so these must stay in step. Most lookups
 * walk a fixed Parent chain and named child controls, so the control works only inside the
 * FDalbedexPlay layout those names describe.
 */
using EvdaVo.Cotrols.PlayPage.subCtrls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using AxWMPLib;
using System.IO;
using WMPLib;
using EvdaVo.Contrlers;
using DalbedexCommon;
using Timer = System.Timers.Timer;
using ObleFen;
using DalbedexUtility;
using SytaRo;
using EvvoZa;

namespace EvdaVo.Cotrols.PlayPage
{
    public partial class CDalbedexPlayView1 : UserControl
    {
        #region 全局变量
        /// <summary>
        /// Toggled by tSBtn_max_Click. While true, the pop-up subtitle X position computed in
        /// timer1_Tick leaves out the width of this control's left layout column.
        /// </summary>
        private bool fullScreen = false;//是否全屏显示
        /// <summary>
        /// User switch for pop-up subtitle text. Initial only ever clears it, and after that only
        /// tSBtn_zm_MouseClick sets it back to true. Text is sent to playSubtitle only when both
        /// this and zmstatus are true.
        /// </summary>
        private bool zmopen = true;//判断是否显示影片字幕
        /// <summary>
        /// Computed once per Initial call from the model's flags; nothing else in this class
        /// changes it.
        /// </summary>
        private bool zmstatus = true;
        /// <summary>
        /// True while the player is meant to be running and timer1 is ticking. Every play/pause
        /// path sets it, and timer1_Tick only updates progress and subtitles while it is set.
        /// </summary>
        public bool is_playinig;
        /// <summary>
        /// Set by a mouse-down on the volume knob and cleared on mouse-up; the knob only follows
        /// MouseMove while it is set.
        /// </summary>
        private bool MoveFlag = false;

        /// <summary>
        /// Mouse Y inside the knob at the moment of the press, used as the drag anchor in
        /// progressbutton_MouseMove.
        /// </summary>
        private int yPos;
        /// <summary>
        /// Bottom edge of the volume fill bar captured at the press, so that the bar keeps this
        /// fixed bottom while its top follows the knob.
        /// </summary>
        private int jindubottom;

        /// <summary>
        /// Floating subtitle window. It is shown owned by the main form, and calling ChangeZm with
        /// an empty string is how every path in this class clears its text.
        /// </summary>
        public PlaySubtitle playSubtitle = new PlaySubtitle();
        private DalbedexCommon.DalbedexModel data = new DalbedexCommon.DalbedexModel();
        /// <summary>
        /// Pause overlay, created on the first click on the video and reused after that; Dispose
        /// blanks, closes and drops it.
        /// </summary>
        private EvdaVo.MsgForms.FullScrnContForm fullScrnContForm = null;

        /// <summary>
        /// Becomes DOUBLE when the local model's "lzms" value is "02". In that mode "&lt;p&gt;" in
        /// pop-up text is turned into a line break. Initial does not reset it, so a later stream
        /// keeps whatever value was already here.
        /// </summary>
        private LanShowType Defaluttype = LanShowType.NONE;

        public string nowtime = "";
        /// <summary>
        /// Counts the first tick. While it is 0, timer1_Tick calls progressBarp.Initial once and
        /// then increments it, so setting it back to 0 from outside makes the next tick call
        /// Initial again.
        /// </summary>
        public int cusortemp = 0;
        /// <summary>
        /// Last text sent to playSubtitle. A tick only calls ChangeZm with new text when the
        /// current line differs from this value, so clearing it forces the current line to be sent
        /// again on the next tick.
        /// </summary>
        public string playsubtitletemp = string.Empty;
        /// <summary>
        /// Last WindowState of the main form seen by timer1_Tick. When the form's state changes,
        /// the pop-up window is shown again and the new state is stored here.
        /// </summary>
        public FormWindowState flukePlayWindowState = FormWindowState.Normal;

        private LanShowType UserSelType
        {
            set
            {
            }
        }
        #endregion

        public CDalbedexPlayView1()
        {
            InitializeComponent();
            // uiMode "None" hides the player's built-in controls, so playback is driven only by
            // the buttons and the progress bar of this control.
            MediaPlayer1.uiMode = "None";
            progressBarp.ShowDotInfoHander += ProgressBarp_ShowDotInfoHander;
            progressBarp.HideDotInfoHander += ProgressBarp_HideDotInfoHander;
            // The dot preview stays hidden until progressBarp raises its show event for a dot.
            preShow.Visible = false;
        }

        #region 初始化视频
        /// <summary>
        /// Must run before playback. It replaces the model, points the player at the local file or
        /// at the stream, sets the progress range, starts playing and timer1, and then computes
        /// zmopen, zmstatus and Defaluttype from the model.
        /// </summary>
        public void Initial(DalbedexCommon.DalbedexModel data)
        {
            this.data = data;
            tbVideoTime.Text = "00:00:00/00:00:00";
            is_playinig = false;

            //视频地址,微课地址检测
            if (data.isLocal)
            {
                //本地数据
                string url = System.IO.Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.SQLData["spwj"]);
                // The local path is MicroCourseInitialPath, then the login phone, then the
                // SQLData["ml"] folder, then the SQLData["spwj"] file name, all joined with
                // Path.Combine.
                MediaPlayer1.URL = url;
                // "zsc" is divided by 1000 with integer division, so the progress range counts
                // whole seconds; for example "125000" gives a range of 0 to 125. A value that is
                // not a number makes Convert.ToInt32 throw.
                progressBarp.SetRange(0, Convert.ToInt32(data.SQLData["zsc"]) / 1000);
                progressBarp.SetValue(0);

                //添加点亮时间
                if (data.Data != null && data.Data.ddxxList != null)
                {
                    // Each dot time is turned into seconds by GetTimeValue (for example "01:30"
                    // gives 90), kept in the order of ddxxList, and handed to progressBarp to
                    // draw.
                    List<int> dots = new List<int>();
                    foreach (RalviRex.HODdxxList_sub ss in data.Data.ddxxList)
                    {
                        dots.Add(GetTimeValue(ss.ddsj));
                    }
                    progressBarp.DrawDotInfos(dots);
                }
            }
            else
            {
                //播流
                string cdnurl = SeverGlobal.Current["cdnVideo"];
                MediaPlayer1.URL = "http://" + cdnurl + "/" + data.SQLData["spwj"];
                progressBarp.SetRange(0, Convert.ToInt32(data.Data.zsc) / 1000);
                progressBarp.SetValue(0);
            }
            MediaPlayer1.enableContextMenu = false;
            // The order matters: timer1 starts and is_playinig is set before play(), so the first
            // tick already treats the video as playing.
            timer1.Start();
            is_playinig = true;
            tSBtn_play.BackgroundImage = Properties.Resources.play_pause;
            // With a range of 0 to 125, the label shows "00:00/02:05"; GetTimeString adds an hour
            // field only for one hour or more.
            tbVideoTime.Text = string.Format("{0}/{1}", GetTimeString(0), GetTimeString(progressBarp.GetMaximum()));
            MediaPlayer1.Ctlcontrols.play();
            // The volume slider starts hidden and appears only after tSBtn_volumn is clicked.
            panel11.Visible = false;
            //是否显示字幕
            if (data.isLocal)
            {
                // For local data "sfyzm" decides whether zmopen is cleared; for a stream the
                // "sfdzm" field of data.Data decides this instead.
                if (data.SQLData["sfyzm"] == "0")
                {
                    //如果不显示字幕，设置字体提示为隐藏
                    zmopen = false;

                }
            }
            else
            {
                //播流字幕数据
                if (data.Data.sfdzm == "0")
                {
                    //如果不显示字幕，设置字体提示为隐藏
                    zmopen = false;
                }
            }

            //检查字幕显示的状况
            //本地2.0
            if (data.isLocal)
            {
                int length = 0;

                // The subtitle file size is read only when SQLData["zmwj"] names a file. An empty
                // name leaves length at 0, which fails the length > 2 test, so zmstatus turns
                // false. int.Parse throws if the returned string is not an integer.
                if (data.SQLData["zmwj"] != "")
                {
                    length = int.Parse(DalbedexModel.GetFileSizeToString(Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.SQLData["zmwj"])));
                }

                //没有任务并且支持显示字幕并且字幕存在的情况下显示字幕
                zmstatus = data.SQLData["sfbhrw"] == "0" && data.SQLData["sfyzm"] == "1" && data.SQLData["zmwj"] != "" && length > 2;

                // "lzms" is read only for local data; "02" makes the pop-up split "<p>"-marked
                // text into two lines.
                if (data.SQLData["lzms"] == "02")
                {
                    Defaluttype = LanShowType.DOUBLE;
                }
            }

            //播流
            if (data.isLocal == false)
            {
                // For a stream, pop-up text is allowed only when "rwyy" is null or empty, "sfdzm"
                // is "1", "zmwj" is not empty and "ypnrsfwk" is "0".
                zmstatus = (data.Data.rwyy == null || data.Data.rwyy == "") && data.Data.sfdzm == "1" && data.SQLData["zmwj"] != "" && data.SQLData["ypnrsfwk"] == "0";
            }
        }
        #endregion

        #region 计时器执行程序  控件显示部分
        /// <summary>
        /// Runs once per second on the UI thread (timer1 is a Windows Forms timer with Interval
        /// 1000). While playing, it syncs the progress bar and time label to the player, refreshes
        /// the subtitle list and the pop-up text, and stops at the end. On every tick it also
        /// forces the player out of its own full-screen mode.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Windows parks a minimized window at X = -32000, so this skips all work while the
            // main form is minimized.
            if (EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain != null && EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain.Location.X < -1000) return;

            // Walks a fixed parent chain: this control must sit in a TableLayoutPanel that holds a
            // "tbCenter" table with a "CDalbedexSubtitleView" child. A different layout makes the
            // cast or lookup fail on every tick.
            TableLayoutPanel CtblayoutC = (TableLayoutPanel)this.Parent;
            TableLayoutPanel tbCenter = (TableLayoutPanel)CtblayoutC.Controls["tbCenter"];
            CDalbedexSubtitleView cDalbedexSubtitleView = (CDalbedexSubtitleView)tbCenter.Controls["CDalbedexSubtitleView"];
            // The great-grandparent form becomes the owner of playSubtitle and supplies the
            // WindowState that is compared with flukePlayWindowState.
            Form fmain = (Form)this.Parent.Parent.Parent;

            if (cDalbedexSubtitleView != null)
            {
                Control control = cDalbedexSubtitleView.Controls["tableLayoutPanelsearch"];
                Control SubControlsearch = control.Controls["panel1"];
                TextBox TxTsearch = (TextBox)SubControlsearch.Controls["textBox1"];
            }
            //当计时器启动之后，控制进度与时间
            if (is_playinig)
            {
                // progressBarp.Initial runs on the first playing tick only, not in the constructor
                // or in Initial.
                if (cusortemp == 0)
                {
                    progressBarp.Initial();
                    cusortemp++;
                }

                //重新设置播放时间
                if (progressBarp.GetValue() == progressBarp.GetMaximum() - 1)
                {
                    // End of video: the value is in whole seconds, so with a maximum of 125 this
                    // runs on the tick that reads 124. It pauses, stops timer1, rewinds both the
                    // player and the bar to 0, resets the label to "00:00/02:05" and clears the
                    // pop-up text.
                    MediaPlayer1.Ctlcontrols.pause();
                    timer1.Stop();
                    is_playinig = false;
                    tSBtn_play.BackgroundImage = Properties.Resources.play_play;
                    progressBarp.SetValue(0);
                    MediaPlayer1.Ctlcontrols.currentPosition = 0;
                    playsubtitletemp = "";
                    tbVideoTime.Text = string.Format("{0}/{1}", GetTimeString(progressBarp.GetValue()), GetTimeString(progressBarp.GetMaximum()));
                    playSubtitle.Owner = fmain;
                    playSubtitle.Show();
                    playSubtitle.TopMost = false;
                    playSubtitle.ChangeZm(MediaPlayer1.Location.X, MediaPlayer1.Location.Y, MediaPlayer1.Width, "");
                }
                else
                {
                    // The player's position string is parsed to seconds by GetTimeValue, so
                    // "01:05" sets the bar to 65 and an empty string sets it to 0.
                    progressBarp.SetValue(GetTimeValue(MediaPlayer1.Ctlcontrols.currentPositionString));
                    tbVideoTime.Text = string.Format("{0}/{1}", GetTimeString(progressBarp.GetValue()), GetTimeString(progressBarp.GetMaximum()));

                    //读取头高度
                    FDalbedexPlay fDalbedexPlay = (FDalbedexPlay)this.Parent.Parent.Parent;
                    Control ControlLabel = fDalbedexPlay.Controls["pHeader"];
                    // The header control is found by name inside "pHeader"; its height sets the
                    // vertical offset of the pop-up.
                    EvdaVo.Cotrols.MainFCtrls.UcFDalbedexPlayHead labelCLableViewHeader1 = (EvdaVo.Cotrols.MainFCtrls.UcFDalbedexPlayHead)ControlLabel.Controls["fDalbedexPlayHead1"];

                    int headerheight = labelCLableViewHeader1.Height;
                    // This is 5% of this control's width, the same share as its left layout
                    // column. For example, 651 × 0.05 = 32.55, which Convert.ToInt32 rounds to 33.
                    int temppanelwidth = System.Convert.ToInt32((tableLayoutPanel1.Width) * 0.05);

                    int playerWidth = MediaPlayer1.Width;
                    int playerHeight = MediaPlayer1.Height;

                    //计算出弹出框的位置
                    int playerYPosition = headerheight + System.Convert.ToInt32(playerHeight * 0.9) + fDalbedexPlay.Location.Y;
                    //文字X位置
                    int playerXPosition = 0;

                    if (fullScreen)
                    {
                        // In full screen the left column has no width, so X is only 5% of the
                        // player width plus the form's X; otherwise the 5% column width computed
                        // above is added as well.
                        playerXPosition = System.Convert.ToInt32(playerWidth * 0.05) + fDalbedexPlay.Location.X;
                    }
                    else
                    {
                        playerXPosition = temppanelwidth + System.Convert.ToInt32(playerWidth * 0.05) + fDalbedexPlay.Location.X;
                    }

                    //文字宽度
                    int playerWidth2 = System.Convert.ToInt32(playerWidth * 0.9);


                    //字幕
                    if (cDalbedexSubtitleView != null)
                    {
                        // From here on, the local tableLayoutPanel1 hides the field of the same
                        // name. Inside this block it is the subtitle list table of
                        // CDalbedexSubtitleView, not this control's layout.
                        Control control = cDalbedexSubtitleView.Controls["tableLayoutPanelsearch"];
                        Control SubControlout = control.Controls["tableLayoutPanelout"];
                        Control SubControlout1 = SubControlout.Controls["outerpanel"];
                        Panel SubControlPan = (Panel)SubControlout1.Controls["PanelLayout"];
                        Control SubControlPanShow = SubControlPan.Controls["PanelShow"];
                        TableLayoutPanel tableLayoutPanel1 = (TableLayoutPanel)SubControlPanShow.Controls["tableLayoutPanel1"];


                        // Each zmitem entry is a '|'-separated line: field 0 holds its time and
                        // field 2 its text. dictzm maps a whole second to the index of the line
                        // that starts at that second, stored as a string.
                        string[] zmitem = cDalbedexSubtitleView.zmitem;

                        Dictionary<int, string> row_SecondVse = cDalbedexSubtitleView.dictzm;


                        // The list and the pop-up change only on a tick whose second is a key in
                        // dictzm. Any other second takes the else branch below, which treats the
                        // last line as current.
                        if (row_SecondVse.ContainsKey(progressBarp.GetValue()))
                        {
                            //找到当前字幕的位置
                            int zmitemcusor = int.Parse(row_SecondVse[progressBarp.GetValue()]);

                            // More than 21 lines means only a window of 21 rows is shown. The
                            // first 21 row styles are removed and refreshZm appends 21 new ones,
                            // so the table must already hold at least 21 row styles or RemoveAt
                            // throws.
                            if (zmitem.Length > 21)
                            {
                                //刷新字幕
                                for (int i = 1; i < 22; i++)
                                {
                                    tableLayoutPanel1.RowStyles.RemoveAt(0);
                                }
                                int size = 0;
                                if (zmitemcusor < 11)
                                {
                                    for (int i = 1; i < 22; i++)
                                    {
                                        int itemsize = refreshZm(zmitem, tableLayoutPanel1, cDalbedexSubtitleView, i, i - 1, zmitemcusor + 1, zmitemcusor);
                                        size += itemsize;
                                    }

                                    // The table gets the summed row heights plus 5 and its host
                                    // panel gets the sum plus 10, so the host panel's scroll range
                                    // follows the new content.
                                    tableLayoutPanel1.Size = new Size(tableLayoutPanel1.Width, size + 5);

                                    SubControlPanShow.Size = new Size(SubControlPanShow.Width, size + 10);
                                    for (int i = 1; i < 22; i++)
                                    {
                                        //修改滚动条的位置信息
                                        if (i == zmitemcusor + 1)
                                        {
                                            Label currentlabel = (Label)tableLayoutPanel1.Controls["time" + i];
                                            // Scrolls so that the highlighted row's time label
                                            // sits 120 pixels below the top of the view. The value
                                            // is capped at the scroll Maximum, and 0 is used when
                                            // the label is within 120 pixels of the top.
                                            if (currentlabel.Location.Y - 120 >= 0)
                                            {
                                                SubControlPan.VerticalScroll.Value = Math.Min(currentlabel.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                            }
                                            else
                                            {
                                                SubControlPan.VerticalScroll.Value = 0;
                                            }
                                        }
                                    }
                                }
                                else if (zmitemcusor >= zmitem.Length - 10)
                                {
                                    for (int i = 1; i < 22; i++)
                                    {
                                        int itemsize = refreshZm(zmitem, tableLayoutPanel1, cDalbedexSubtitleView, i, zmitem.Length - 22 + i, zmitemcusor - (zmitem.Length - 22), zmitemcusor);
                                        size += itemsize;
                                    }
                                    tableLayoutPanel1.Size = new Size(tableLayoutPanel1.Width, size + 5);
                                    SubControlPanShow.Size = new Size(SubControlPanShow.Width, size + 10);
                                    for (int i = 1; i < 22; i++)
                                    {
                                        //修改滚动条的位置信息
                                        if (i == zmitemcusor - (zmitem.Length - 22))
                                        {
                                            Label currentlabel = (Label)tableLayoutPanel1.Controls["time" + i];
                                            if (currentlabel.Location.Y - 120 >= 0)
                                            {
                                                SubControlPan.VerticalScroll.Value = Math.Min(currentlabel.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                            }
                                            else
                                            {
                                                SubControlPan.VerticalScroll.Value = 0;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 1; i < 22; i++)
                                    {
                                        int itemsize = refreshZm(zmitem, tableLayoutPanel1, cDalbedexSubtitleView, i, zmitemcusor - 11 + i, 11, zmitemcusor);
                                        size += itemsize;
                                    }
                                    tableLayoutPanel1.Size = new Size(tableLayoutPanel1.Width, size + 5);
                                    SubControlPanShow.Size = new Size(SubControlPanShow.Width, size + 10);
                                    for (int i = 1; i < 22; i++)
                                    {
                                        //修改滚动条的位置信息
                                        if (i == 11)
                                        {
                                            Label currentlabel = (Label)tableLayoutPanel1.Controls["time" + i];
                                            if (currentlabel.Location.Y - 120 >= 0)
                                            {
                                                SubControlPan.VerticalScroll.Value = Math.Min(currentlabel.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                            }
                                            else
                                            {
                                                SubControlPan.VerticalScroll.Value = 0;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < zmitem.Length; i++)
                                {
                                    int k = i + 1;
                                    Label timei = (Label)tableLayoutPanel1.Controls["time" + k];
                                    LabelTx zmi = (LabelTx)tableLayoutPanel1.Controls["zm" + k];
                                    // In search mode, every matched line (a key of dictquery)
                                    // keeps orange text. The current line gets a white time label
                                    // and is recorded as focusitem; other lines fall back to grey
                                    // (188, 188, 188).
                                    if (cDalbedexSubtitleView.isQuery && cDalbedexSubtitleView.listquery.Count > 0)
                                    {
                                        if (cDalbedexSubtitleView.dictquery.ContainsKey(i))
                                        {
                                            //标记
                                            zmi.ForeColor = Color.FromArgb(255, 166, 0);

                                            if (i == zmitemcusor)
                                            {
                                                timei.ForeColor = Color.White;
                                                cDalbedexSubtitleView.focusitem = zmitemcusor;
                                                //修改滚动条的位置信息
                                                if (timei.Location.Y - 120 >= 0)
                                                {
                                                    SubControlPan.VerticalScroll.Value = Math.Min(timei.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                                }
                                                else
                                                {
                                                    SubControlPan.VerticalScroll.Value = 0;
                                                }
                                            }
                                            else
                                            {
                                                timei.ForeColor = Color.FromArgb(188, 188, 188);
                                            }
                                        }
                                        else
                                        {
                                            if (i == zmitemcusor)
                                            {
                                                zmi.ForeColor = Color.White;
                                                timei.ForeColor = Color.White;
                                                //修改滚动条的位置信息
                                                if (timei.Location.Y - 120 >= 0)
                                                {
                                                    SubControlPan.VerticalScroll.Value = Math.Min(timei.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                                }
                                                else
                                                {
                                                    SubControlPan.VerticalScroll.Value = 0;
                                                }
                                            }
                                            else
                                            {
                                                zmi.ForeColor = Color.FromArgb(188, 188, 188);
                                                timei.ForeColor = Color.FromArgb(188, 188, 188);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (i == zmitemcusor)
                                        {
                                            zmi.ForeColor = Color.White;
                                            timei.ForeColor = Color.White;
                                            //修改滚动条的位置信息
                                            if (timei.Location.Y - 120 >= 0)
                                            {
                                                // Same clamp as Math.Min above, written out as an
                                                // if/else.
                                                if (timei.Location.Y - 120 > SubControlPan.VerticalScroll.Maximum)
                                                {
                                                    SubControlPan.VerticalScroll.Value = SubControlPan.VerticalScroll.Maximum;
                                                }
                                                else
                                                {
                                                    SubControlPan.VerticalScroll.Value = timei.Location.Y - 120;
                                                }
                                            }
                                            else
                                            {
                                                SubControlPan.VerticalScroll.Value = 0;
                                            }
                                        }
                                        else
                                        {
                                            zmi.ForeColor = Color.FromArgb(188, 188, 188);
                                            timei.ForeColor = Color.FromArgb(188, 188, 188);
                                        }
                                    }
                                }
                            }
                            //播流没有置顶，全屏之后可以显示文字字幕
                            if (!playSubtitle.Focused)
                            {
                                playSubtitle.Owner = fmain;
                                playSubtitle.Show();
                                playSubtitle.TopMost = false;
                            }
                            // A change in the main form's WindowState (for example when it is
                            // restored) also shows the pop-up again, and the new state is stored
                            // so this runs once per change.
                            if (flukePlayWindowState != fmain.WindowState)
                            {
                                playSubtitle.Owner = fmain;
                                playSubtitle.Show();
                                playSubtitle.TopMost = false;
                                flukePlayWindowState = fmain.WindowState;
                            }

                            //显示弹出字幕
                            if (zmstatus && zmopen)
                            {
                                // The first eight characters of the time field are parsed by
                                // GetTimeValue, so they must form h:m:s parts; for example
                                // "00:01:05" gives 65.
                                string[] zmitemlist = zmitem[zmitemcusor].Split('|');
                                string nowSecondString = zmitemlist[0].Substring(0, 8);

                                // Before the current line's start second the pop-up is cleared;
                                // from that second on, its text is sent again only when it differs
                                // from playsubtitletemp.
                                if (progressBarp.GetValue() < GetTimeValue(nowSecondString))
                                {
                                    playSubtitle.ChangeZm(playerXPosition, playerYPosition, playerWidth2, "");
                                }
                                else
                                {
                                    //只要文字改变字幕就要改变
                                    if (playsubtitletemp != zmitemlist[2])
                                    {
                                        if (Defaluttype == LanShowType.DOUBLE && zmitemlist[2].Contains("<p>"))
                                            zmitemlist[2] = zmitemlist[2].Replace("<p>", "\n");

                                        playSubtitle.ChangeZm(playerXPosition, playerYPosition, playerWidth2, zmitemlist[2]);
                                        playsubtitletemp = zmitemlist[2];
                                    }

                                }
                            }
                            else
                            {
                                // With pop-up text disabled by zmopen or zmstatus, the window is
                                // still repositioned but keeps an empty text.
                                playSubtitle.ChangeZm(playerXPosition, playerYPosition, playerWidth2, "");
                            }
                        }
                        else
                        {
                            // With no dictzm entry for the current second, the last line is
                            // treated as current: the list scrolls to the end and the pop-up shows
                            // the last line's text without the start-time check.
                            int zmitemcusor = zmitem.Length - 1;
                            if (zmitem.Length > 21)
                            {
                                //刷新字幕
                                for (int i = 1; i < 22; i++)
                                {
                                    tableLayoutPanel1.RowStyles.RemoveAt(0);
                                }
                                int size = 0;
                                for (int i = 1; i < 22; i++)
                                {
                                    int itemsize = refreshZm(zmitem, tableLayoutPanel1, cDalbedexSubtitleView, i, zmitem.Length - 22 + i, zmitemcusor - (zmitem.Length - 22), zmitemcusor);
                                    size += itemsize;
                                }
                                // This branch fixes the table width at 335 instead of keeping its
                                // current width.
                                tableLayoutPanel1.Size = new Size(335, size + 5);
                                SubControlPanShow.Size = new Size(SubControlPanShow.Width, size + 10);
                                for (int i = 1; i < 22; i++)
                                {
                                    //修改滚动条的位置信息
                                    if (i == zmitemcusor - (zmitem.Length - 22))
                                    {
                                        Label currentlabel = (Label)tableLayoutPanel1.Controls["time" + i];
                                        if (currentlabel.Location.Y - 120 >= 0)
                                        {
                                            SubControlPan.VerticalScroll.Value = Math.Min(currentlabel.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                        }
                                        else
                                        {
                                            SubControlPan.VerticalScroll.Value = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < zmitem.Length; i++)
                                {
                                    int k = i + 1;
                                    Label timei = (Label)tableLayoutPanel1.Controls["time" + k];
                                    LabelTx zmi = (LabelTx)tableLayoutPanel1.Controls["zm" + k];

                                    if (cDalbedexSubtitleView.isQuery && cDalbedexSubtitleView.listquery.Count > 0)
                                    {
                                        if (cDalbedexSubtitleView.dictquery.ContainsKey(i))
                                        {
                                            //标记
                                            zmi.ForeColor = Color.FromArgb(255, 166, 0);

                                            if (i == zmitemcusor)
                                            {
                                                timei.ForeColor = Color.White;
                                                cDalbedexSubtitleView.focusitem = zmitemcusor;
                                                //修改滚动条的位置信息
                                                if (timei.Location.Y - 120 >= 0)
                                                {
                                                    SubControlPan.VerticalScroll.Value = Math.Min(timei.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                                }
                                                else
                                                {
                                                    SubControlPan.VerticalScroll.Value = 0;
                                                }
                                            }
                                            else
                                            {
                                                timei.ForeColor = Color.FromArgb(188, 188, 188);
                                            }
                                        }
                                        else
                                        {
                                            if (i == zmitemcusor)
                                            {
                                                zmi.ForeColor = Color.White;
                                                timei.ForeColor = Color.White;
                                                //修改滚动条的位置信息
                                                if (timei.Location.Y - 120 >= 0)
                                                {
                                                    SubControlPan.VerticalScroll.Value = Math.Min(timei.Location.Y - 120, SubControlPan.VerticalScroll.Maximum);
                                                }
                                                else
                                                {
                                                    SubControlPan.VerticalScroll.Value = 0;
                                                }
                                            }
                                            else
                                            {
                                                zmi.ForeColor = Color.FromArgb(188, 188, 188);
                                                timei.ForeColor = Color.FromArgb(188, 188, 188);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (i == zmitemcusor)
                                        {
                                            zmi.ForeColor = Color.White;
                                            timei.ForeColor = Color.White;
                                            //修改滚动条的位置信息
                                            if (timei.Location.Y - 120 >= 0)
                                            {
                                                if (timei.Location.Y - 120 > SubControlPan.VerticalScroll.Maximum)
                                                {
                                                    SubControlPan.VerticalScroll.Value = SubControlPan.VerticalScroll.Maximum;
                                                }
                                                else
                                                {
                                                    SubControlPan.VerticalScroll.Value = timei.Location.Y - 120;
                                                }
                                            }
                                            else
                                            {
                                                SubControlPan.VerticalScroll.Value = 0;
                                            }
                                        }
                                        else
                                        {
                                            zmi.ForeColor = Color.FromArgb(188, 188, 188);
                                            timei.ForeColor = Color.FromArgb(188, 188, 188);
                                        }
                                    }
                                }
                            }
                            //播流没有置顶，全屏之后可以显示文字字幕
                            if (!playSubtitle.Focused)
                            {
                                playSubtitle.Owner = fmain;
                                playSubtitle.Show();
                                playSubtitle.TopMost = false;
                            }
                            if (flukePlayWindowState != fmain.WindowState)
                            {
                                playSubtitle.Owner = fmain;
                                playSubtitle.Show();
                                playSubtitle.TopMost = false;
                                flukePlayWindowState = fmain.WindowState;
                            }

                            //显示弹出字幕
                            if (zmstatus && zmopen)
                            {
                                string[] zmitemlist = zmitem[zmitem.Length - 1].Split('|');
                                string nowSecondString = zmitemlist[0].Substring(0, 8);

                                if (playsubtitletemp != zmitemlist[2])
                                {
                                    if (Defaluttype == LanShowType.DOUBLE && zmitemlist[2].Contains("<p>"))
                                        zmitemlist[2] = zmitemlist[2].Replace("<p>", "\n");

                                    playSubtitle.ChangeZm(playerXPosition, playerYPosition, playerWidth2, zmitemlist[2]);
                                    playsubtitletemp = zmitemlist[2];
                                }
                            }
                            else
                            {
                                playSubtitle.ChangeZm(playerXPosition, playerYPosition, playerWidth2, "");
                            }
                        }
                    }
                }
            }

            // If the player has entered its own full-screen mode, it is switched back off on the
            // next tick; full screen here is handled only by tSBtn_max_Click.
            if (MediaPlayer1.fullScreen)
            {
                MediaPlayer1.fullScreen = false;
            }
        }
        #endregion

        #region 刷新字幕
        /// <summary>
        /// Fills row i of the subtitle table with line selecti and colours it, then returns the row
        /// height it used. It appends a new absolute row style each time, so callers must remove
        /// the old styles first and sum the returned heights to size the table.
        /// </summary>
        private int refreshZm(string[] zmitem, TableLayoutPanel tableLayoutPanel1, CDalbedexSubtitleView CDalbedexSubtitleView, int i, int selecti, int colori, int zmitemcusor)
        {
            Label lab = (Label)tableLayoutPanel1.Controls["time" + i];
            LabelTx zmLabel = (LabelTx)tableLayoutPanel1.Controls["zm" + i];
            PictureBox pictureBoxLine = (PictureBox)tableLayoutPanel1.Controls["pictureBox" + i];
            string[] zmitemlist = zmitem[selecti].Split('|');
            zmLabel.Width = 273;
            // The time label shows field 0 without its last four characters; a field shorter than
            // four characters makes Substring throw.
            lab.Text = zmitemlist[0].Substring(0, zmitemlist[0].Length - 4);
            if (zmitemlist[2].Contains("<p>"))
            {
                zmitemlist[2] = zmitemlist[2].Replace("<p>", "\n");
            }
            zmLabel.Text = zmitemlist[2];
            // TabIndex is set to the line index, so each label carries which zmitem line it
            // currently shows.
            zmLabel.TabIndex = selecti;
            // The height is read after the text and the width of 273 are set, so the row and the
            // 3-pixel-wide line picture take the height the label has at that point.
            int height = zmLabel.Height;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, Convert.ToSingle(height)));
            pictureBoxLine.Size = new Size(3, height);
            // Colouring matches the list branch in timer1_Tick: matched lines are orange, the
            // current one gets a white time and becomes focusitem, and otherwise row colori is the
            // white row and every other row is grey.
            if (CDalbedexSubtitleView.isQuery && CDalbedexSubtitleView.listquery.Count > 0)
            {
                if (CDalbedexSubtitleView.dictquery.ContainsKey(selecti))
                {
                    //标记
                    zmLabel.ForeColor = Color.FromArgb(255, 166, 0);

                    if (selecti == zmitemcusor)
                    {
                        lab.ForeColor = Color.White;
                        CDalbedexSubtitleView.focusitem = selecti;
                    }
                    else
                    {
                        lab.ForeColor = Color.FromArgb(188, 188, 188);
                    }
                }
                else
                {
                    if (colori == i)
                    {
                        zmLabel.ForeColor = Color.White;
                        lab.ForeColor = Color.White;
                    }
                    else
                    {
                        zmLabel.ForeColor = Color.FromArgb(188, 188, 188);
                        lab.ForeColor = Color.FromArgb(188, 188, 188);
                    }
                }
            }
            else
            {
                if (colori == i)
                {
                    zmLabel.ForeColor = Color.White;
                    lab.ForeColor = Color.White;
                }
                else
                {
                    zmLabel.ForeColor = Color.FromArgb(188, 188, 188);
                    lab.ForeColor = Color.FromArgb(188, 188, 188);
                }
            }
            return height;
        }
        #endregion

        #region 计算单行文字的个数，并且返回字幕大小。
        /// <summary>
        /// 计算单行文字的个数，并且返回字幕大小。
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        private int changeZmSize(EvdaVo.Cotrols.PlayPage.subCtrls.LabelTx label)
        {
            int length = JsonString.StrLength(label.Text);
            //计算大致最多容纳的文字个数
            int WidthCount = 42;
            int SubCount = length / WidthCount + 1;

            if (label.Text.Contains("\n")) SubCount++;

            if (SubCount == 1)
            {
                return 30;
            }
            else
            {
                return SubCount * 18 + 7;
            }

        }
        #endregion

        #region 获得进度条的时间值
        /// <summary>
        /// 获得进度条的时间值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetTimeString(int val)
        {
            // Splits whole seconds into hours, minutes and seconds. For example, 3725 gives
            // "01:02:05", while 125 gives "02:05" because hours are omitted below one hour.
            int hour = val / 3600;
            val = val % 3600;
            int min = val / 60;
            int sec = val % 60;
            if (hour == 0)
            {
                return string.Format("{0:00}:{1:00}", min, sec);
            }
            else
            {
                return string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);
            }
        }

        /// <summary>
        /// 通过后台时间获得进度条的值
        /// </summary>
        /// <param name="timestring"></param>
        /// <returns></returns>
        private int GetTimeValue(string timestring)
        {
            // Parses "mm:ss" or "h:m:s" into seconds, for example "01:02:05" gives 3725 and an
            // empty string gives 0. A string with no colon throws at temp[1], and a part that is
            // not a number makes Convert.ToInt32 throw.
            if (timestring == "")
            {
                return 0;
            }
            else
            {
                string[] temp = timestring.Split(':');
                if (temp.Length == 2)
                {
                    return Convert.ToInt32(temp[0]) * 60 + Convert.ToInt32(temp[1]);
                }
                else
                {
                    return Convert.ToInt32(temp[0]) * 60 * 60 + Convert.ToInt32(temp[1]) * 60 + Convert.ToInt32(temp[2]);
                }
            }
        }
        #endregion

        #region 各个按钮控件事件
        private void tSBtn_play_Click(object sender, EventArgs e)
        {
            controlPlay();

        }

        /// <summary>
        /// Toggles play and pause. Pausing shows the existing overlay, stops the player and timer1,
        /// shows the pop-up window and clears playsubtitletemp so the current line is sent again on
        /// resume. Playing hides the overlay and restarts the player and timer1.
        /// </summary>
        private void controlPlay()
        {
            if (is_playinig)
            {
                if (fullScrnContForm != null) fullScrnContForm.Visible = true;
                Form fmain = (Form)this.Parent.Parent.Parent;
                MediaPlayer1.Ctlcontrols.pause();
                timer1.Stop();
                is_playinig = false;
                tSBtn_play.BackgroundImage = Properties.Resources.play_play;
                playSubtitle.Owner = fmain;
                playSubtitle.Show();
                playSubtitle.TopMost = false;
                playsubtitletemp = string.Empty;

            }
            else
            {
                if (fullScrnContForm != null) fullScrnContForm.Hide();
                MediaPlayer1.Ctlcontrols.play();
                timer1.Start();
                is_playinig = true;
                tSBtn_play.BackgroundImage = Properties.Resources.play_pause;
            }
            tbVideoTime.Focus();
        }

        /// <summary>
        /// Toggles full screen by resizing the surrounding layout. In full screen, the
        /// grandparent's second row, columns 1 and 2 of "tblayoutC", the header and this control's
        /// side columns all collapse to zero. Restoring brings them back, with column 2 kept at 0
        /// and "lChgBut" hidden when "sfyzm" is "0".
        /// </summary>
        private void tSBtn_max_Click(object sender, EventArgs e)
        {
            if (fullScreen)
            {
                fullScreen = false;
            }
            else
            {
                fullScreen = true;
            }


            if (fullScreen)
            {
                // The local tableLayoutPanel1 here is the grandparent layout, while
                // this.tableLayoutPanel1 is this control's own three-column layout.
                TableLayoutPanel tableLayoutPanel1 = (TableLayoutPanel)this.Parent.Parent;
                TableLayoutPanel tbCenter = (TableLayoutPanel)tableLayoutPanel1.Controls["tblayoutC"];
                tableLayoutPanel1.RowStyles[1].Height = 0;
                tbCenter.ColumnStyles[1].Width = 0;
                tbCenter.ColumnStyles[2].Width = 0;
                FDalbedexPlay fDalbedexPlay = (FDalbedexPlay)tableLayoutPanel1.Parent;
                Control ControlLabel = fDalbedexPlay.Controls["pHeader"];
                ControlLabel.ClientSize = new Size(1040, 0);
                this.tableLayoutPanel1.ColumnStyles.Clear();
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));

                tSBtn_max.BackgroundImage = Properties.Resources.play_quitmax;

            }
            else
            {
                // This reads SQLData["sfyzm"] for streams as well, so the restored width of the
                // side column depends on that key in both cases.
                if (data.SQLData["sfyzm"] == "0")
                {

                    TableLayoutPanel tableLayoutPanel1 = (TableLayoutPanel)this.Parent.Parent;
                    TableLayoutPanel tbCenter = (TableLayoutPanel)tableLayoutPanel1.Controls["tblayoutC"];
                    tableLayoutPanel1.RowStyles[1].Height = 120;
                    tbCenter.ColumnStyles[1].Width = 19;
                    tbCenter.ColumnStyles[2].Width = 0;
                    FDalbedexPlay fDalbedexPlay = (FDalbedexPlay)tableLayoutPanel1.Parent;
                    Control ControlLabel = fDalbedexPlay.Controls["pHeader"];
                    ControlLabel.ClientSize = new Size(1040, 64);
                    this.tableLayoutPanel1.ColumnStyles.Clear();
                    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
                    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
                    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));

                    tSBtn_max.BackgroundImage = Properties.Resources.play_max;
                    Label lcutzm = (Label)tbCenter.Controls["lChgBut"];
                    lcutzm.Visible = false;
                }
                else
                {
                    TableLayoutPanel tableLayoutPanel1 = (TableLayoutPanel)this.Parent.Parent;
                    TableLayoutPanel tbCenter = (TableLayoutPanel)tableLayoutPanel1.Controls["tblayoutC"];
                    tableLayoutPanel1.RowStyles[1].Height = 120;
                    tbCenter.ColumnStyles[1].Width = 19;
                    tbCenter.ColumnStyles[2].Width = 375;
                    FDalbedexPlay fDalbedexPlay = (FDalbedexPlay)tableLayoutPanel1.Parent;
                    Control ControlLabel = fDalbedexPlay.Controls["pHeader"];
                    ControlLabel.ClientSize = new Size(1040, 64);
                    this.tableLayoutPanel1.ColumnStyles.Clear();
                    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
                    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
                    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));

                    tSBtn_max.BackgroundImage = Properties.Resources.play_max;
                }
            }

            // After any layout change, the pop-up is shown again with empty text and zero size,
            // and playsubtitletemp is cleared so the next keyed tick sends the text again at the
            // new position.
            Form fmain = (Form)this.Parent.Parent.Parent;
            //播流字幕
            playSubtitle.Owner = fmain;
            playSubtitle.Show();
            //重设字幕
            playSubtitle.ChangeZm(0, 0, 0, "");
            playsubtitletemp = string.Empty;

            tbVideoTime.Focus();


            //重设进度条位置
            panel11.Visible = false;
            // The volume slider is hidden and the progress bar redraws itself for the new width.
            progressBarp.resetProgressShow();
        }

        private void tSBtn_volumn_Click(object sender, EventArgs e)
        {
            panel11.Visible = true;
            // X is (panel1.X + panel1.Width − 50) × 86.28 / 100 and Y is panel1.Height − 115. For
            // example, X 35 and width 579 give 564 × 0.8628 = 486.6, which rounds to 487, and a
            // height of 354 gives Y 239.
            panel11.Location = new Point(Convert.ToInt32(((panel1.Location.X + panel1.Width - 50) * 86.28) / 100), panel1.Height - 115);
            tbVideoTime.Focus();
        }

        private void progressbutton_MouseUp(object sender, MouseEventArgs e)
        {
            MoveFlag = false;
            // MouseMove does not limit the knob; its top is clamped to the range 3 to 100 only
            // when the button is released.
            if (progressbutton.Location.Y > 100)
            {
                progressbutton.Location = new Point(progressbutton.Location.X, 100);
            }
            if (progressbutton.Location.Y < 3)
            {
                progressbutton.Location = new Point(progressbutton.Location.X, 3);
            }
            // The slider hides itself 3 seconds after release. The callback runs on a timer
            // thread, so it checks the handle and disposal state and hands the UI change to
            // BeginInvoke.
            SetTimeout(3000, () =>
            {
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new Action(() => { panel11.Visible = false; }));
            });
        }

        /// <summary>
        /// Runs action once after interval milliseconds. This Timer is System.Timers.Timer (see the
        /// using alias), so Elapsed and action run on a thread-pool thread, and callers must
        /// marshal any UI work themselves.
        /// </summary>
        public static void SetTimeout(double interval, Action action)
        {
            var timer = new Timer(interval);
            timer.Elapsed += (sender, e) =>
            {
                // Disabling the timer inside its first Elapsed makes it fire only once.
                timer.Enabled = false; //设置是执行一次（false）还是一直执行(true)；
                action();
            };
            timer.Enabled = true;
        }
        private void progressbutton_MouseDown(object sender, MouseEventArgs e)
        {
            MoveFlag = true;
            // e.Y is relative to the knob, which moves with the drag, so later moves use e.Y −
            // yPos as the step.
            yPos = e.Y;
            jindubottom = panel13.Location.Y + panel13.Height;
        }

        private void progressbutton_MouseMove(object sender, MouseEventArgs e)
        {
            if (MoveFlag)
            {
                // The fill bar's top follows the knob, its height is the fixed bottom minus that
                // top, and the volume is that height minus 4. For example, a bottom of 100 and a
                // top of 30 give a height of 70 and a volume of 66.
                progressbutton.Top = progressbutton.Top + Convert.ToInt16(e.Y - yPos);
                panel13.Location = new Point(panel13.Location.X, progressbutton.Top);
                panel13.Size = new Size(5, jindubottom - panel13.Location.Y);
                MediaPlayer1.settings.volume = panel13.Height - 4;
            }
        }

        private void panel12_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the track puts both the knob top and the fill top at the click Y. The
            // fill height becomes 100 − Y, so a click at 30 gives a height of 70 and a volume of
            // 66.
            progressbutton.Top = System.Convert.ToInt16(e.Y);
            panel13.Location = new Point(panel13.Location.X, progressbutton.Top);
            panel13.Size = new Size(5, 100 - panel13.Location.Y);
            MediaPlayer1.settings.volume = panel13.Height - 4;
        }

        private void panel13_MouseClick(object sender, MouseEventArgs e)
        {
            // e.Y is relative to the fill bar itself, so 100 − (height − e.Y) converts it to track
            // coordinates. For example, a fill at 50 with height 50 clicked at 10 gives 60, so the
            // height becomes 40 and the volume 36.
            progressbutton.Top = System.Convert.ToInt16(100 - (panel13.Height - e.Y));
            panel13.Location = new Point(panel13.Location.X, progressbutton.Top);
            panel13.Size = new Size(5, 100 - panel13.Location.Y);
            MediaPlayer1.settings.volume = panel13.Height - 4;
        }
        /// <summary>
        /// A click on the video only pauses; resuming is done by the overlay's E_ScreanHandler or
        /// by the play button. The pause overlay is created on first use and centred over panel1 in
        /// screen coordinates.
        /// </summary>
        private void MediaPlayer1_ClickEvent(object sender, _WMPOCXEvents_ClickEvent e)
        {
            if (is_playinig)
            {
                if (fullScrnContForm != null) fullScrnContForm.Visible = true;
                Form fmain = (Form)this.Parent.Parent.Parent;
                MediaPlayer1.Ctlcontrols.pause();
                timer1.Stop();
                tSBtn_play.BackgroundImage = Properties.Resources.play_play;
                playSubtitle.Owner = fmain;
                playSubtitle.Show();
                playSubtitle.TopMost = false;
                playsubtitletemp = string.Empty;

                // Centres the overlay image: for example, (579 − image width) / 2 with integer
                // division.
                int xPos = System.Convert.ToInt32((panel1.Width - EvdaVo.Properties.Resources.Playpause.Width) / 2);
                int yPos = System.Convert.ToInt32((panel1.Height - EvdaVo.Properties.Resources.Playpause.Height) / 2);


                //在界面上移动位置
                if (fullScrnContForm == null)
                {
                    fullScrnContForm = new MsgForms.FullScrnContForm(Properties.Resources.Playpause);
                    fullScrnContForm.Width = Properties.Resources.Playpause.Width;
                    fullScrnContForm.Height = Properties.Resources.Playpause.Height;
                    // The overlay's screen event is subscribed once, when the form is created, and
                    // leads to FullScrnContForm_E_ScreanHandler, which resumes playback.
                    fullScrnContForm.E_ScreanHandler += FullScrnContForm_E_ScreanHandler;
                }
                else
                {
                    // A reused overlay gets the pause image again at full alpha, because hiding it
                    // loads a blank bitmap at alpha 0.
                    fullScrnContForm.SetBits(Properties.Resources.Playpause, 255);
                }

                fullScrnContForm.Owner = (Form)DalbedexPlayCtrl.Current.fmain;
                fullScrnContForm.Show();
                fullScrnContForm.TopMost = false;

                //当播放框位置发生变化的时候，窗口同步移动
                panel1.LocationChanged += Panel1_LocationChanged;
                panel1.SizeChanged += Panel1_LocationChanged;

                //移动暂停按钮位置
                Point location = new Point(0, 0);
                // The overlay is a separate top-level form, so the panel-relative centre is
                // converted with PointToScreen.
                location = panel1.PointToScreen(new Point(xPos, yPos));
                fullScrnContForm.Location = location;

                fullScrnContForm.Activate();

                // The flag is cleared last, after the overlay is placed and activated.
                is_playinig = false;
            }
        }

        /// <summary>
        /// 窗体发生移动，暂停图标发生移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fmain_LocationChanged(object sender, EventArgs e)
        {
            int xPos = System.Convert.ToInt32((panel1.Width - EvdaVo.Properties.Resources.Playpause.Width) / 2);
            int yPos = System.Convert.ToInt32((panel1.Height - EvdaVo.Properties.Resources.Playpause.Height) / 2);

            Point location = new Point(0, 0);
            location = panel1.PointToScreen(new Point(xPos, yPos));
            if (fullScrnContForm != null) fullScrnContForm.Location = location;


            //遮罩字幕同步显示
            playSubtitle.Location = new Point(MediaPlayer1.Location.X, MediaPlayer1.Location.Y - playSubtitle.Height);

        }


        private void Fmain_Activated(object sender, EventArgs e)
        {
            Form fmain = sender as Form;
            if (fmain.Location.X == -32000)
            {
                if (fullScrnContForm != null) fullScrnContForm.Hide();
                playSubtitle.Visible = false;
            }
        }

        /// <summary>
        /// Raised by the overlay to resume. It blanks the overlay with a transparent bitmap at
        /// alpha 0 and hides it, lets pending messages run through Application.DoEvents, and then
        /// restarts the player and timer1 and sets the flag and the button image as controlPlay
        /// does.
        /// </summary>
        private void FullScrnContForm_E_ScreanHandler(object sender, EventArgs e)
        {
            //暂停按钮应该隐藏掉
            if (fullScrnContForm != null)
            {
                Bitmap bitBase = new Bitmap(Properties.Resources.Playpause.Width, Properties.Resources.Playpause.Height);//背景
                fullScrnContForm.SetBits(bitBase, 0);//位图载入专有方法,显示图片
                fullScrnContForm.Hide();
            }

            Application.DoEvents();
            //暂停按钮消失，继续播放
            MediaPlayer1.Ctlcontrols.play();
            timer1.Start();
            is_playinig = true;
            tSBtn_play.BackgroundImage = Properties.Resources.play_pause;
        }
        #endregion

        private void tableLayoutPanel2_Click(object sender, EventArgs e)
        {
            // A click on the control bar hides the volume slider.
            panel11.Visible = false;
        }

        private void tableLayoutPanel2_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse over the control bar or over the video clears progressBarp's
            // ProgressMoveFlag, not only a release on the bar itself.
            progressBarp.ProgressMoveFlag = false;
        }

        private void MediaPlayer1_MouseUpEvent(object sender, _WMPOCXEvents_MouseUpEvent e)
        {
            progressBarp.ProgressMoveFlag = false;
        }

        private void tSBtn_zm_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip text is chosen from zmopen on each hover, so it always offers the
            // opposite of the current state.
            toolTip1.ShowAlways = true;
            if (zmopen)
            {
                toolTip1.SetToolTip(this.tSBtn_zm, "关闭字幕");
            }
            else
            {
                toolTip1.SetToolTip(this.tSBtn_zm, "打开字幕");
            }

        }

        /// <summary>
        /// Switching off clears the pop-up text right away. Switching on shows the window again and
        /// clears playsubtitletemp, so the next keyed tick sends the current line.
        /// </summary>
        private void tSBtn_zm_MouseClick(object sender, MouseEventArgs e)
        {
            if (zmopen)
            {
                zmopen = false;
                playSubtitle.ChangeZm(0, 0, 0, "");
            }
            else
            {
                Form fmain = (Form)this.Parent.Parent.Parent;
                playSubtitle.Owner = fmain;
                playSubtitle.Show();
                playSubtitle.TopMost = false;
                playSubtitle.ChangeZm(0, 0, 0, "");
                playsubtitletemp = string.Empty;
                zmopen = true;
            }
            tbVideoTime.Focus();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //添加主窗口的关闭事件
            if (DalbedexPlayCtrl.Current.fmain != null)
                DalbedexPlayCtrl.Current.fmain.FormClosed += (obj, ex) =>
                {
                    Dispose(true);
                };
            playSubtitle.Visible = true;
        }
        /// <summary>
        /// Shows a preview above a progress dot. The image is "DD" plus the dot index plus ".png"
        /// in the course folder, and the text is ddnr of the ddxxList entry with that index. The
        /// previous background image is disposed before the new one is loaded.
        /// </summary>
        private void ProgressBarp_ShowDotInfoHander(object sender, EventArgs e)
        {
            PackageDot pak = (PackageDot)sender;
            string path = Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], "DD" + pak.Indexi.ToString() + ".png");
            string res = data.Data.ddxxList[pak.Indexi].ddnr;
            if (pimg.BackgroundImage != null) pimg.BackgroundImage.Dispose();
            Invoke(new Action(() =>
            {
                pimg.BackgroundImage = ImageOpt.ReadImgFile(path);
                lcontent.Text = res;

                // Centres the preview on the dot's X and clamps it to panel1. For example, a dot
                // at X 10 with a preview width of 164 gives −72, which becomes 0. The preview's
                // bottom sits 5 pixels above panel1's bottom.
                var x = pak.Loc.X - preShow.Width / 2;
                x = Math.Min(Math.Max(x, 0), panel1.Width - preShow.Width);
                preShow.Location = new Point(x, panel1.Height - 5 - preShow.Height);
                preShow.Visible = true;
            }));
        }
        private void ProgressBarp_HideDotInfoHander(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                preShow.Visible = false;
            }));
        }

        /// <summary>
        /// Keeps the pause overlay centred on panel1 in screen coordinates whenever panel1 moves or
        /// resizes.
        /// </summary>
        private void Panel1_LocationChanged(object sender, EventArgs e)
        {
            int xPos = System.Convert.ToInt32((panel1.Width - EvdaVo.Properties.Resources.Playpause.Width) / 2);
            int yPos = System.Convert.ToInt32((panel1.Height - EvdaVo.Properties.Resources.Playpause.Height) / 2);

            Point location = new Point(0, 0);
            location = panel1.PointToScreen(new Point(xPos, yPos));

            fullScrnContForm.Location = location;
        }

        /// <summary>
        /// Besides the designer components, stops timer1 and blanks, hides and closes the pause
        /// overlay before base disposal; fullScrnContForm is set to null so later calls skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (timer1 != null) timer1.Stop();
            if (fullScrnContForm != null)
            {
                fullScrnContForm.SetBits(new Bitmap(fullScrnContForm.Width, fullScrnContForm.Height), 0);//位图载入专有方法,显示图片
                fullScrnContForm.Hide();
                fullScrnContForm.Close();
                fullScrnContForm = null;
            }

            base.Dispose(disposing);
        }
    }
}
