/*
 * Right-side pane with one centred, localized message that related micro-courses become viewable
 * after upload.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 上传后可查看相关微课
    /// </summary>
    public class UcVideoFrameRelate : CDalbedexPalyItemBaseView
    {
        private Label LblInfo;

        public UcVideoFrameRelate()
        {
            // The message key follows the class name, and the text is resolved once in the
            // constructor.
            LblInfo = new Label()
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.FromArgb(188, 188, 188),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = DatabaseHelper.Instance.GetUILanguage("UcVideoFrameRelate_Info", NormalConfig.Current.UILanguage)
            };
            Controls.Add(LblInfo);
        }
    }
}
