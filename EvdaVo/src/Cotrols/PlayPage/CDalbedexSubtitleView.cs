/*
 * Loads a micro-course's subtitle text from a local file or by download, keeps lines with at least
 * three '|' fields, and maps each whole second to the index of the line shown then. BuildRows
 * turns the first lines into rows of bar, start time and wrapped text, and RefreshHeight sizes the
 * scrolling panel to them. Typing in the search box rebuilds the matching line indexes in the
 * public fields without touching the rows.
 */
using DalbedexCommon;
using EvdaVo.Cotrols.PlayPage.subCtrls;
using EvvoZa;
using SytaRo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 字幕列表：读取微课的字幕文件（每行 "hh:mm:ss:SSS|hh:mm:ss:SSS|文字"），按秒建立行索引，
    /// 显示至多 21 行；播放页（CDalbedexPlayView1）按播放进度刷新与高亮，搜索框标记含关键字的行。
    /// </summary>
    public class CDalbedexSubtitleView : CDalbedexPalyItemBaseView
    {
        /// <summary>
        /// 显示行数上限：播放页超过此数时只重建 21 行的窗口
        /// </summary>
        private const int MaxRows = 21;

        /// <summary>字幕行</summary>
        public string[] zmitem = new string[0];
        /// <summary>整秒 → 该秒显示的字幕行号（文本）</summary>
        public Dictionary<int, string> dictzm = new Dictionary<int, string>();
        /// <summary>含搜索关键字的行号 → 在 listquery 中的位置</summary>
        public Dictionary<int, int> dictquery = new Dictionary<int, int>();
        /// <summary>含搜索关键字的行号</summary>
        public List<int> listquery = new List<int>();
        /// <summary>是否在搜索</summary>
        public bool isQuery = false;
        /// <summary>当前聚焦的搜索结果行</summary>
        public int focusitem = -1;

        private TableLayoutPanel tableLayoutPanelsearch;
        private Panel panel1;
        private TextBox textBox1;
        private TableLayoutPanel tableLayoutPanelout;
        private Panel outerpanel;
        private Panel PanelLayout;
        private Panel PanelShow;
        private TableLayoutPanel tableLayoutPanel1;

        public CDalbedexSubtitleView()
        {
            InitializeComponent();
        }

        public override void Initial(DalbedexModel data)
        {
            string text = ReadSubtitle(data);
            List<string> lines = new List<string>();
            foreach (string line in text.Replace("\r", "").Split('\n'))
            {
                // Blank lines, such as the one after a trailing newline, and any line with fewer
                // than three fields are dropped, so fields[0] to fields[2] exist for every kept
                // line.
                if (line.Split('|').Length >= 3) lines.Add(line);
            }
            zmitem = lines.ToArray();

            // Every whole second from a line's start to its end shows that line.
            dictzm.Clear();
            for (int i = 0; i < zmitem.Length; i++)
            {
                string[] fields = zmitem[i].Split('|');
                int start = GetSecond(fields[0]);
                int end = GetSecond(fields[1]);
                // GetSecond drops the milliseconds, so 00:00:03:200 to 00:00:05:100 maps seconds
                // 3, 4 and 5; where two lines share a second, the later line overwrites the
                // earlier.
                for (int s = start; s <= end; s++)
                {
                    dictzm[s] = i.ToString();
                }
            }
            BuildRows();
        }

        public override void RefreshHeight()
        {
            int height = 0;
            // Sums the absolute row heights set in BuildRows; the +5 matches the table's 5-pixel
            // top offset in PanelShow, and PanelShow gets 5 more so the scrolling PanelLayout
            // covers every row.
            foreach (RowStyle style in tableLayoutPanel1.RowStyles) height += (int)style.Height;
            tableLayoutPanel1.Size = new Size(tableLayoutPanel1.Width, height + 5);
            PanelShow.Size = new Size(PanelShow.Width, height + 10);
        }

        /// <summary>
        /// 本地微课读本地字幕文件，云端微课从视频 CDN 取同名文件
        /// </summary>
        private static string ReadSubtitle(DalbedexModel data)
        {
            // A missing or empty zmwj entry means no subtitle text, and the view shows no rows.
            string zmwj = data.SQLData != null && data.SQLData.ContainsKey("zmwj") ? data.SQLData["zmwj"] : string.Empty;
            if (string.IsNullOrEmpty(zmwj)) return string.Empty;
            if (data.isLocal)
            {
                string path = Path.Combine(data.MicroCourseInitialPath, ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], zmwj);
                return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : string.Empty;
            }
            try
            {
                using (WebClient client = new WebClient() { Encoding = Encoding.UTF8 })
                {
                    return client.DownloadString("http://" + SeverGlobal.Current["cdnVideo"] + "/" + zmwj);
                }
            }
            catch (WebException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// "hh:mm:ss:SSS" → 整秒
        /// </summary>
        private static int GetSecond(string time)
        {
            string[] parts = time.Split(':');
            // Example: 01:02:03:450 gives 1*3600 + 2*60 + 3 = 3723; the millisecond part is
            // ignored, and a non-numeric field throws FormatException.
            return int.Parse(parts[0]) * 3600 + int.Parse(parts[1]) * 60 + int.Parse(parts[2]);
        }

        private void BuildRows()
        {
            // Clearing controls and row styles keeps a second Initial from stacking rows;
            // suspending layout arranges the table once at the end.
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            int count = Math.Min(zmitem.Length, MaxRows);
            tableLayoutPanel1.RowCount = count;
            // Control names count from 1 (pictureBox1, time1, zm1) while table cells and zmitem
            // count from 0.
            for (int i = 1; i <= count; i++)
            {
                string[] fields = zmitem[i - 1].Split('|');
                PictureBox line = new PictureBox() { Name = "pictureBox" + i, BackColor = Color.FromArgb(255, 166, 0), Margin = new Padding(0), Size = new Size(3, 30) };
                Label time = new Label() { Name = "time" + i, ForeColor = Color.FromArgb(188, 188, 188), Margin = new Padding(4, 6, 0, 0), Size = new Size(58, 18) };
                LabelTx zm = new LabelTx() { Name = "zm" + i, ForeColor = Color.FromArgb(188, 188, 188), Margin = new Padding(0, 6, 0, 0), Width = 273 };
                // The last 4 characters (":SSS") are not shown.
                time.Text = fields[0].Substring(0, fields[0].Length - 4);
                zm.Text = fields[2].Replace("<p>", "\n");
                zm.TabIndex = i - 1;
                // LabelTx has already fitted its height to the wrapped text at 273 pixels when
                // Text was set, so the bar and the row take that height.
                line.Size = new Size(3, zm.Height);
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, zm.Height));
                tableLayoutPanel1.Controls.Add(line, 0, i - 1);
                tableLayoutPanel1.Controls.Add(time, 1, i - 1);
                tableLayoutPanel1.Controls.Add(zm, 2, i - 1);
            }
            tableLayoutPanel1.ResumeLayout();
            RefreshHeight();
        }

        /// <summary>
        /// 搜索：标记含关键字的字幕行，播放页刷新时按 dictquery 着色
        /// </summary>
        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            listquery.Clear();
            dictquery.Clear();
            focusitem = -1;
            isQuery = textBox1.Text.Length > 0;
            if (!isQuery) return;
            for (int i = 0; i < zmitem.Length; i++)
            {
                if (zmitem[i].Split('|')[2].Contains(textBox1.Text))
                {
                    dictquery[i] = listquery.Count;
                    listquery.Add(i);
                }
            }
        }

        /// <summary>
        /// Nests a 40-pixel search row above a filling area whose PanelLayout scrolls PanelShow,
        /// which holds the three-column subtitle table.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelsearch = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.textBox1 = new TextBox();
            this.tableLayoutPanelout = new TableLayoutPanel();
            this.outerpanel = new Panel();
            this.PanelLayout = new Panel();
            this.PanelShow = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanelsearch: search box on top, subtitle list below
            // 
            this.tableLayoutPanelsearch.Name = "tableLayoutPanelsearch";
            this.tableLayoutPanelsearch.Dock = DockStyle.Fill;
            this.tableLayoutPanelsearch.ColumnCount = 1;
            this.tableLayoutPanelsearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelsearch.RowCount = 2;
            this.tableLayoutPanelsearch.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelsearch.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelsearch.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanelsearch.Controls.Add(this.tableLayoutPanelout, 0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.textBox1);
            this.textBox1.Name = "textBox1";
            this.textBox1.BackColor = Color.FromArgb(51, 51, 51);
            this.textBox1.ForeColor = Color.FromArgb(188, 188, 188);
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(8, 8);
            this.textBox1.Size = new Size(340, 24);
            this.textBox1.TextChanged += new EventHandler(this.TextBox1_TextChanged);
            this.tableLayoutPanelout.Name = "tableLayoutPanelout";
            this.tableLayoutPanelout.Dock = DockStyle.Fill;
            this.tableLayoutPanelout.ColumnCount = 1;
            this.tableLayoutPanelout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelout.RowCount = 1;
            this.tableLayoutPanelout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelout.Controls.Add(this.outerpanel, 0, 0);
            this.outerpanel.Name = "outerpanel";
            this.outerpanel.Dock = DockStyle.Fill;
            this.outerpanel.Controls.Add(this.PanelLayout);
            this.PanelLayout.Name = "PanelLayout";
            this.PanelLayout.Dock = DockStyle.Fill;
            this.PanelLayout.AutoScroll = true;
            this.PanelLayout.Controls.Add(this.PanelShow);
            this.PanelShow.Name = "PanelShow";
            this.PanelShow.Location = new Point(0, 0);
            this.PanelShow.Size = new Size(340, 10);
            this.PanelShow.Controls.Add(this.tableLayoutPanel1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Location = new Point(0, 5);
            this.tableLayoutPanel1.Size = new Size(335, 0);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 3F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 273F));
            // 
            // CDalbedexSubtitleView: the player finds this view by its Name
            // 
            this.Name = "CDalbedexSubtitleView";
            this.Size = new Size(371, 600);
            this.Controls.Add(this.tableLayoutPanelsearch);
            this.ResumeLayout(false);
        }
    }
}
