/*
 * Presents a settings panel for recording: the teaching language, a storage folder, a list of
 * auto-mark phrases, and a naming rule for recorded lessons with a live preview. The constructor
 * loads RecordConfig.Current into the controls through Intial and builds a LOOKNameRule over
 * tExample. OnLoad then queues a refresh of the LKName prefix. Date and time tokens are picked
 * through one shared CFormat popup: isTime records which mode it is in, and the pick is stored in
 * indexD or indexT. Saving runs modifyConfig, which writes the controls back to
 * RecordConfig.Current and can fail on folder creation; only on success does it save and close
 * through MsgCtrl.Current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SytaRo;
using EvdaVo.Contrlers;
using EvdaVo.Protocol;
using EvvoZa;
using MibeRa.CoreHelper.ApplictionHelper;

namespace EvdaVo.MsgForms.subctrols
{
    public class MRecordCtrl : UserControl
    {
        /// <summary>
        /// Indexed tables of date patterns (timeformat) and time-of-day patterns (hourformat);
        /// indexD and indexT index into them, and both feed the popup's list.
        /// </summary>
        private Timeformat timeformat = new Timeformat();
        private Hourformat hourformat = new Hourformat();
        /// <summary>
        /// Set by lsetTime_Click (true) or lSetHour_Click (false) before the popup is shown, so
        /// CFormat1_SelectHandler knows which index to update.
        /// </summary>
        private bool isTime = true;

        public MRecordCtrl()
        {
            InitializeComponent();
            Intial();
            // Moves label4 and label3 to the same height as ckMark and tWorkPath, keeping their
            // designer X positions.
            label4.Location = new Point(label4.Location.X, ckMark.Location.Y);
            label3.Location = new Point(label3.Location.X, tWorkPath.Location.Y);
            //cFormat1
            cFormat1.SelectHandler += CFormat1_SelectHandler;
            cFormat1.Visible = false;
            // The rule list and the literal name parts from the saved config seed the name rule,
            // which is bound to tExample for later edits.
            List<int> ruletemp = RecordConfig.Current.WknameRule;
            List<string> normaltemp = RecordConfig.Current.NormalNameStrs;
            lOOKNameRule = new LOOKNameRule(tExample, ruletemp, normaltemp);
            // This first preview uses the config overload, before OnLoad recomputes LKName, so the
            // prefix may still be the previous value here.
            lExample.Text = "提示：" + Config.Current.LKName +
                                        LOOKNameRule.GetStringFromFormate("", RecordConfig.Current);
            lExample.AutoSize = false;
        }

        public void Focusdata()
        {
            tExample.Focus();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only direct children get the handler (pCenter, bCancel and bSure per the designer).
            // Click does not bubble in WinForms, so controls nested in pCenter fire only their own
            // Click.
            foreach (Control con in Controls)
            {
                if (!con.Name.Contains("lSet") && !con.Name.Contains("cFormat1"))
                    con.Click += MRecordCtrl_Click;
            }
            Click += MRecordCtrl_Click;
            // Queued with BeginInvoke so the prefix update and preview refresh run after OnLoad
            // returns; the handle exists by now, which BeginInvoke requires.
            BeginInvoke(new Action(() =>
            {
                // With no Jxjd the prefix becomes empty, and the preview shows only the name-rule
                // part.
                if (UserInfoHelper.Jxjd != null)
                    Config.Current.LKName = MB_KMDM.getText(UserInfoHelper.Jxjd.km);
                else 
                    Config.Current.LKName = "";
                lExample.Text = "提示：" + Config.Current.LKName +
                                             LOOKNameRule.GetStringFromFormate("", RecordConfig.Current);
                lExample.Refresh();
            }));
            tExample.TextChanged += TExample_TextChanged;
        }

        private void TExample_TextChanged(object sender, EventArgs e)
        {
            // Re-reads the rule from the text box first, so the preview below renders the rule
            // list and literals as just edited, using the fixed dt.
            lOOKNameRule.GetStringFormate();
            lExample.Text = "提示：" + Config.Current.LKName +
                            LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs, dt);
        }

        //cFormat1  Start
        private void MRecordCtrl_Click(object sender, EventArgs e)
        {
            cFormat1.Visible = false;
        }

        private void CFormat1_SelectHandler(object sender, EventArgs e)
        {
            cFormat1.Visible = false;
            // sender carries the boxed selected index rather than a control, so it is unboxed
            // straight to int.
            int index = (int)sender;
            if (isTime)
            {
                indexD = index;
                lTimeShow.Text = dt.ToString(timeformat[index]);
            }
            else
            {
                indexT = index;
                lHourShow.Text = dt.ToString(hourformat[index]);
            }
        }
        //cFormat1  End

        //  数据

        private void Intial()
        {
            // Any stored value other than "Ch", including null, selects English.
            if (RecordConfig.Current.Language == "Ch") rZH.Checked = true;
            else rEng.Checked = true;

            tWorkPath.Text = RecordConfig.Current.WkPath;
            listMark.Items.Clear();
            indexT = RecordConfig.Current.Hourformat;
            indexD = RecordConfig.Current.Timeformat;
            // The indexes come straight from config, and both labels render the same fixed dt.
            lHourShow.Text = dt.ToString(hourformat[indexT]);
            lTimeShow.Text = dt.ToString(timeformat[indexD]);

            if (RecordConfig.Current.IsAutoMark)
            {
                ckMark.Checked = true;
                foreach (string mark in RecordConfig.Current.MarkList)
                {
                    listMark.Items.Add(mark);
                }
            }
            else
            {
                ckMark.Checked = false;
                // Sets the disabled state directly because assigning Checked = false to an already
                // unchecked box raises no CheckedChanged.
                bAdd.Enabled = false;
                bModify.Enabled = false;
                bDel.Enabled = false;
                listMark.Enabled = false;
            }
        }

        private bool modifyConfig()
        {
            // The language is written before the folder check, so it stays changed in
            // RecordConfig.Current in memory even when this returns false.
            if (rZH.Checked) RecordConfig.Current.Language = "Ch";
            else RecordConfig.Current.Language = "En";

            // If creating the folder throws, the method returns false, and bSure_Click then
            // neither saves nor closes.
            if (!System.IO.Directory.Exists(tWorkPath.Text))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(tWorkPath.Text);
                }
                catch
                {
                    return false;
                }
            }


            if (ckMark.Checked)
            {
                RecordConfig.Current.IsAutoMark = true;
                // The stored list is rebuilt from the list box in display order. When marking is
                // off, the list is emptied.
                RecordConfig.Current.MarkList.Clear();
                foreach (var marks in listMark.Items)
                {
                    RecordConfig.Current.MarkList.Add(marks.ToString());
                }
            }
            else
            {
                RecordConfig.Current.IsAutoMark = false;
                RecordConfig.Current.MarkList.Clear();
            }
            if (lOOKNameRule != null)
            {
                var recordConfig = RecordConfig.Current;
                // Passes a local copy of the reference by ref, so the name rule writes its rule
                // and literals into the current config object.
                lOOKNameRule.GetwkruleName(ref recordConfig);
            }
            return true;
        }


        #region
        /// <summary>
        /// indexT picks from hourformat and indexD from timeformat; both start from config in
        /// Intial and change on popup selection.
        /// </summary>
        private int indexT = 0;
        private int indexD = 0;
        /// <summary>
        /// Captured once at construction, so every preview and popup sample shows the same moment.
        /// </summary>
        private DateTime dt = DateTime.Now;

        #region 微课名称生成

        private LOOKNameRule lOOKNameRule = null;

        private string GetWkNameDefault()
        {
            return "";
        }

        #endregion

        //  按钮点击
        private void bSure_Click(object sender, EventArgs e)
        {
            // Save and close happen only after every field has been written back without error.
            if (modifyConfig())
            {
                RecordConfig.Current.Save();
                MsgCtrl.Current.Close();
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            MsgCtrl.Current.Close();
        }

        private void bbrow_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            DialogResult dr = dlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                tWorkPath.Text = dlg.SelectedPath;
                tWorkPath.ForeColor = Color.Black;
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            FrmDotAdd dot = new FrmDotAdd();
            dot.Owner = (Form)CenterCtrl.Instance.FrmMain;
            dot.ShowDialog();
            if (dot.DialogResult == DialogResult.OK)
            {
                // Whitespace-only input is ignored, so a blank phrase is never added.
                if (!string.IsNullOrEmpty(dot.txtInput.Text) && !string.IsNullOrWhiteSpace(dot.txtInput.Text))
                {
                    listMark.Items.Add(dot.txtInput.Text);
               }
            }
            dot.Close();
        }
        private void bModify_Click(object sender, EventArgs e)
        {
            if (listMark.SelectedIndex != -1)
            {
                FrmDotAdd dot = new FrmDotAdd();
                dot.txtInput.Text = listMark.Items[listMark.SelectedIndex].ToString();
                dot.Owner = (Form)CenterCtrl.Instance.FrmMain;
                dot.ShowDialog();
                if (dot.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(dot.txtInput.Text) && !string.IsNullOrWhiteSpace(dot.txtInput.Text))
                    {
                        // An edit that leaves the text blank removes the entry instead of storing
                        // an empty phrase.
                        listMark.Items[listMark.SelectedIndex] = dot.txtInput.Text;
                    }
                    else
                    {
                        listMark.Items.RemoveAt(listMark.SelectedIndex);
                    }
                }
                dot.Close();
            }
        }
        private void bDel_Click(object sender, EventArgs e)
        {
            if (listMark.SelectedIndex != -1)
            {
                listMark.Items.RemoveAt(listMark.SelectedIndex);
            }
        }

        private void ckMark_CheckedChanged(object sender, EventArgs e)
        {
            if (ckMark.Checked)
            {
                bAdd.Enabled = true;
                bModify.Enabled = true;
                bDel.Enabled = true;
                listMark.Enabled = true;
            }
            else
            {
                bAdd.Enabled = false;
                bModify.Enabled = false;
                bDel.Enabled = false;
                listMark.Enabled = false;
            }
        }

        private Label lHourShow;
        private Label lTimeShow;


        #endregion

        private void pictureBoxHelpMsg_Click(object sender, EventArgs e)
        {
            FrmDotInfo htf = new FrmDotInfo();
            Point point = pictureBoxHelpMsg.PointToScreen(new Point(0, 0));
            htf.Owner = (Form)CenterCtrl.Instance.FrmMain;
            htf.Show();
            // Location is set after Show, placing the tip window below the icon and 85 pixels to
            // its left.
            htf.Location = new Point(point.X - 85, point.Y + pictureBoxHelpMsg.Height);
        }

        private void bAddTime_Click(object sender, EventArgs e)
        {
            // Date tokens are numbered from 20 by format index, so indexD = 2 adds token value 22;
            // hour tokens in bAddHour_Click start at 10 in the same way.
            lOOKNameRule.Add((ENUMWKMC) (20+indexD));
            lExample.Text = "提示：" + Config.Current.LKName +
                            LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs, dt);
        }

        private void bAddHour_Click(object sender, EventArgs e)
        {
            lOOKNameRule.Add((ENUMWKMC)(10 + indexT));
            lExample.Text = "提示：" + Config.Current.LKName +
                            LOOKNameRule.GetStringFromFormate("", lOOKNameRule.WknameRule, lOOKNameRule.NormalNameStrs,dt);
        }

        private void lsetTime_Click(object sender, EventArgs e)
        {
            cFormat1.Visible = true;
            isTime = true;
            // Centres the popup around the link. With the designer sizes (link height 12, popup
            // height 95), (6 - 95) / 2 truncates to -44, so Y = 254 - 44 = 210.
            cFormat1.Location = new Point(cFormat1.Location.X, lsetTime.Location.Y + (lsetTime.Height / 2 - cFormat1.Height) / 2);
            cFormat1.Setlabel(timeformat.formats,dt);
        }

        private void lSetHour_Click(object sender, EventArgs e)
        {
            cFormat1.Visible = true;
            isTime = false;
            
            // Uses lsetTime.Height rather than lSetHour's own height. Both are 12 in the designer,
            // so Y = 288 - 44 = 244.
            cFormat1.Location = new Point(cFormat1.Location.X, lSetHour.Location.Y + (lsetTime.Height / 2 - cFormat1.Height) / 2);
            cFormat1.Setlabel(hourformat.formats,dt);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Button bSure;
        private Button bCancel;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        private RadioButton rAutoSyncOff;
        private RadioButton rAutoSyncOn;
        private RadioButton rEng;
        private RadioButton rZH;
        private CheckBox ckMark;
        private Button bbrow;
        private TextBox tWorkPath;
        private ListBox listMark;
        private Button bAdd;
        private Button bModify;
        private Button bDel;
        private Panel pCenter;
        private PictureBox pictureBoxHelpMsg;
        private Button bAddTime;
        private Button bAddHour;
        private TextBox tExample;
        private Label label5;
        private Label lExample;
        private Label lsetTime;
        private Label lSetHour;
        private Label label4;
        private Label label3;
        private CFormat cFormat1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The sync row, the storage path row and the auto-mark section are built
        /// with Visible = false, so only the language row, the naming section and the save and
        /// cancel buttons show. tWorkPath is read-only, so it changes only through bbrow.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            panel1 = new Panel();
            rEng = new RadioButton();
            rZH = new RadioButton();
            panel2 = new Panel();
            rAutoSyncOff = new RadioButton();
            rAutoSyncOn = new RadioButton();
            bSure = new Button();
            bCancel = new Button();
            ckMark = new CheckBox();
            bbrow = new Button();
            tWorkPath = new TextBox();
            listMark = new ListBox();
            bAdd = new Button();
            bModify = new Button();
            bDel = new Button();
            pCenter = new Panel();
            cFormat1 = new CFormat();
            label3 = new Label();
            label4 = new Label();
            lSetHour = new Label();
            lHourShow = new Label();
            lsetTime = new Label();
            lTimeShow = new Label();
            lExample = new Label();
            label5 = new Label();
            tExample = new TextBox();
            bAddHour = new Button();
            bAddTime = new Button();
            pictureBoxHelpMsg = new PictureBox();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            pCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHelpMsg).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 49F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 471F));
            tableLayoutPanel1.Controls.Add(label1, 1, 0);
            tableLayoutPanel1.Controls.Add(label2, 1, 1);
            tableLayoutPanel1.Controls.Add(panel1, 2, 0);
            tableLayoutPanel1.Controls.Add(panel2, 2, 1);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.Size = new Size(743, 96);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 11F);
            label1.Location = new Point(51, 16);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(236, 15);
            label1.TabIndex = 0;
            label1.Text = "默认授课语言：";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new Font("宋体", 11F);
            label2.Location = new Point(51, 64);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(236, 15);
            label2.TabIndex = 1;
            label2.Text = "微课录制完成后自动同步至云端：";
            label2.Visible = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(rEng);
            panel1.Controls.Add(rZH);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(291, 2);
            panel1.Margin = new Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new Size(467, 44);
            panel1.TabIndex = 4;
            // 
            // rEng
            // 
            rEng.AutoSize = true;
            rEng.Font = new Font("宋体", 11F);
            rEng.Location = new Point(128, 10);
            rEng.Margin = new Padding(2);
            rEng.Name = "rEng";
            rEng.Size = new Size(81, 19);
            rEng.TabIndex = 0;
            rEng.TabStop = true;
            rEng.Text = "English";
            rEng.UseVisualStyleBackColor = true;
            // 
            // rZH
            // 
            rZH.AutoSize = true;
            rZH.Font = new Font("宋体", 11F);
            rZH.Location = new Point(24, 10);
            rZH.Margin = new Padding(2);
            rZH.Name = "rZH";
            rZH.Size = new Size(55, 19);
            rZH.TabIndex = 0;
            rZH.TabStop = true;
            rZH.Text = "中文";
            rZH.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(rAutoSyncOff);
            panel2.Controls.Add(rAutoSyncOn);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(291, 50);
            panel2.Margin = new Padding(2);
            panel2.Name = "panel2";
            panel2.Size = new Size(467, 44);
            panel2.TabIndex = 5;
            // 
            // rAutoSyncOff
            // 
            rAutoSyncOff.AutoSize = true;
            rAutoSyncOff.Font = new Font("宋体", 11F);
            rAutoSyncOff.Location = new Point(128, 10);
            rAutoSyncOff.Margin = new Padding(2);
            rAutoSyncOff.Name = "rAutoSyncOff";
            rAutoSyncOff.Size = new Size(40, 19);
            rAutoSyncOff.TabIndex = 0;
            rAutoSyncOff.TabStop = true;
            rAutoSyncOff.Text = "关";
            rAutoSyncOff.UseVisualStyleBackColor = true;
            rAutoSyncOff.Visible = false;
            // 
            // rAutoSyncOn
            // 
            rAutoSyncOn.AutoSize = true;
            rAutoSyncOn.Font = new Font("宋体", 11F);
            rAutoSyncOn.Location = new Point(24, 10);
            rAutoSyncOn.Margin = new Padding(2);
            rAutoSyncOn.Name = "rAutoSyncOn";
            rAutoSyncOn.Size = new Size(40, 19);
            rAutoSyncOn.TabIndex = 0;
            rAutoSyncOn.TabStop = true;
            rAutoSyncOn.Text = "开";
            rAutoSyncOn.UseVisualStyleBackColor = true;
            rAutoSyncOn.Visible = false;
            // 
            // bSure
            // 
            bSure.BackColor = Color.Transparent;
            bSure.FlatStyle = FlatStyle.Flat;
            bSure.ForeColor = Color.FromArgb(100, 146, 255);
            bSure.Location = new Point(615, 343);
            bSure.Margin = new Padding(2);
            bSure.Name = "bSure";
            bSure.Size = new Size(60, 30);
            bSure.TabIndex = 1;
            bSure.Text = "保存";
            bSure.UseVisualStyleBackColor = false;
            bSure.Click += bSure_Click;
            // 
            // bCancel
            // 
            bCancel.FlatStyle = FlatStyle.Flat;
            bCancel.ForeColor = Color.DarkGray;
            bCancel.Location = new Point(679, 343);
            bCancel.Margin = new Padding(2);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(60, 30);
            bCancel.TabIndex = 1;
            bCancel.Text = "取消";
            bCancel.UseVisualStyleBackColor = true;
            bCancel.Click += bCancel_Click;
            // 
            // ckMark
            // 
            ckMark.AutoSize = true;
            ckMark.Font = new Font("宋体", 11F);
            ckMark.Location = new Point(169, 348);
            ckMark.Margin = new Padding(2);
            ckMark.Name = "ckMark";
            ckMark.Size = new Size(326, 19);
            ckMark.TabIndex = 0;
            ckMark.Text = "录制时开启实时字幕，出现下列语句自动打点";
            ckMark.UseVisualStyleBackColor = true;
            ckMark.Visible = false;
            ckMark.CheckedChanged += ckMark_CheckedChanged;
            // 
            // bbrow
            // 
            bbrow.FlatStyle = FlatStyle.Flat;
            bbrow.ForeColor = Color.FromArgb(100, 146, 255);
            bbrow.Location = new Point(587, 109);
            bbrow.Margin = new Padding(2);
            bbrow.Name = "bbrow";
            bbrow.Size = new Size(54, 28);
            bbrow.TabIndex = 4;
            bbrow.Text = "浏览";
            bbrow.UseVisualStyleBackColor = true;
            bbrow.Visible = false;
            bbrow.Click += bbrow_Click;
            // 
            // tWorkPath
            // 
            tWorkPath.Font = new Font("宋体", 11F);
            tWorkPath.Location = new Point(168, 112);
            tWorkPath.Margin = new Padding(2);
            tWorkPath.Name = "tWorkPath";
            tWorkPath.ReadOnly = true;
            tWorkPath.Size = new Size(404, 24);
            tWorkPath.TabIndex = 5;
            tWorkPath.Visible = false;
            // 
            // listMark
            // 
            listMark.BackColor = Color.White;
            listMark.Font = new Font("宋体", 11F);
            listMark.FormattingEnabled = true;
            listMark.ItemHeight = 15;
            listMark.Location = new Point(169, 368);
            listMark.Margin = new Padding(2);
            listMark.Name = "listMark";
            listMark.Size = new Size(404, 124);
            listMark.TabIndex = 6;
            listMark.Visible = false;
            // 
            // bAdd
            // 
            bAdd.FlatStyle = FlatStyle.Flat;
            bAdd.ForeColor = Color.FromArgb(100, 146, 255);
            bAdd.Location = new Point(588, 368);
            bAdd.Margin = new Padding(2);
            bAdd.Name = "bAdd";
            bAdd.Size = new Size(54, 28);
            bAdd.TabIndex = 7;
            bAdd.Text = "添加";
            bAdd.UseVisualStyleBackColor = true;
            bAdd.Visible = false;
            bAdd.Click += bAdd_Click;
            // 
            // bModify
            // 
            bModify.FlatStyle = FlatStyle.Flat;
            bModify.ForeColor = Color.FromArgb(100, 146, 255);
            bModify.Location = new Point(588, 410);
            bModify.Margin = new Padding(2);
            bModify.Name = "bModify";
            bModify.Size = new Size(54, 28);
            bModify.TabIndex = 7;
            bModify.Text = "修改";
            bModify.UseVisualStyleBackColor = true;
            bModify.Visible = false;
            bModify.Click += bModify_Click;
            // 
            // bDel
            // 
            bDel.FlatStyle = FlatStyle.Flat;
            bDel.ForeColor = Color.FromArgb(100, 146, 255);
            bDel.Location = new Point(588, 452);
            bDel.Margin = new Padding(2);
            bDel.Name = "bDel";
            bDel.Size = new Size(54, 28);
            bDel.TabIndex = 7;
            bDel.Text = "删除";
            bDel.UseVisualStyleBackColor = true;
            bDel.Visible = false;
            bDel.Click += bDel_Click;
            // 
            // pCenter
            // 
            pCenter.AutoScroll = true;
            pCenter.Controls.Add(cFormat1);
            pCenter.Controls.Add(label3);
            pCenter.Controls.Add(label4);
            pCenter.Controls.Add(lSetHour);
            pCenter.Controls.Add(lHourShow);
            pCenter.Controls.Add(lsetTime);
            pCenter.Controls.Add(lTimeShow);
            pCenter.Controls.Add(lExample);
            pCenter.Controls.Add(label5);
            pCenter.Controls.Add(tExample);
            pCenter.Controls.Add(bAddHour);
            pCenter.Controls.Add(bAddTime);
            pCenter.Controls.Add(pictureBoxHelpMsg);
            pCenter.Controls.Add(tableLayoutPanel1);
            pCenter.Controls.Add(bDel);
            pCenter.Controls.Add(bModify);
            pCenter.Controls.Add(bAdd);
            pCenter.Controls.Add(listMark);
            pCenter.Controls.Add(tWorkPath);
            pCenter.Controls.Add(bbrow);
            pCenter.Controls.Add(ckMark);
            pCenter.Dock = DockStyle.Top;
            pCenter.Location = new Point(0, 0);
            pCenter.Name = "pCenter";
            pCenter.Size = new Size(760, 330);
            pCenter.TabIndex = 9;
            // 
            // cFormat1
            // 
            cFormat1.BackColor = SystemColors.Control;
            cFormat1.Location = new Point(487, 216);
            cFormat1.Name = "cFormat1";
            cFormat1.Size = new Size(110, 95);
            cFormat1.TabIndex = 46;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("宋体", 11F);
            label3.Location = new Point(51, 118);
            label3.Name = "label3";
            label3.Size = new Size(112, 15);
            label3.TabIndex = 45;
            label3.Text = "微课存放路径：";
            label3.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("宋体", 11F);
            label4.Location = new Point(55, 349);
            label4.Name = "label4";
            label4.Size = new Size(112, 15);
            label4.TabIndex = 44;
            label4.Text = "自动打点设置：";
            label4.Visible = false;
            // 
            // lSetHour
            // 
            lSetHour.AutoSize = true;
            lSetHour.Font = new Font("宋体", 9F);
            lSetHour.ForeColor = Color.FromArgb(100, 146, 255);
            lSetHour.Location = new Point(404, 288);
            lSetHour.Name = "lSetHour";
            lSetHour.Size = new Size(77, 12);
            lSetHour.TabIndex = 43;
            lSetHour.Text = "设置时间格式";
            lSetHour.Click += lSetHour_Click;
            // 
            // lHourShow
            // 
            lHourShow.AutoSize = true;
            lHourShow.Font = new Font("宋体", 10F);
            lHourShow.ForeColor = Color.Gray;
            lHourShow.Location = new Point(295, 288);
            lHourShow.Name = "lHourShow";
            lHourShow.Size = new Size(42, 14);
            lHourShow.TabIndex = 42;
            lHourShow.Text = "12:00";
            // 
            // lsetTime
            // 
            lsetTime.AutoSize = true;
            lsetTime.Font = new Font("宋体", 9F);
            lsetTime.ForeColor = Color.FromArgb(100, 146, 255);
            lsetTime.Location = new Point(404, 254);
            lsetTime.Name = "lsetTime";
            lsetTime.Size = new Size(77, 12);
            lsetTime.TabIndex = 41;
            lsetTime.Text = "设置日期格式";
            lsetTime.Click += lsetTime_Click;
            // 
            // lTimeShow
            // 
            lTimeShow.AutoSize = true;
            lTimeShow.Font = new Font("宋体", 9.5F);
            lTimeShow.ForeColor = Color.Gray;
            lTimeShow.Location = new Point(294, 254);
            lTimeShow.Name = "lTimeShow";
            lTimeShow.Size = new Size(88, 13);
            lTimeShow.TabIndex = 40;
            lTimeShow.Text = "2019年9月1日";
            // 
            // lExample
            // 
            lExample.Location = new Point(169, 203);
            lExample.Name = "lExample";
            lExample.Size = new Size(326, 12);
            lExample.TabIndex = 0;
            lExample.Text = "示例：七年级数学知识点解析2019年9月1日";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("宋体", 11F);
            label5.Location = new Point(52, 173);
            label5.Name = "label5";
            label5.Size = new Size(112, 15);
            label5.TabIndex = 39;
            label5.Text = "微课名称设置：";
            // 
            // tExample
            // 
            tExample.Font = new Font("宋体", 11F);
            tExample.Location = new Point(169, 168);
            tExample.Name = "tExample";
            tExample.Size = new Size(404, 24);
            tExample.TabIndex = 38;
            // 
            // bAddHour
            // 
            bAddHour.BackColor = Color.Transparent;
            bAddHour.FlatStyle = FlatStyle.Flat;
            bAddHour.ForeColor = Color.FromArgb(100, 146, 255);
            bAddHour.Image = Properties.Resources.Msg_T;
            bAddHour.ImageAlign = ContentAlignment.MiddleLeft;
            bAddHour.Location = new Point(170, 281);
            bAddHour.Margin = new Padding(2);
            bAddHour.Name = "bAddHour";
            bAddHour.Size = new Size(96, 30);
            bAddHour.TabIndex = 35;
            bAddHour.Text = "【时间】";
            bAddHour.TextAlign = ContentAlignment.MiddleRight;
            bAddHour.UseVisualStyleBackColor = false;
            bAddHour.Click += bAddHour_Click;
            // 
            // bAddTime
            // 
            bAddTime.BackColor = Color.Transparent;
            bAddTime.FlatStyle = FlatStyle.Flat;
            bAddTime.ForeColor = Color.FromArgb(100, 146, 255);
            bAddTime.Image = Properties.Resources.Msg_T;
            bAddTime.ImageAlign = ContentAlignment.MiddleLeft;
            bAddTime.Location = new Point(170, 245);
            bAddTime.Margin = new Padding(2);
            bAddTime.Name = "bAddTime";
            bAddTime.Size = new Size(96, 30);
            bAddTime.TabIndex = 34;
            bAddTime.Text = "【日期】";
            bAddTime.TextAlign = ContentAlignment.MiddleRight;
            bAddTime.UseVisualStyleBackColor = false;
            bAddTime.Click += bAddTime_Click;
            // 
            // pictureBoxHelpMsg
            // 
            pictureBoxHelpMsg.BackgroundImage = Properties.Resources.jieshi;
            pictureBoxHelpMsg.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxHelpMsg.Location = new Point(588, 167);
            pictureBoxHelpMsg.Margin = new Padding(2);
            pictureBoxHelpMsg.Name = "pictureBoxHelpMsg";
            pictureBoxHelpMsg.Size = new Size(22, 24);
            pictureBoxHelpMsg.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxHelpMsg.TabIndex = 33;
            pictureBoxHelpMsg.TabStop = false;
            pictureBoxHelpMsg.Tag = "10";
            pictureBoxHelpMsg.Click += pictureBoxHelpMsg_Click;
            // 
            // MRecordCtrl
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(pCenter);
            Controls.Add(bCancel);
            Controls.Add(bSure);
            Margin = new Padding(2);
            Name = "MRecordCtrl";
            Size = new Size(760, 389);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            pCenter.ResumeLayout(false);
            pCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHelpMsg).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
