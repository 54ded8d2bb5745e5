/*
 * Shows a synced course's title, file size, progress bar and upload status line. initial reads
 * wkmc and wjdx from data.SQLData, shortens long titles and keeps the total size in wjcount. It
 * then resets the status to nostart. setProgress turns a 0–100 percentage into the bar value and a
 * "done / total" size text. setUploadStatus swaps the status label's icon, text and width.
 * locationLayout vertically centres the title in its panel, on load and on every resize.
 */
using DalbedexCommon;
using DalbedexUtility;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.UItool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 微课信息
    /// </summary>
    public partial class CDalbedexSyncInfos : UserControl
    {
        private int labelMax = 3;
        /// <summary>
        /// Total size from wjdx. It stays zero until initial runs, so earlier setProgress calls
        /// show only FileSize(0).
        /// </summary>
        private long wjcount = 0;
        public CDalbedexSyncInfos()
        {
            InitializeComponent();
            this.SizeChanged += CDalbedexInfos_SizeChanged;
        }
        public void setUploadStatus(UploadStatus s,float value=0)
        {
            // Negative speeds are clamped to 0 before formatting.
            float speedvalue = value < 0 ? 0 : value;
            this.ctlUploadDiscribe.TextAlign = ContentAlignment.MiddleLeft;
            // A status not matched by any branch changes only the text alignment.
            if (s==UploadStatus.nostart)
            {
                this.ctlUploadDiscribe.Image = null; 
                this.ctlUploadDiscribe.Text = "本地";
                this.ctlUploadDiscribe.Width = 50;
            }
            else if (s== UploadStatus.uploading)
            {
                this.ctlUploadDiscribe.Image = Properties.Resources.syncupload;
                // If MathUtl.FileSize returns an empty string, the text falls back to "上传中".
                var tstr = MathUtl.FileSize((long)speedvalue);
                if (tstr.Length > 0)
                {
                    // The leading spaces leave room for the icon, which is drawn at the left
                    // (ImageAlign MiddleLeft).
                    this.ctlUploadDiscribe.Text = "    " + MathUtl.FileSize((long)speedvalue) + "/S"; ;
                    this.ctlUploadDiscribe.Width = 110;
                }
                else
                {
                    this.ctlUploadDiscribe.Text = "    上传中" ;
                    this.ctlUploadDiscribe.Width = 110;
                }
                
            } else if (s == UploadStatus.waiting)
            {
                this.ctlUploadDiscribe.Image = Properties.Resources.syncupload;
                this.ctlUploadDiscribe.Text = "     等待中......";
                this.ctlUploadDiscribe.Width = 130;
            }
            else if (s == UploadStatus.syncstop)
            {
                this.ctlUploadDiscribe.Image = Properties.Resources.syncupload;
                this.ctlUploadDiscribe.Text = "    同步停止";
                this.ctlUploadDiscribe.Width = 130;
            }
        }
        public void setProgress(int per)
        {
            // The bar keeps its default 0–100 range, and ProgressBar throws for values outside it.
            this.progressBar1.Value = per;
            double percent = (per) / 100.0;
            // For example, per 40 with wjcount 1000000 gives 400000, shown as "FileSize(400000)
            // /FileSize(1000000)". At 0% or with wjcount 0, only the total is shown.
            long currentWJcount = (long)(percent * wjcount);
            if(currentWJcount > 0)
            {
                this.lbFilesize.Text = String.Format("{0}  /{1}", MathUtl.FileSize(currentWJcount), MathUtl.FileSize(wjcount));
            }
            else
            {
                this.lbFilesize.Text = MathUtl.FileSize(wjcount);
            }
        }
        /// <summary>
        /// 初始化微课信息  同步的微课不用admin_status
        /// </summary>
        /// <param name="data"></param>
        public void initial( DalbedexModel data)
        {
            // Both "wkmc" and "wjdx" must be present, and long.Parse throws if wjdx is not an
            // integer.
            string title = data.SQLData["wkmc"];
            // A title longer than 50 by JsonString.StrLength is cut with StrCut to 50 and followed
            // by "...".
            if (DalbedexUtility.JsonString.StrLength(title) > 50)
            {
                this.lCaptn.Text = DalbedexUtility.JsonString.StrCut(title, 50) + "...";
            }
            else
            {
                this.lCaptn.Text = title;

            }
            this.lbFilesize.Text = MathUtl.FileSize(long.Parse(data.SQLData["wjdx"]));
            this.wjcount = long.Parse(data.SQLData["wjdx"]);
            this.ctlUploadDiscribe.Text = MathUtl.FileSize(long.Parse(data.SQLData["wjdx"]));
            locationLayout();
            // Ends in the nostart state: no icon, text "本地" and width 50.
            setUploadStatus(UploadStatus.nostart);
        }
        private string getSizeDiscribe(int filesize)
        {
            return "";
        }
        /// <summary>
        /// Re-centres the title once the docked panel has its loaded size.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.locationLayout();
        }
        private void CDalbedexInfos_SizeChanged(object sender, EventArgs e)
        {
            this.locationLayout();
        }
        /// <summary>
        /// Centres by half the spare height. With the designer's 140 px panel and 16 px label, Y is
        /// (140-16)/2 = 62. A label taller than the panel gets a negative Y.
        /// </summary>
        private void locationLayout()
        {
            // 微课名称标签在父容器pcptn中垂直居中
            int optPaddingY = (this.pcptn.Height- this.lCaptn.Height) / 2;
            this.lCaptn.Location = new Point(1, optPaddingY);
        }
    }
}
