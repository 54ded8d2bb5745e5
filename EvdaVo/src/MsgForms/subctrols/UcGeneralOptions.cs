/*
 * Builds a settings page in code: InitializeComponent creates and places the controls, and the
 * constructor fills their texts from the UI-language table and the check boxes from
 * NormalConfig.Current. Nothing touches the config until Save, which copies all five boxes back,
 * saves and closes the page through MsgCtrl.Current. Cancel closes the page the same way without
 * copying, so changes made in the boxes are dropped. The update button passes the running product
 * version to UpdateCtrl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Contrlers;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.LoginCtrls;
using MibeRa.CoreHelper;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;

namespace EvdaVo.MsgForms.subctrols
{
    /// <summary>
    /// 常规设置界面: start with Windows, what the close button does (tray, exit prompt, closing the
    /// microphone program), automatic update and the version check. Save writes NormalConfig.Current
    /// for the logged-in phone; Cancel leaves it as it was.
    /// </summary>
    public class UcGeneralOptions : UserControl
    {
        private Label lblStart;
        private Label lblClose;
        private Label lblUpdate;
        private Label lblVersion;
        private CCheckBox chkStartWithWindows;
        private CCheckBox chkMinimizeToNotify;
        private CCheckBox chkExitShowBox;
        private CCheckBox chkTurnOffMicrophone;
        private CCheckBox chkAutoUpdate;
        private Button btnCheckUpdate;
        private Button btnSave;
        private Button btnCancel;

        public UcGeneralOptions()
        {
            // InitializeComponent must run first, because every control field is null until it
            // creates them and all the lines below write to them.
            InitializeComponent();
            DoubleBuffered = true;

            #region  多语言
            lblStart.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_Start", NormalConfig.Current.UILanguage);
            lblClose.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_Close", NormalConfig.Current.UILanguage);
            lblUpdate.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_Update", NormalConfig.Current.UILanguage);
            // Only the check-box texts get four leading spaces; the title labels and the buttons
            // take the table text as it is.
            chkStartWithWindows.Text = "    " + DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_StartWithWindows", NormalConfig.Current.UILanguage);
            chkMinimizeToNotify.Text = "    " + DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_MinimizeToNotify", NormalConfig.Current.UILanguage);
            chkExitShowBox.Text = "    " + DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_ExitShowBox", NormalConfig.Current.UILanguage);
            chkTurnOffMicrophone.Text = "    " + DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_TurnOffMicrophone", NormalConfig.Current.UILanguage);
            chkAutoUpdate.Text = "    " + DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_AutoUpdate", NormalConfig.Current.UILanguage);
            // The version label is the table text followed directly by
            // MsgCtrl.Current.GetVersion(), with no separator added here.
            lblVersion.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_Version", NormalConfig.Current.UILanguage) + MsgCtrl.Current.GetVersion();
            btnCheckUpdate.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_CheckUpdate", NormalConfig.Current.UILanguage);
            btnSave.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_Save", NormalConfig.Current.UILanguage);
            btnCancel.Text = DatabaseHelper.Instance.GetUILanguage("UcGeneralOptions_Cancel", NormalConfig.Current.UILanguage);
            #endregion

            // The boxes are read only once, when the page is built. A later change to
            // NormalConfig.Current is not shown until a new page is made.
            chkStartWithWindows.Checked = NormalConfig.Current.IsStartWithWindows;
            chkMinimizeToNotify.Checked = NormalConfig.Current.IsMinimizeToNotify;
            chkExitShowBox.Checked = NormalConfig.Current.IsExitShowBox;
            chkTurnOffMicrophone.Checked = NormalConfig.Current.IsTurnOffMicrophoneExitAppliction;
            chkAutoUpdate.Checked = NormalConfig.Current.IsAutoUpdate;
            ControlsStyle.SetSubControlsFont(this);
        }

        /// <summary>
        /// Copies the boxes into NormalConfig.Current and keeps it for the logged-in phone.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The shared config object changes before the save. If SaveNormalConfig throws, the
            // in-memory settings are already changed, and the page stays open because Close comes
            // after the save.
            NormalConfig.Current.IsStartWithWindows = chkStartWithWindows.Checked;
            NormalConfig.Current.IsMinimizeToNotify = chkMinimizeToNotify.Checked;
            NormalConfig.Current.IsExitShowBox = chkExitShowBox.Checked;
            NormalConfig.Current.IsTurnOffMicrophoneExitAppliction = chkTurnOffMicrophone.Checked;
            NormalConfig.Current.IsAutoUpdate = chkAutoUpdate.Checked;
            ConfigHelper.Instance.SaveNormalConfig(ProjectConfig.Instance.LoginPhone);
            MsgCtrl.Current.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            MsgCtrl.Current.Close();
        }

        /// <summary>
        /// Asks the server for a newer version than this program's; UpdateCtrl shows the update
        /// prompt or the "already latest" notice.
        /// </summary>
        private void BtnCheckUpdate_Click(object sender, EventArgs e)
        {
            // Passes Application.ProductVersion, the version stamped on the running assembly, not
            // the GetVersion text shown in the label.
            UpdateCtrl.Current.UpdateSoft(Application.ProductVersion);
        }

        /// <summary>
        /// Section titles sit in a left column at x = 60 and check boxes in a second column at x =
        /// 169. Both take the same y, so each title lines up with its first box.
        /// </summary>
        private static Label NewTitle(int y)
        {
            return new Label
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 11F),
                ForeColor = Color.Black,
                Location = new Point(60, y),
            };
        }

        private static CCheckBox NewCheck(int y)
        {
            return new CCheckBox
            {
                AutoSize = true,
                Font = new Font("微软雅黑", 11F),
                ForeColor = Color.Black,
                Location = new Point(169, y),
                TextAlign = ContentAlignment.MiddleLeft,
            };
        }

        /// <summary>
        /// Every button is 30 pixels high with flat blue text; only the width varies: 90 for the
        /// update check, 60 for Save and Cancel.
        /// </summary>
        private static Button NewButton(int x, int y, int width)
        {
            return new Button
            {
                BackColor = Color.Transparent,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("微软雅黑", 9F),
                ForeColor = Color.FromArgb(100, 146, 255),
                Location = new Point(x, y),
                Size = new Size(width, 30),
                UseVisualStyleBackColor = false,
            };
        }

        /// <summary>
        /// Rows are at y = 25, 70, 105, 140, 185 and 220, with 45 pixels between sections and 35
        /// within one. lblVersion is made as a title, then moved to the check-box column and
        /// greyed. Save (634 to 694) and Cancel (704 to 764) sit at y = 255, inside the 780 by 297
        /// page. SuspendLayout, ResumeLayout(false) and PerformLayout batch the adds into one
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            lblStart = NewTitle(25);
            chkStartWithWindows = NewCheck(25);
            lblClose = NewTitle(70);
            chkMinimizeToNotify = NewCheck(70);
            chkExitShowBox = NewCheck(105);
            chkTurnOffMicrophone = NewCheck(140);
            lblUpdate = NewTitle(185);
            chkAutoUpdate = NewCheck(185);
            lblVersion = NewTitle(220);
            lblVersion.Location = new Point(169, 220);
            lblVersion.ForeColor = Color.FromArgb(102, 102, 102);
            btnCheckUpdate = NewButton(400, 215, 90);
            btnSave = NewButton(634, 255, 60);
            btnCancel = NewButton(704, 255, 60);
            btnCheckUpdate.Click += BtnCheckUpdate_Click;
            btnSave.Click += BtnSave_Click;
            btnCancel.Click += BtnCancel_Click;

            SuspendLayout();
            BackColor = Color.White;
            Controls.AddRange(new Control[] { lblStart, chkStartWithWindows, lblClose, chkMinimizeToNotify, chkExitShowBox, chkTurnOffMicrophone, lblUpdate, chkAutoUpdate, lblVersion, btnCheckUpdate, btnSave, btnCancel });
            Name = "UcGeneralOptions";
            Size = new Size(780, 297);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
