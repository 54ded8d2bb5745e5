/*
 * Right-side pane with one centred, localized message that a local micro-course has no comments.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 本地微课暂无评论
    /// </summary>
    public class UcVideoFrameComment : CDalbedexPalyItemBaseView
    {
        private Label LblInfo;

        public UcVideoFrameComment()
        {
            // Fills the whole pane; the text is read once at construction for the UI language set
            // then.
            LblInfo = new Label()
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.FromArgb(188, 188, 188),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = DatabaseHelper.Instance.GetUILanguage("UcVideoFrameComment_Info", NormalConfig.Current.UILanguage)
            };
            Controls.Add(LblInfo);
        }
    }
}
