using System.Drawing;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// The "network disconnected" notice: one borderless window, its text read from the UI-language table.
    /// </summary>
    public class FrmNetworkTag : Form
    {
        private static FrmNetworkTag instance;

        /// <summary>
        /// The one notice window (a new one once the last was closed).
        /// </summary>
        public static FrmNetworkTag Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new FrmNetworkTag();
                }
                return instance;
            }
        }

        private readonly Label lblTag = new Label();

        private FrmNetworkTag()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(41, 41, 41);
            Size = new Size(300, 60);
            lblTag.Dock = DockStyle.Fill;
            lblTag.TextAlign = ContentAlignment.MiddleCenter;
            lblTag.ForeColor = Color.White;
            lblTag.Font = new Font("微软雅黑", 11F);
            lblTag.Click += (sender, e) => Hide();
            Controls.Add(lblTag);
        }

        /// <summary>
        /// Shows the UI text of key in the program's language.
        /// </summary>
        public void Inital(string key)
        {
            lblTag.Text = DatabaseHelper.Instance.GetUILanguage(key, NormalConfig.Current.UILanguage) ?? key;
        }
    }
}
