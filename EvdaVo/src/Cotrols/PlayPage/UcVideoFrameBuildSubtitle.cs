/*
 * Right-side pane that shows one centred, localized message saying the subtitle is still being
 * generated.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 字幕正在生成
    /// </summary>
    public class UcVideoFrameBuildSubtitle : CDalbedexPalyItemBaseView
    {
        private Label LblInfo;

        public UcVideoFrameBuildSubtitle()
        {
            // The text is looked up once, by key and the UI language current at construction, so a
            // later language change does not update it.
            LblInfo = new Label()
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.FromArgb(188, 188, 188),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = DatabaseHelper.Instance.GetUILanguage("UcVideoFrameBuildSubtitle_Info", NormalConfig.Current.UILanguage)
            };
            Controls.Add(LblInfo);
        }
    }
}
