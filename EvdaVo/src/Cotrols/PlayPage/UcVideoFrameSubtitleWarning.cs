/*
 * Right-side pane with one centred, localized message that the micro-course has no subtitles.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 该微课没有字幕
    /// </summary>
    public class UcVideoFrameSubtitleWarning : CDalbedexPalyItemBaseView
    {
        private Label LblInfo;

        public UcVideoFrameSubtitleWarning()
        {
            // Docked to fill, so the message stays centred whatever size the player gives the
            // pane; the text is read once here.
            LblInfo = new Label()
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.FromArgb(188, 188, 188),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = DatabaseHelper.Instance.GetUILanguage("UcVideoFrameSubtitleWarning_Info", NormalConfig.Current.UILanguage)
            };
            Controls.Add(LblInfo);
        }
    }
}
