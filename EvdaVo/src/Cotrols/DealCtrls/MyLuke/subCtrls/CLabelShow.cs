using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    /// <summary>
    /// A label showing a key text followed by its content text (the empty list's hint line).
    /// </summary>
    public class CLabelShow : Label
    {
        private string txtKey = "";
        private string txtContent = "";

        public string TxtKey
        {
            get => txtKey;
            set { txtKey = value ?? ""; Text = txtKey + txtContent; }
        }

        public string TxtContent
        {
            get => txtContent;
            set { txtContent = value ?? ""; Text = txtKey + txtContent; }
        }
    }
}
