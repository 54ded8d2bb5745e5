/*
 * Header strip for the lesson list. Two tab buttons choose local or cloud lessons, and two hidden
 * radio buttons choose all or draft. Every change of either is sent to
 * MyLukeCtrl.Current.ChgShowType as a (LukeType, LukeShowType) pair. The selected tab is held in
 * each tab's IsSel flag, with disableOther clearing the others, and the radio handlers read that
 * flag to pick LOCAL or SEVER. A count label and an alert label follow the number given to initial
 * or ModifyData, and the cloud tab hides the alert. Labels and radios are re-anchored to the right
 * edge on resize, and a grey line is painted along the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public partial class CLukeHead : UserControl
    {

        /// <summary>
        /// Last count given to initial or ModifyData; the local tab click reads it to decide
        /// whether to show the alert again.
        /// </summary>
        private int allnum = 0;
        public CLukeHead()
        {
            InitializeComponent();
            // Shows zero until initial supplies the real count, replacing the designer's sample
            // text.
            this.lCountShow.Text = string.Format("共{0}个微课", 0);

            // The local tab is selected at construction, but no ChgShowType call is made here;
            // that happens in initial.
            this.cPageTabLoc.IsSel = true;
            this.disableOther(this.cPageTabLoc);
        }
        /// <summary>
        /// 初始化展示
        /// </summary>
        /// <param name="allnum"></param>
        public void initial(int allnum)
        {
            this.allnum = allnum;
            this.lCountShow.Text = string.Format("共{0}个微课", allnum);
            this.cPageTabLoc.IsSel = true;
            this.disableOther(this.cPageTabLoc);
            // rdAll starts checked in the designer and both radios are hidden, so ALL is chosen
            // unless rdDrf has been checked elsewhere.
            if (this.rdAll.Checked)
            {
                EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.LOCAL, EvdaVo.Contrlers.DealContrls.LukeShowType.ALL);
            }
            else {
                EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.LOCAL, EvdaVo.Contrlers.DealContrls.LukeShowType.DRAFT);
            }
            // Any non-zero count, negative included, shows the alert; zero hides it.
            if (allnum != 0)
            {
                bdwkalert.Visible = true;
            }
            else
            {
                bdwkalert.Visible = false;
            }
        }
        /// <summary>
        /// Unlike initial, this only refreshes the count and alert: the selected tab and show type
        /// stay as they are, so the alert is shown for a non-zero count even while the cloud tab is
        /// active.
        /// </summary>
        public void ModifyData(int allnum)
        {
            this.allnum = allnum;
            this.lCountShow.Text = string.Format("共{0}个微课", allnum);
            if (allnum != 0)
            {
                bdwkalert.Visible = true;
            }
            else
            {
                bdwkalert.Visible = false;
            }
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Attached on load rather than in the constructor, so size changes before loading do
            // not move the labels.
            this.SizeChanged += new EventHandler(CLukeHead_SizeChanged);
        }

        /// <summary>
        /// 本地事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cPageTabLoc_Click(object sender, EventArgs e)
        {
            // BeginInvoke queues the work to run after this click handler returns. The alert is
            // only ever shown here, never hidden, so with a zero count it keeps whatever
            // visibility it had.
            this.BeginInvoke(new Action(() =>
          {
              this.cPageTabLoc.IsSel = true;
              this.disableOther(this.cPageTabLoc);
              if (this.rdAll.Checked)
              {
                  EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.LOCAL, EvdaVo.Contrlers.DealContrls.LukeShowType.ALL);
              }
              else
              {
                  EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.LOCAL, EvdaVo.Contrlers.DealContrls.LukeShowType.DRAFT);
              }
              if (allnum != 0)
                  { bdwkalert.Visible = true; }
          }));
        }
        /// <summary>
        /// 云端点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cPageTabCloud_Click(object sender, EventArgs e)
        {
            // Invoke runs the work synchronously on the UI thread. The alert is hidden whenever
            // the cloud tab is chosen, whatever the count.
            this.Invoke(new Action(() =>
            {
                bdwkalert.Visible = false;
                this.cPageTabCould.IsSel = true;
                this.disableOther(this.cPageTabCould);
                if (this.rdAll.Checked)
                {
                    EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.SEVER, EvdaVo.Contrlers.DealContrls.LukeShowType.ALL);
                }
                else
                {
                    EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.SEVER, EvdaVo.Contrlers.DealContrls.LukeShowType.DRAFT);
                }
            }));
        }
        #region 方法

        /// <summary>
        /// 使无关组件失效
        /// </summary>
        /// <param name="ctrl"></param>
        private void disableOther(Control ctrl)
        {
            // Only direct children are checked and matching is by Name, so each tab needs a unique
            // Name; controls that are not tabs are skipped.
            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name != ctrl.Name)
                {
                    if (ctr is subCtrls.CLukeTabItem)
                    {
                        ((subCtrls.CLukeTabItem)ctr).IsSel = false;
                    }
                }
            }
        }
        #endregion
        void CLukeHead_SizeChanged(object sender, EventArgs e)
        {
            // At 60 pixels wide or less nothing is moved.
            if (this.Width > 60)
            {
                // Example at the designer width of 729 with a 77-wide count label: count x =
                // 729-77-15 = 637, alert x = 729-77-355 = 297, draft radio x = 637-14-20 = 603,
                // all radio x = 603-14 = 589, and both radios sit 2 pixels above the count's y.
                this.lCountShow.Location = new Point(this.Width - this.lCountShow.Width - 15, this.lCountShow.Location.Y);
                this.bdwkalert.Location = new Point(this.Width - this.lCountShow.Width - 355, this.lCountShow.Location.Y);
                this.rdDrf.Location = new Point(this.lCountShow.Location.X - this.rdDrf.Width - 20, this.lCountShow.Location.Y - 2);
                this.rdAll.Location = new Point(this.rdDrf.Location.X - this.rdAll.Width, this.lCountShow.Location.Y - 2);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int lineWidth = 2;

            Graphics graph = e.Graphics;

            using (Pen pen = new Pen(Color.LightGray, lineWidth))
            {
                // The 2-pixel pen is centred on y = Height, the row just below the client area, so
                // only the upper part of the stroke shows as the bottom border.
                graph.DrawLine(pen, new Point(0, this.Height), new Point(this.Width, this.Height));
            }
        }

        private void rdAll_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a radio also raises CheckedChanged; this guard lets only the newly
            // checked radio act, so one switch makes one ChgShowType call.
            if (this.rdAll.Checked)
            {
                if (cPageTabLoc.IsSel)
                {
                    EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.LOCAL, EvdaVo.Contrlers.DealContrls.LukeShowType.ALL);
                }
                else
                {
                    EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.SEVER, EvdaVo.Contrlers.DealContrls.LukeShowType.ALL);
                }
            }
        }

        private void rdDrf_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdDrf.Checked)
            {
                // Whenever the local tab is not selected, the cloud type SEVER is used.
                if (cPageTabLoc.IsSel)
                {
                    EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.LOCAL, EvdaVo.Contrlers.DealContrls.LukeShowType.DRAFT);
                }
                else
                {
                    EvdaVo.Contrlers.DealContrls.MyLukeCtrl.Current.ChgShowType(EvdaVo.Contrlers.DealContrls.LukeType.SEVER, EvdaVo.Contrlers.DealContrls.LukeShowType.DRAFT);
                }
            }
        }
    }
}
