/*
 * Header strip for the micro-course view: two tab items switch between local and cloud sources,
 * one label shows the total count and another warns about unsynced local files. Each tab click or
 * radio change calls MicroCourseCtrl.Instance.ChgShowType with a file type and a display type,
 * which is ALL when RdbAll is checked and DRAFT otherwise. Which tab is current is held only in
 * the tab items' IsSel, and DisableOther keeps it to one tab. ShowInfo remembers whether the
 * warning applies, so the local tab can bring it back after the cloud tab hides it.
 */
using EvdaVo.Contrlers.DealContrls;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using SytaRo;
using MibeRa.CoreHelper.SoftwareHelper;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    /// <summary>
    /// 微课窗口头部控件
    /// </summary>
    public partial class UcMicroCourseHead :UserControl
    {
        /// <summary>
        /// 全部微课数量
        /// </summary>
        private int AllNum { get; set; } = 0;

        /// <summary>
        /// 本地页是否显示提示
        /// </summary>
        private bool ShowInfo { get; set; } = false;

        /// <summary>
        /// 构造微课窗口头部控件
        /// </summary>
        public UcMicroCourseHead()
        {
            InitializeComponent();
            UtiLocalMicroCourse.Text = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseHead_LocalMicroCoursees", NormalConfig.Current.UILanguage) ?? "";
            UtiCouldMicroCourse.Text = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseHead_CouldMicroCoursees", NormalConfig.Current.UILanguage) ?? "";
            LblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseHead_Info", NormalConfig.Current.UILanguage) ?? "";
            LblMicroCourseCount.Text = DatabaseHelper.Instance.GetUILanguage("UcMicroCourseHead_MicroCourseesCount", NormalConfig.Current.UILanguage) ?? "";
            // Puts the count label 15 px from the right edge and centres it vertically; with the
            // designer sizes (729×40 control, 83×20 label) this gives (631, 10).
            LblMicroCourseCount.Location = new Point(this.Width - LblMicroCourseCount.Width - 15, (this.Height - LblMicroCourseCount.Height) / 2);
            // Puts the warning 15 px left of the count label with its bottom edge level with the
            // label's bottom: X = 631 − 327 − 15 = 289 and Y = 10 + 20 − 16 = 14.
            LblInfo.Location = new Point(LblMicroCourseCount.Location.X - LblInfo.Width -15, (this.Height - LblMicroCourseCount.Height) / 2+ LblMicroCourseCount.Height-LblInfo.Height);
            // The local tab starts selected, and DisableOther clears IsSel on every other tab
            // item.
            UtiLocalMicroCourse.IsSel = true;
            DisableOther(UtiLocalMicroCourse);
            ControlsStyle.SetSubControlsFont(this);
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // base.OnLoad raises Load, whose handler runs SetControl once; resize handling is
            // attached only after that, so resizes before loading do not relayout.
            this.SizeChanged += UcMicrocourseHead_SizeChanged;
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(Color.LightGray, 2.0f))
            {
                // The line is drawn at y = Height, so only the upper half of the 2 px pen falls
                // inside the control.
                e.Graphics.DrawLine(pen, new Point() { X = 0, Y = this.Height }, new Point() { X = this.Width, Y = this.Height });
            }
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcMicrocourseHead_Load(object sender, EventArgs e)
        {
            SetControl();
        }
        /// <summary>
        /// 本地课程页切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPageTabLoc_Click(object sender, EventArgs e)
        {
            // The body runs through Invoke on the control's thread.
            this.Invoke(new Action(() =>
            {
                UtiLocalMicroCourse.IsSel = true;
                DisableOther(UtiLocalMicroCourse);
                // The display filter follows the radio pair; RdbAll starts checked and both radios
                // are hidden, so ALL is the default.
                if (RdbAll.Checked)
                {
                    MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.ALL);
                }
                else
                {
                    MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.DRAFT);
                }
                // Coming back to the local tab restores the warning state last set for it.
                if (ShowInfo)
                    LblInfo.Visible = true;
            }));
        }
        /// <summary>
        /// 云课程页切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPageTabCloud_Click(object sender, EventArgs e)
        {
            // When called from another thread, the handler re-enters itself on the UI thread and
            // then runs the else branch.
            if (this.InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.CPageTabCloud_Click(sender, e);
                }));
            }
            else
            {
                // Only the label is hidden; ShowInfo keeps its value for the next switch back to
                // the local tab.
                LblInfo.Visible = false;
                UtiCouldMicroCourse.IsSel = true;
                DisableOther(UtiCouldMicroCourse);
                MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.SEVER, (RdbAll.Checked) ? MicroCourseDisplayType.ALL : MicroCourseDisplayType.DRAFT);
            }
        }
        /// <summary>
        /// 控件变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcMicrocourseHead_SizeChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        private void RdAll_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the radio is unchecked; acting only on Checked gives
            // one ChgShowType call per switch. The file type follows whichever tab has IsSel.
            if (RdbAll.Checked)
            {
                if (UtiLocalMicroCourse.IsSel)
                {
                    MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.ALL);
                }
                else
                {
                    MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.SEVER, MicroCourseDisplayType.ALL);
                }

            }
        }

        private void RdDrf_CheckedChanged(object sender, EventArgs e)
        {
            if(RdbDrf.Checked)
            {
                if (UtiLocalMicroCourse.IsSel)
                {
                    MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.DRAFT);
                }
                else
                {
                    MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.SEVER, MicroCourseDisplayType.DRAFT);
                }

            }
        }
        /// <summary>
        /// 初始化微课数量
        /// </summary>
        /// <param name="allnum"></param>
        public void Initial(int allnum)
        {
            AllNum = allnum;
            // Text is "name:count", e.g. "…:12"; if the lookup returns null the text becomes
            // ":12".
            LblMicroCourseCount.Text = string.Format("{0}:{1}", DatabaseHelper.Instance.GetUILanguage("UcMicroCourseHead_MicroCourseesCount", NormalConfig.Current.UILanguage), AllNum);
            // Initial always returns the view to the local tab, whichever tab was selected before.
            UtiLocalMicroCourse.IsSel = true;
            DisableOther(UtiLocalMicroCourse);
            if (RdbAll.Checked)
            {
                MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.ALL);
            }
            else
            {
                MicroCourseCtrl.Instance.ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.DRAFT);
            }
            // Here the warning depends on the total: Initial(0) hides it and Initial(5) shows it.
            // SetMicroCourseCount later bases it on the unsynced count instead.
            ShowInfo = (allnum==0)?false: true;
            LblInfo.Visible = ShowInfo;

        }

        public void SetMicroCourseCount(int count, int locUnSyncNmu)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.SetMicroCourseCount(count, locUnSyncNmu);
                }));
            }
            else
            {
                AllNum = count;
                LblMicroCourseCount.Text = string.Format("{0}:{1}", DatabaseHelper.Instance.GetUILanguage("UcMicroCourseHead_MicroCourseesCount", NormalConfig.Current.UILanguage), AllNum);
                // Only a count of zero hides the warning; any other value, including a negative
                // one, shows it. Visible is set whichever tab is selected.
                ShowInfo = (locUnSyncNmu == 0) ? false : true;
                LblInfo.Visible = ShowInfo;
            }
        }
        /// <summary>
        /// 设置控件位置
        /// </summary>
        public void SetControl()
        {
            // At 60 px wide or less, every position is left as it is.
            if (this.Width>60)
            {
                LblMicroCourseCount.Location = new Point(this.Width - LblMicroCourseCount.Width- 15, LblMicroCourseCount.Location.Y);
                // Uses a fixed 355 px offset instead of LblInfo's width, and takes the count
                // label's Y. At 729 px with an 83 px count label this gives X = 729 − 83 − 355 =
                // 291.
                LblInfo.Location= new Point(this.Width - LblMicroCourseCount.Width-355, LblMicroCourseCount.Location.Y);
                // The draft radio sits 20 px left of the count label and 2 px higher, and RdbAll
                // sits just left of it: 631 − 14 − 20 = 597, then 597 − 14 = 583.
                RdbDrf.Location = new Point(LblMicroCourseCount.Location.X-RdbDrf.Width-20, LblMicroCourseCount.Location.Y-2);
                RdbAll.Location = new Point(RdbDrf.Location.X - RdbAll.Width, LblMicroCourseCount.Location.Y - 2);
            }
        }
        /// <summary>
        /// 设置其它控件状态
        /// </summary>
        /// <param name="ctrl"></param>
        private void DisableOther(Control ctrl)
        {
            // Matches by Name among direct children only, so a tab item with the same Name as ctrl
            // keeps its IsSel value.
            foreach (Control item in this.Controls.Cast<Control>().Where(item => item.Name != ctrl.Name && item is CDalbedexTabItem))
            {
                (item as CDalbedexTabItem).IsSel = false;
            }
        }

    }
}
