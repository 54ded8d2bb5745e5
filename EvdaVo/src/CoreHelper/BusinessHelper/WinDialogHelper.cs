using System.IO;
using System.Windows.Forms;

namespace EvdaVo.CoreHelper.BusinessHelper
{
    /// <summary>
    /// The file dialogs the program opens.
    /// </summary>
    public static class WinDialogHelper
    {
        /// <summary>
        /// Lets the user pick a file, starting in initialDir; the chosen path, or "" when cancelled.
        /// </summary>
        public static string ShowOpenFileDialog(string initialDir, string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                if (!string.IsNullOrEmpty(initialDir) && Directory.Exists(initialDir))
                {
                    dialog.InitialDirectory = initialDir;
                }
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }
    }
}
