/*
 * Shows the recording settings and writes them back to the shared RecordConfig.Current. The
 * constructor loads the config through Intial, fills the controls, and binds a LOOKNameRule to the
 * name text box; every later edit to the naming rule or to the date and time format rebuilds the
 * "示例：" preview from that rule and the fixed moment dt. A single format picker, cfTime, serves
 * both date and time, and isTime records which one it was opened for. Save copies the controls
 * into the config in ModifyConfig and then calls Save; Cancel calls Load so that in-memory edits
 * are dropped.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.Contrlers;
using EvdaVo.Cotrols;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Cotrols.LoginCtrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.subctrols
{
    /// <summary>
    /// 录制设置界面
    /// </summary>
    public partial class UcRecordOptions : UserControl
    {
        #region   private          

        /// <summary>
        /// Indexed by indexD to give the date format string that is shown in lblDate and offered by
        /// the picker in date mode.
        /// </summary>
        private TimeFormat timeformat = new TimeFormat();       
        /// <summary>
        /// Indexed by indexT to give the time format string that is shown in lblTime and offered by
        /// the picker in time mode.
        /// </summary>
        private HourFormat hourformat = new HourFormat();
        /// <summary>
        /// True when cfTime was opened from lblSetDate, so a selection updates the date format;
        /// false when it was opened from lblSetTime.
        /// </summary>
        private bool isTime = true;
       
        /// <summary>
        /// Built in the constructor from the config's rule lists and the name text box; every
        /// preview and ModifyConfig read its WknameRule and NormalNameStrs.
        /// </summary>
        private LOOKNameRule lOOKNameRule = null;
        /// <summary>
        /// Captured once at construction, so all format samples and previews show the same moment.
        /// </summary>
        private DateTime dt = DateTime.Now;
        /// <summary>
        /// The defaults of 1 are replaced in Intial by the Hourformat and Timeformat values read
        /// from the config.
        /// </summary>
        private int indexT = 1;
        private int indexD = 1;
        /// <summary>
        /// Created on the first help click and then reused; leaving the icon only hides it.
        /// </summary>
        private FrmDotInfo helperTextForm = null;

        #endregion

        public UcRecordOptions()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); //双缓冲和重绘系统     

            #region  多语言             
            lblTeachLanguage.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_TeachLanguage", NormalConfig.Current.UILanguage);
            lblMicroLessonPath.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_MicroLessonPath", NormalConfig.Current.UILanguage);
            btnBrowse.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Browse", NormalConfig.Current.UILanguage);
            lblMicroLessonName.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_MicroLessonName", NormalConfig.Current.UILanguage);
            lblExample.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Example", NormalConfig.Current.UILanguage);
            lblTag.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Tag", NormalConfig.Current.UILanguage);
            btnAddDate.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_AddDate", NormalConfig.Current.UILanguage);
            btnAddTime.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_AddTime", NormalConfig.Current.UILanguage);
            lblDate.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Date", NormalConfig.Current.UILanguage);
            lblSetDate.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_SetDate", NormalConfig.Current.UILanguage);
            lblSetTime.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_SetTime", NormalConfig.Current.UILanguage);
            lblAutoDot.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_AutoDot", NormalConfig.Current.UILanguage);
            chkDot.Text = "    " + DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Dot", NormalConfig.Current.UILanguage);
            btnAdd.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Add", NormalConfig.Current.UILanguage);
            btnModify.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Modify", NormalConfig.Current.UILanguage);
            btnDelet.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Delet", NormalConfig.Current.UILanguage);
            btnSave.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Save", NormalConfig.Current.UILanguage);
            btnCancel.Text = DatabaseHelper.Instance.GetUILanguage("UcRecordOptions_Cancel", NormalConfig.Current.UILanguage);
            #endregion
            // Must run before the rule lists are read below, because it calls Load on the config
            // first.
            Intial();
            // Lines each caption up vertically with the control it labels, whatever height the
            // localized text gives it.
            lblAutoDot.Location = new Point(lblAutoDot.Location.X,chkDot.Location.Y);
            lblMicroLessonPath.Location = new Point(lblMicroLessonPath.Location.X, tWorkPath.Location.Y);         
            // cfTime starts hidden and reports a choice through SelectHandler, where the sender
            // carries the chosen index.
            cfTime.SelectHandler += CFormat1_SelectHandler;
            cfTime.Visible = false;

            List<int> ls = RecordConfig.Current.WknameRule;
            List<string> lsnames = RecordConfig.Current.NormalNameStrs;
            // When the config holds no naming rule at all, it seeds a default: the LKKm string
            // plus the two entries for the speaker (讲课者) and the subject (科目).
            if (ls.Count == 0 && lsnames.Count == 0)
            {
                lsnames.Add(RecordConfig.Current.LKKm);
                ls.Add((int)ENUMWKMC.讲课者);
                ls.Add((int)ENUMWKMC.科目);
            }
            lOOKNameRule = new LOOKNameRule(txtMicorLessonName, ls, lsnames);
            // The first preview is built straight from RecordConfig.Current, with an empty string
            // as its first argument.
            lblExample.Text = "示例：" + LOOKNameRule.GetStringFromFormate("", RecordConfig.Current);
            // The limit of 33 counts the three-character "示例：" prefix, so the hint shows once the
            // name itself passes 30 characters; a 31-character name gives 34.
            lblTag.Visible = lblExample.Text.Length > 33;
            lblExample.AutoSize = true;
            this.picHelper.MouseLeave += new System.EventHandler(this.pictureBoxHelpMsg_Leave);
            ControlsStyle.SetSubControlsFont(this);
        }     

        public void Focusdata()
        {
            // Setting SelectionLength to 0 leaves the caret in the box without any text
            // highlighted.
            this.txtMicorLessonName.Focus();
            this.txtMicorLessonName.SelectionLength = 0;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only the direct children (panContent and the two bottom buttons) are looped over, so
            // controls nested inside panContent do not get this handler; a click on them does not
            // hide cfTime.
            foreach (System.Windows.Forms.Control item in this.Controls)
            {
                if (!item.Name.Contains("lSet") && !item.Name.Contains("cFormat1"))
                {
                    item.Click += new EventHandler(this.MRecordCtrl_Click);
                }
            }

            Click += new EventHandler(this.MRecordCtrl_Click);
            // BeginInvoke queues the preview refresh to run after the current load message has
            // been handled, instead of running it during OnLoad.
            this.BeginInvoke(new Action(() =>
            {
                lblExample.Text = "示例：" + LOOKNameRule.GetStringFromFormate("", RecordConfig.Current);
                lblTag.Visible = lblExample.Text.Length > 33;
                lblExample.Refresh();
            }));

            // The handler is attached only here, so text set into the box during construction does
            // not trigger a rebuild.
            txtMicorLessonName.TextChanged += TExample_TextChanged;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The Bounds are relative to panContent, which sits at (0,0), so they map directly
            // onto this control's surface; each frame is grown 5 px on every side.
            Rectangle rect = tWorkPath.Bounds;
            rect.Inflate(5, 5);
            drawProfile(g, rect);

            rect = txtMicorLessonName.Bounds;
            rect.Inflate(5, 5);
            drawProfile(g, rect);

            rect = clan.Bounds;
            rect.Inflate(5, 5);
            drawProfile(g, rect);
        }

        private static void drawProfile(Graphics g, Rectangle rect)
        {
            using (Pen pen = new Pen(Color.FromArgb(102, 102, 102), 1))
            {
                // Draws a rounded outline with a corner radius of 5 in gray (102,102,102), which
                // gives the borderless text box and the other two controls a visible frame.
                GraphicsPath path = ControlsStyle.GetRoundedRectPath(rect, 5);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.DrawPath(pen, path);
            }
        }

        private void TExample_TextChanged(object sender, EventArgs e)
        {
            // Lets lOOKNameRule refresh its state from the edited text before the preview is
            // rebuilt from its WknameRule and NormalNameStrs.
            lOOKNameRule.GetStringFormate();
            lblExample.Text = "示例：" + LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs, dt);
            lblTag.Visible = lblExample.Text.Length > 33;
        }

        private void MRecordCtrl_Click(object sender, EventArgs e)
        {
            cfTime.Visible = false;
        }

        private void CFormat1_SelectHandler(object sender, EventArgs e)
        {
            cfTime.Visible = false;
            // The sender is the chosen format index boxed as an int; any other sender type makes
            // this cast throw.
            int index = (int)sender;
            if (isTime)
            {
                indexD = index;
                lblDate.Text = dt.ToString(timeformat[index]);
                // Date tokens are coded as 20 plus the index, so picking index 3 passes the value
                // 23 to the rule.
                lOOKNameRule.ModifyFormate((ENUMWKMC)(20 + indexD));
            }
            else
            {
                indexT = index;
                lblTime.Text = dt.ToString(hourformat[index]);
                // Time tokens are coded as 10 plus the index, so picking index 2 passes the value
                // 12.
                lOOKNameRule.ModifyFormate((ENUMWKMC)(10 + indexT));
            }
            lblExample.Text = "示例：" + LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs, dt);
        }

        #region     底部保存、、         

        private void bSure_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless three checks pass in turn: the name is not empty, the
            // preview fits in 33 characters, and ModifyConfig succeeds. If ModifyConfig fails, the
            // dialog simply stays open.
            if(!string.IsNullOrEmpty(txtMicorLessonName.Text))
            {
                if(lblExample.Text.Length<=33)
                {
                    if (ModifyConfig())
                    {
                        ((BaseConfig)RecordConfig.Current).Save();
                        CenterCtrl.Instance.FrmMain.Activate();
                        MsgCtrl.Current.Close();
                    }
                }
                else
                {                    
                    // The preview is too long, so the length hint is shown and nothing is written.
                    lblTag.Visible = true;
                }               
            }
            else
            {
                MessageBox.Show("默认微课名称不可为空,请设置!");
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            ((BaseConfig)RecordConfig.Current).Load();         
            MsgCtrl.Current.Close();
        }

        #endregion         

        #region   保存路径

        private void bbrow_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fpBrowserDlg = new FolderBrowserDialog();
            DialogResult result = fpBrowserDlg.ShowDialog();
            // The path and its black text color change only when the user confirms the dialog;
            // cancelling keeps the previous path.
            if (result == DialogResult.OK)
            {
                tWorkPath.Text = fpBrowserDlg.SelectedPath;
                tWorkPath.ForeColor = Color.Black;
            }
        }

        #endregion

        #region   打点词         
        private void bAdd_Click(object sender, EventArgs e)
        {
            FrmDotAdd frm = new FrmDotAdd();
            frm.Owner = (Form)CenterCtrl.Instance.FrmMain;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Input that is empty or only whitespace is ignored; duplicate entries are
                // allowed.
                if (!string.IsNullOrEmpty(frm.txtInput.Text) && !string.IsNullOrWhiteSpace(frm.txtInput.Text))
                {
                    lstDotkeys.Items.Add(frm.txtInput.Text);
                }
            }
            frm.Close();
        }

        private void bModify_Click(object sender, EventArgs e)
        {
            // With an entry selected, it is edited in place, and clearing its text and confirming
            // removes it instead.
            if (lstDotkeys.SelectedIndex != -1)
            {
                FrmDotAdd frm = new FrmDotAdd();
                frm.txtInput.Text = lstDotkeys.Items[lstDotkeys.SelectedIndex].ToString();
                frm.Owner = (Form)CenterCtrl.Instance.FrmMain;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.txtInput.Text) && !string.IsNullOrWhiteSpace(frm.txtInput.Text))
                    {
                        lstDotkeys.Items[lstDotkeys.SelectedIndex] = frm.txtInput.Text;
                    }
                    else
                    {
                        lstDotkeys.Items.RemoveAt(lstDotkeys.SelectedIndex);
                    }
                }
                frm.Close();
            }
            else {             
                // With nothing selected, a non-modal FrmDotEdit opens, centred horizontally on
                // this control and 45 px above its top; for a width of 760 and a form 300 px wide,
                // it sits 230 px in from the left edge.
                FrmDotEdit frm = new FrmDotEdit();
                frm.Owner = (Form)CenterCtrl.Instance.FrmMain;
                System.Drawing.Point show = this.PointToScreen(new System.Drawing.Point(Width / 2 - frm.Width / 2, 0));
                frm.Location = new System.Drawing.Point(show.X, show.Y - 45);
                frm.Show();
            }
        }

        private void bDel_Click(object sender, EventArgs e)
        {
            if (lstDotkeys.SelectedIndex != -1)
            {             
               // Removes the selected entry at once, without asking for confirmation.
               lstDotkeys.Items.RemoveAt(lstDotkeys.SelectedIndex);              
            }
            else
            {
                FrmDotEdit frm = new FrmDotEdit();
                frm.Owner = (Form)CenterCtrl.Instance.FrmMain;
                // Uses the same FrmDotEdit as the modify path, but its tag text is replaced by the
                // localized "FrmDotEdit_Tag" string.
                frm.lblTag.Text = DatabaseHelper.Instance.GetUILanguage("FrmDotEdit_Tag", NormalConfig.Current.UILanguage);
                System.Drawing.Point show = this.PointToScreen(new System.Drawing.Point(Width / 2 - frm.Width / 2, 0));
                frm.Location = new System.Drawing.Point(show.X, show.Y - 45);
                frm.Show();
            }
        }

        private void pictureBoxHelpMsg_Click(object sender, EventArgs e)
        {
            if (helperTextForm == null)
                helperTextForm = new FrmDotInfo();
            Point x = picHelper.PointToScreen(new Point(0,0));
           
            helperTextForm.Owner = (Form)CenterCtrl.Instance.FrmMain;
            helperTextForm.Show();
            
            // The form is placed after Show: 85 px left of the icon's left edge and directly below
            // it.
            helperTextForm.Location = new Point(x.X-85, x.Y+ picHelper.Height);
        }
        private void pictureBoxHelpMsg_Leave(object sender, EventArgs e)
        {
            if (helperTextForm != null)
                helperTextForm.Visible=false;
        }
        #endregion

        #region   命名规则

        private void bAddTime_Click(object sender, EventArgs e)
        {
            // Wired to the date button: it appends a date token coded as 20 plus the current date
            // format index.
            lOOKNameRule.Add((ENUMWKMC)(20 + indexD));
            lblExample.Text = "示例：" + LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs, dt);
            lblTag.Visible = lblExample.Text.Length > 33;
        }

        private void bAddHour_Click(object sender, EventArgs e)
        {
            // Wired to the time button: it appends a time token coded as 10 plus the current time
            // format index.
            lOOKNameRule.Add((ENUMWKMC)(10 + indexT));        
            lblExample.Text = "示例：" + LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs, dt);          
        }

        #endregion

        #region   选择时间格式、、         

        private void lsetTime_Click(object sender, EventArgs e)
        {
            cfTime.Visible = true;
            isTime = true;            
            // Centres the picker roughly on the date label. With Y 173, height 17 and a picker
            // height of 95, this gives 173 + (8 - 95) / 2 = 173 - 43 = 130.
            cfTime.Location = new Point(cfTime.Location.X, lblSetDate.Location.Y + (lblSetDate.Height / 2 - cfTime.Height) / 2);
            cfTime.Setlabel(timeformat.Formats, dt);
        }

        private void lSetHour_Click(object sender, EventArgs e)
        {
            cfTime.Visible = true;
            isTime = false;            
            // Uses lblSetDate's height, which matches lblSetTime's 17; from Y 211 the picker lands
            // at 168.
            cfTime.Location = new Point(cfTime.Location.X, lblSetTime.Location.Y + (lblSetDate.Height / 2 - cfTime.Height) / 2);
            cfTime.Setlabel(hourformat.Formats, dt);
        }

        #endregion                  

        private void Intial()
        {
            // Styles the language selector and sets its item size, so these values replace the
            // ones set in the designer.
            clan.Width = 150;
            clan.LblLanguage.Font = lblTeachLanguage.Font;
            clan.ItemWidth = 150;
            clan.ItemHeight = 26;
            clan.IsSel = false;
            clan.IsSupportDlan = false;

            ((BaseConfig)RecordConfig.Current).Load();
            clan.CheckedByStrSave(RecordConfig.Current.Language);
            clan.ldown.Click += new EventHandler(this.TableLayoutPanel1_Click);
            clan.LblLanguage.Click += new EventHandler(this.TableLayoutPanel1_Click);
            clan.CmbUnSelColor = Color.FromArgb(16, 129, 255);
            clan.CmbBackground = Color.FromArgb(251, 251, 251);
            tWorkPath.Text = RecordConfig.Current.WkPath;
            lstDotkeys.Items.Clear();
            indexT = RecordConfig.Current.Hourformat;
            indexD= RecordConfig.Current.Timeformat;
            // The stored indexes are used directly, so they must be valid positions in hourformat
            // and timeformat.
            lblTime.Text = dt.ToString(hourformat[indexT]);
            lblDate.Text = dt.ToString(timeformat[indexD]);
            chkDot.Checked = RecordConfig.Current.IsAutoMark;
            foreach (string str in RecordConfig.Current.MarkList)
            {
                lstDotkeys.Items.Add(str);
            }
        }
        private void TableLayoutPanel1_Click(object sender, EventArgs e)
        {
            // Passes clicks on the selector's arrow and its label to the selector's own click
            // handler, so both of them open the selector.
            clan.CCommbinSel_Click(sender, e);
        }
        private bool ModifyConfig()
        {

            // Fields are written in order, so if the folder step below returns false, the language
            // written here stays changed in RecordConfig.Current.
            RecordConfig.Current.Language = clan.SimpleText;
            if (!System.IO.Directory.Exists(tWorkPath.Text))
            {
                // A missing folder is created first; any failure, including an empty path, returns
                // false and leaves WkPath unchanged.
                try
                {
                    System.IO.Directory.CreateDirectory(tWorkPath.Text);
                    RecordConfig.Current.WkPath = tWorkPath.Text;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                RecordConfig.Current.WkPath = tWorkPath.Text;
            }
            RecordConfig.Current.IsAutoMark = chkDot.Checked;
            // Replaces the stored list with the list box contents, keeping their order.
            RecordConfig.Current.MarkList.Clear();
            foreach (var item in lstDotkeys.Items)
            {
                RecordConfig.Current.MarkList.Add(item.ToString());
            }

            if (lOOKNameRule != null)
            {
                RecordConfig conifg = RecordConfig.Current;
                // Writes the rule edited in the text box into the config through the ref argument,
                // then stores the chosen time and date format indexes.
                lOOKNameRule.GetwkruleName(ref conifg);
                RecordConfig.Current.Hourformat = indexT;
                RecordConfig.Current.Timeformat= indexD;
            }           
            return true;
        }

        private string GetWkNameDefault()
        {
            return "";
        }
    }
}
