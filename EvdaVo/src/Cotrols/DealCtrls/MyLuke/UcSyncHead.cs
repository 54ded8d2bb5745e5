/*
 * Draws a header bar with two sets of labels in one TableLayoutPanel row. In normal mode Start,
 * Stop and Select sit in columns 0 to 2; in selection mode Delete and Cancel sit in columns 0 and
 * 1. Clicking Select or Cancel swaps the visible set, moves those labels into their cells and
 * raises Event_AllSelect or Event_AllCancel, while Delete, Start and Stop only raise their own
 * events. initial restores normal mode and raises Event_AllCancel, so subscribers reset the same
 * way they do after a Cancel click.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using FenriVan;
using DalbedexUtility;
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Cotrols.DealCtrls.MyLuke
{
    public partial class UcSyncHead : UserControl
    {
        public UcSyncHead()
        {
            InitializeComponent();
            ControlsStyle.SetSubControlsFont(this);
            // A missing translation leaves only the three leading spaces, because concatenating a
            // null string adds nothing. LblInfo falls back to empty text instead.
            LblStart.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Start", SytaRo.NormalConfig.Current.UILanguage);
            LblStop.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Stop", SytaRo.NormalConfig.Current.UILanguage);
            LblCancel.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Cancel", SytaRo.NormalConfig.Current.UILanguage);
            LblDelete.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Delete", SytaRo.NormalConfig.Current.UILanguage);
            LblSelect.Text = "   " + DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Select", SytaRo.NormalConfig.Current.UILanguage);
            LblInfo.Text = DatabaseHelper.Instance.GetUILanguage("UcSyncHead_Info", SytaRo.NormalConfig.Current.UILanguage) ?? "";
        }
            
        public void initial(int allnum)    //初始化标签
        {
            LblCancel.Visible = false;
            LblDelete.Visible = false;
            LblSelect.Visible = true;
            cLukeTypeLabel_openlocal.Visible = false;
            LblStart.Visible = true;
            LblStop.Visible = true;
            // The designer puts all five labels in cell (0,0), so every mode change adds the
            // visible labels again with an explicit column to lay them out side by side.
            TlpOperation.Controls.Add(LblSelect, 2, 0);
            TlpOperation.Controls.Add(LblStart, 0, 0);
            TlpOperation.Controls.Add(LblStop, 1, 0);
            // The event is raised with a null sender and null arguments, so handlers must not
            // dereference either.
            if (Event_AllCancel != null)
                Event_AllCancel(null, null);
        }
        public void ModifyData(int allnum)
        {
            
        }
       
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SizeChanged += CLukeHead_SizeChanged;
        }
        private void cPageTabLoc_Click(object sender, EventArgs e)
        {
                                        
        }

        private void cPageTabCloud_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Controls are matched by Name, so a child with the same name as ctrl is also skipped.
        /// Only this control's direct children are visited.
        /// </summary>
        private void disableOther(Control ctrl)
        {
            foreach (Control sub_ctrl in Controls)
            {                
                if (sub_ctrl.Name != ctrl.Name)
                {
                    if (sub_ctrl is MyDalbedex.subCtrls.CDalbedexTabItem)
                    {
                        ((MyDalbedex.subCtrls.CDalbedexTabItem)sub_ctrl).IsSel = false;
                    }
                }
            }
        }
        private void CLukeHead_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 60)
            {                
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int winwidth = 2;

            Graphics g = e.Graphics;

            // The 2-pixel pen is centred on y = Height, so only its upper half, row Height - 1,
            // falls inside the control and shows as a one-pixel bottom border.
            using (Pen pen = new Pen(Color.LightGray, winwidth))
            {
                g.DrawLine(pen, new Point(0, Height), new Point(Width, Height));
            }
        }

        private void rdAll_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void rdDrf_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void cLukeTypeLabel_allselect_Click(object sender, EventArgs e)
        {
            LblCancel.Visible = true;
            LblDelete.Visible = true;

            LblSelect.Visible = false;
            LblStart.Visible = false;
            LblStop.Visible = false;
            TlpOperation.Controls.Add(LblDelete, 0, 0);
            TlpOperation.Controls.Add(LblCancel, 1, 0);
            // This event passes null EventArgs, unlike Start and Stop, which pass the click's
            // arguments through.
            if (Event_AllSelect != null)
                Event_AllSelect(sender, null);
        }

        private void cLukeTypeLabel_allcancel_Click(object sender, EventArgs e)
        {
            // Undoes cLukeTypeLabel_allselect_Click and returns to the same layout that initial
            // sets.
            LblCancel.Visible = false;
            LblDelete.Visible = false;
            
            LblSelect.Visible = true;
            LblStart.Visible = true;
            LblStop.Visible = true;
            TlpOperation.Controls.Add(LblStart, 0, 0);
            TlpOperation.Controls.Add(LblStop, 1, 0);
            TlpOperation.Controls.Add(LblSelect, 2, 0);
            if (Event_AllCancel != null)
                Event_AllCancel(sender, null);
        }

        private void cLukeTypeLabel_alldelete_Click(object sender, EventArgs e)
        {
            if (Event_AllDelete != null)
                Event_AllDelete(sender, null);
        }

        private void cLukeTypeLabel_allstart_Click(object sender, EventArgs e)
        {
            if (Event_AllStart != null)
                Event_AllStart(sender, e);
        }

        private void cLukeTypeLabel_allstop_Click(object sender, EventArgs e)
        {
            if (Event_AllStop != null)
                Event_AllStop(sender, e);
        }

        private void cLukeTypeLabel_openlocal_Click(object sender, EventArgs e)
        {
           
        }
    }
}
