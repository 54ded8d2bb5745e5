/*
 * Shows one sync item: its name, total size, a status label and a progress bar. Initial reads the
 * item's fields, stores the total size and resets the status to nostart. SetUploadStatus swaps the
 * status label's image, text and width. SetProgress moves the bar and rewrites the size text from
 * the stored total, so Initial must run first or the total stays zero. The caption is re-centred
 * on load and after each resize.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DalbedexCommon;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Properties;
using DalbedexUtility;
using SytaRo;
using MibeRa.CoreHelper.SoftwareHelper;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls
{
    /// <summary>
    /// 同步信息显示使用的控件
    /// </summary>
    public partial class UcSyncInfos : UserControl
    {
        /// <summary>
        /// Total size read from "wjdx"; zero until Initial runs, and SetProgress scales it by the
        /// percentage.
        /// </summary>
        long wjcount = 0;
        public UcSyncInfos()
        {
            InitializeComponent();
            this.SizeChanged += CDalbedexInfos_SizeChanged;
            CtlDescription.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcResourcePreview_FileSize", NormalConfig.Current.UILanguage);
        }

        #region 事件
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.LocationLayout();
        }
        #endregion

        #region 内部方法
        void CDalbedexInfos_SizeChanged(object sender, EventArgs e)
        {
            this.LocationLayout();
        }
        #endregion

        #region 对外方法
        public void Initial(DalbedexModel data)
        {
            if (data == null )return;
            string name = data.SQLData["wkmc"];
            // Names longer than 50 are cut to 50 and get "..." appended.
            this.LblCaption.Text = (JsonString.StrLength(name) > 50 ? JsonString.StrCut(name, 50) + "..." : name);
            LblSyncSize.Text = MathUtl.FileSize(long.Parse(data.SQLData["wjdx"], CultureInfo.CurrentCulture));
            // long.Parse throws FormatException when "wjdx" is not a number in the current
            // culture.
            wjcount = long.Parse(data.SQLData["wjdx"], CultureInfo.CurrentCulture);//文件大小
            CtlDescription.Text = MathUtl.FileSize(long.Parse(data.SQLData["wjdx"], CultureInfo.CurrentCulture));
            this.LocationLayout();
            this.SetUploadStatus(UploadStatus.nostart);
        }

        public void SetUploadStatus(UploadStatus status, float value = 0f)
        {
            CtlDescription.TextAlign = ContentAlignment.MiddleLeft;
            switch (status)
            {
                case UploadStatus.nostart:
                    CtlDescription.Image = null;
                    CtlDescription.Text = DatabaseHelper.Instance.GetUILanguage("UcSyncInfos_Description_Location", NormalConfig.Current.UILanguage);
                    // Each case sets its own width to fit its text.
                    CtlDescription.Width = 50;
                    break;
                case UploadStatus.uploading:
                    CtlDescription.Image = Resources.syncupload;
                    // Negative values are clamped to 0 before formatting. The value is shown with
                    // a "/S" suffix, and the localized upload text is used when FileSize returns
                    // an empty string.
                    string fs = MathUtl.FileSize(value < 0f ? 0L : (long)value);
                    CtlDescription.Text = fs.Length > 0 ? "      " + fs + "/S" : "      " + DatabaseHelper.Instance.GetUILanguage("UcSyncInfos_Description_Upload", NormalConfig.Current.UILanguage);
                    CtlDescription.Width = 110;
                    break;
                case UploadStatus.waiting:
                    CtlDescription.Image = Resources.syncupload;
                    // The leading spaces leave room for the image, which is aligned top-left.
                    CtlDescription.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcSyncInfos_Description_Wait", NormalConfig.Current.UILanguage) + "......";
                    CtlDescription.Width = 130;
                    break;
                case UploadStatus.syncstop:
                    CtlDescription.Image = Resources.syncupload;
                    CtlDescription.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcSyncInfos_Description_SyncStop", NormalConfig.Current.UILanguage);
                    CtlDescription.Width = 130;
                    break;
                case UploadStatus.syncfail:
                    CtlDescription.Image = Resources.syncupload;
                    CtlDescription.Text = "      " + DatabaseHelper.Instance.GetUILanguage("UcSyncInfos_Description_SyncFail", NormalConfig.Current.UILanguage);
                    CtlDescription.Width = 130;
                    break;
            }

        }
        #endregion
        //控件重新排列
        private void LocationLayout()
        {
            // Centres the caption vertically in its panel. With both at height 140, y = (140 -
            // 140) / 2 = 0.
            this.LblCaption.Location = new Point(1, (this.PanCaption.Height - this.LblCaption.Height) / 2);
        }
        /// <summary>
        /// 设置进度条
        /// </summary>
        public void SetProgress(int per)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, which
            // default to 0..100.
            this.PgbSync.Value = per;
            this.PgbSync.Refresh();
            double dper = per / 100.00;
            // The amount transferred is per/100 of the total. For example, per = 50 and wjcount =
            // 1000 give jd = 500, so the label shows "done  /total". When per = 0, jd is 0 and
            // only the total is shown.
            long jd =(long)(dper * wjcount);
            LblSyncSize.Text = jd > 0 ? MathUtl.FileSize(jd) + "  /" + MathUtl.FileSize(wjcount) : MathUtl.FileSize(wjcount);
        }
    }
}
