/*
 * Shows one related course as a tile. initial loads the cover image, falling back to the NoSee
 * picture on any failure, and writes the play time into a label. Clicking the tile or its centred
 * button flips IsShow, whose setter swaps the button icon. The click also opens an FDalbedexPlay
 * window once MicroCourseCtrl returns the course detail for data.id, and closing that window sets
 * IsShow back to false. chglocation re-places the label and button on load and on every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AlteVia;
using EvreDor;
using EvvoZa.alivideo;
using DalbedexUtility;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    public partial class CDalbedexRelatePic : UserControl
    {
        public CDalbedexRelatePic()
        {
            InitializeComponent();
            this.SizeChanged += new EventHandler(CPicMvPrew_SizeChanged);
            tmpfile = Path.Combine(Application.StartupPath, "tmp.png");
            // The control's own Click goes to the same handler, so clicking the tile surface acts
            // like pressing the button.
            this.Click += new EventHandler(bShow_Click);
        }
        string tmpfile = "";
        bool isshow = false;
        /// <summary>
        /// Starts as an empty row, so a click before initial still has an object to read id from.
        /// </summary>
        AlteVia.VISearchMyRelatedWkxxList_Rows_sub data = new VISearchMyRelatedWkxxList_Rows_sub();

        /// <summary>
        /// The setter stores the flag and then refreshes the button icon, so assigning IsShow keeps
        /// the icon and the state in step.
        /// </summary>
        public bool IsShow
        {
            get { return isshow; }
            set
            {
                isshow = value;
                SureShowButton();
            }
        }

        /// <summary>
        /// 初始化数据列
        /// </summary>
        public void initial(VISearchMyRelatedWkxxList_Rows_sub data, DalbedexCommon.DalbedexModel lkID)
        {
            this.data = data;
            try
            {
                string url = data.wkfm;

                // An empty cover name falls back to wkdefault1.png; a null name is passed on as
                // is.
                if (url == "")
                {
                    url = "wkdefault1.png";
                }
                // Any exception from the download or the image load is caught, and the tile then
                // shows the bundled NoSee image.
                AliFIleUpLoadHelper helper = new AliFIleUpLoadHelper();
                this.BackgroundImage = helper.DownloadImg(AliData.GetDownload(url, tmpfile));
            }
            catch
            {
                this.BackgroundImage = EvdaVo.Properties.Resources.NoSee;
            }
            // This is outside the try, so a non-numeric zsc makes Convert.ToInt32 throw to the
            // caller; an empty zsc shows "0" without the leading spaces.
            if (data.zsc == "")
            {
                ltime.Text = "0";
            }
            else
            {
                ltime.Text = "   " + MathUtl.GetPlayTime(Convert.ToInt32(data.zsc));
            }
            chglocation();
            IsShow = false;
            SureShowButton();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            chglocation();
        }
        private void CPicMvPrew_SizeChanged(object sender, EventArgs e)
        {
            chglocation();
        }
        private void chglocation()
        {
            int w = 5;
            // For the designer size 139x86 and an 11-pixel-wide label, X = 139 - 11 - 10 = 118,
            // and the button lands at ((139-26)/2, (86-28)/2) = (56, 29).
            this.ltime.Location = new Point { X = this.Width - this.ltime.Width - 2 * w, Y = 72 };
            bShow.Location = new Point { X = (this.Width - bShow.Width) / 2, Y = (this.Height - bShow.Height) / 2 };
        }

        private void bShow_Click(object sender, EventArgs e)
        {
            // Each click flips the state, so successive clicks alternate between the stop and play
            // icons even though every click opens a window.
            IsShow = !IsShow;
            SureShowButton();
            // Every click opens a new player window, shown when the course's detail arrives.
            FDalbedexPlay play = new FDalbedexPlay();
            EvdaVo.Contrlers.DealContrls.MicroCourseCtrl.Instance.GetResourceDetailedInfo(data.id, d => Invoke(new Action(() =>
            {
                play.Initial(d);
                play.Show();
            })));
            play.FormClosed += new FormClosedEventHandler(FDalbedexPlay_FormClosed);
        }
        private void FDalbedexPlay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this != null)
            {
                // Closing any window opened from this tile resets the icon to play.
                IsShow = false;
            }
        }

        /// <summary>
        /// Shows M_stp while IsShow is true and Playpause0 otherwise.
        /// </summary>
        private void SureShowButton()
        {
            if (IsShow)
            {
                bShow.BackgroundImage = EvdaVo.Properties.Resources.M_stp;
            }
            else
            {
                bShow.BackgroundImage = EvdaVo.Properties.Resources.Playpause0;
            }
        }
    }
}
