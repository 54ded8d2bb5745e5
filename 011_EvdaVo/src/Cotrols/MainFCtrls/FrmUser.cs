using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using EvvoZa;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.Cotrols.MainFCtrls
{
    /// <summary>
    /// User menu under the title bar's avatar: the profile and change-password pages of the
    /// teacher web site, and logging out (the saved token is cut so the next start asks for a
    /// login, then the program starts again).
    /// </summary>
    public class FrmUser : Form
    {
        private readonly Label lblUserInfo = new Label();
        private readonly Label lblPassword = new Label();
        private readonly Label lblLogout = new Label();

        public FrmUser()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            BackgroundImage = Properties.Resources.userinfobg;
            BackgroundImageLayout = ImageLayout.Stretch;
            Size = new Size(110, 135);

            InitialMenu(lblUserInfo, "FrmUser_UserInfo", 26, LblUserInfo_Click);
            InitialMenu(lblPassword, "FrmUser_Password", 65, LblPassword_Click);
            InitialMenu(lblLogout, "FrmUser_Logout", 107, LblLogout_Click);
            ControlsStyle.SetSubControlsFont(this);
        }

        protected override bool ShowWithoutActivation => true;

        private void InitialMenu(Label label, string key, int y, EventHandler click)
        {
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.FromArgb(124, 124, 124);
            label.Location = new Point(30, y);
            label.Cursor = Cursors.Hand;
            label.Text = DatabaseHelper.Instance.GetUILanguage(key, NormalConfig.Current.UILanguage);
            label.Click += click;
            Controls.Add(label);
        }

        private void LblUserInfo_Click(object sender, EventArgs e)
        {
            OpenUserPage("userInfo");
        }

        private void LblPassword_Click(object sender, EventArgs e)
        {
            OpenUserPage("changePassword");
        }

        /// <summary>
        /// Opens the teacher site's user page on the given tab in the browser, then minimizes the
        /// main window.
        /// </summary>
        private void OpenUserPage(string activeIndex)
        {
            Visible = false;
            string url = SeverGlobal.Current["teacherWeb"] + "userInfo?activeIndex=" + activeIndex
                + "&loginid=" + ProjectConfig.Instance.LoginID + "&token=" + ProjectConfig.Instance.Token
                + "&region=" + NormalConfig.Current.BusinessDistrict + "&language=" + NormalConfig.Current.UILanguage;
            Process.Start(new ProcessStartInfo(url));
            CenterCtrl.Instance.FrmMain.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// webtoken.txt keeps only its first line, cut to 20 characters, so no automatic login
        /// follows; the main window closes and a new EvdaVo.exe starts at the login.
        /// </summary>
        private void LblLogout_Click(object sender, EventArgs e)
        {
            string path = Application.StartupPath + "\\webtoken.txt";
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length > 0)
                {
                    File.WriteAllText(path, (lines[0].Length > 19 ? lines[0].Substring(0, 20) : lines[0]) + Environment.NewLine);
                }
            }
            CenterCtrl.Instance.FrmMain.Close();
            Application.Exit();
            Process.Start(new ProcessStartInfo
            {
                FileName = Path.Combine(Application.StartupPath, "EvdaVo.exe"),
                WindowStyle = ProcessWindowStyle.Maximized
            });
            Environment.Exit(0);
        }
    }
}
