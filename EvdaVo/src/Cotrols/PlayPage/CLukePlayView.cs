/*
 * Plays a video in an embedded Windows Media Player whose own controls are hidden. A trackbar sits
 * over the lower edge of the player. Initial chooses the source from the model: a Myluke item
 * resumes whatever the player already has loaded. Any other item gets a local file path or a
 * remote address built from its SQLData, then plays, and the trackbar is reset.
 */
using AxWMPLib;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    public class CLukePlayView : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;

        /// <summary>
        /// 中部的媒体播放器
        /// </summary>
        public AxWindowsMediaPlayer MediaPlayer1;

        private TrackBar trackBar1;
        private IContainer components = null;

        public CLukePlayView()
        {
            InitializeComponent();
            // "None" hides the player's built-in controls, so only the video area shows.
            MediaPlayer1.uiMode = "None";
        }

        public void Initial(DalbedexCommon.DalbedexModel data)
        {
            // No URL is set on this branch, so play() uses whatever source the player already
            // holds, and the trackbar is left as it was.
            if (data.Data is DalbedexCommon.Myluke)
            {
                MediaPlayer1.Ctlcontrols.play();
            }
            else
            {
                if (data.isLocal)
                {
                    // Builds root/loginPhone/ml/spwj. Path.Combine throws if any part is null.
                    var adress = System.IO.Path.Combine(data.MicroCourseInitialPath, SytaRo.ProjectConfig.Instance.LoginPhone, data.SQLData["ml"], data.SQLData["spwj"]);
                    MediaPlayer1.URL = adress;
                }
                else
                {
                    MediaPlayer1.URL = "http://video-storage.example/" + data.SQLData["spwj"];
                }
                MediaPlayer1.Ctlcontrols.play();
                // Every new source puts the trackbar back at the start of a 0 to 64000 range.
                trackBar1.SetRange(0, 64000);
                trackBar1.Value = 0;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The player fills panel1 in row 0. trackBar1 is placed at y=300 inside the same panel, so
        /// it overlaps the player's bottom edge. Row 1 holds tableLayoutPanel2.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CLukePlayView));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.MediaPlayer1 = new AxWindowsMediaPlayer();
            this.trackBar1 = new TrackBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.MediaPlayer1)).BeginInit();
            ((ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new Size(654, 360);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(2, 326);
            this.tableLayoutPanel2.Margin = new Padding(2, 2, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(650, 32);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.trackBar1);
            this.panel1.Controls.Add(this.MediaPlayer1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(2, 2);
            this.panel1.Margin = new Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(650, 320);
            this.panel1.TabIndex = 2;
            // 
            // MediaPlayer1
            // 
            this.MediaPlayer1.Dock = DockStyle.Fill;
            this.MediaPlayer1.Enabled = true;
            this.MediaPlayer1.Location = new Point(0, 0);
            this.MediaPlayer1.Margin = new Padding(2, 2, 2, 2);
            this.MediaPlayer1.Name = "MediaPlayer1";
            this.MediaPlayer1.OcxState = ((AxHost.State)(resources.GetObject("MediaPlayer1.OcxState")));
            this.MediaPlayer1.Size = new Size(650, 320);
            this.MediaPlayer1.TabIndex = 3;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new Point(-2, 300);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new Size(654, 45);
            this.trackBar1.TabIndex = 4;
            // 
            // CLukePlayView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "CLukePlayView";
            this.Size = new Size(654, 360);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.MediaPlayer1)).EndInit();
            ((ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
