namespace PririTia
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Shows the splash (FrmStart), which checks the version and starts EvdaVo.exe. EvdaVo's update
        /// prompt starts the launcher with "runag": the user has already chosen to update, so the update
        /// runs without asking again.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            StartCtrl.IsMunualUp = args.Length > 0 && args[0] == "runag";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmStart());
        }
    }
}
