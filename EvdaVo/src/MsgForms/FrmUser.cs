using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvvoZa;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms
{
    /// <summary>
    /// The user menu under the title bar's avatar: the profile page and the change-password page on the teacher
    /// web site, and logout (the saved token is dropped and the program starts again at the login).
    /// </summary>
    public class FrmUser : Form
    {
        public FrmUser()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.White;
            Size = new Size(120, 96);
            AddItem("FrmUser_UserInfo", 0, (sender, e) => OpenUserPage("userInfo"));
            AddItem("FrmUser_ChangePassword", 1, (sender, e) => OpenUserPage("changePassword"));
            AddItem("FrmUser_Logout", 2, (sender, e) => Logout());
        }

        private void AddItem(string key, int row, EventHandler click)
        {
            Label item = new Label
            {
                Text = DatabaseHelper.Instance.GetUILanguage(key, NormalConfig.Current.UILanguage) ?? key,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 10F),
                Cursor = Cursors.Hand,
                Bounds = new Rectangle(0, row * 32, 120, 32)
            };
            item.MouseEnter += (sender, e) => item.BackColor = Color.FromArgb(208, 221, 250);
            item.MouseLeave += (sender, e) => item.BackColor = Color.White;
            item.Click += click;
            Controls.Add(item);
        }

        /// <summary>
        /// Opens the user's page of the teacher web site in the browser and minimizes the main window.
        /// </summary>
        private void OpenUserPage(string activeIndex)
        {
            string url = SeverGlobal.Current["teacherWeb"] + "userInfo?activeIndex=" + activeIndex
                + "&loginid=" + ProjectConfig.Instance.LoginID + "&token=" + ProjectConfig.Instance.Token;
            Process.Start(new ProcessStartInfo(url));
            if (Owner != null)
            {
                Owner.WindowState = FormWindowState.Minimized;
            }
            Hide();
        }

        /// <summary>
        /// Keeps only the login id line of webtoken.txt (its first 20 characters), so the next start does not log
        /// in by itself, and starts the program again.
        /// </summary>
        private void Logout()
        {
            string path = Path.Combine(Application.StartupPath, "webtoken.txt");
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length > 0)
                {
                    File.WriteAllText(path, (lines[0].Length > 19 ? lines[0].Substring(0, 20) : lines[0]) + Environment.NewLine);
                }
            }
            Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, "EvdaVo.exe")) { WindowStyle = ProcessWindowStyle.Maximized });
            Process.GetCurrentProcess().Kill();
        }
    }
}
