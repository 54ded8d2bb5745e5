/*
 * Navigates pages of a SelectCtrl's page model with previous and next labels and a "current/total"
 * box. SelectIndex is zero-based and runs from 0 to PageContentCount - 2. The arrow images mark
 * the ends: P_Left0 at the first page and P_Right1 at the last. intial or AddNewPg must run first,
 * since every other member reads select. Each click raises E_SaveEventBeforHandler before the
 * index changes, then calls ResetShow with 0 for back or 1 for forward.
 */
using EvdaVo.Contrlers.DealContrls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	public partial class CpicChPg : UserControl
	{
		public CpicChPg()
		{
			InitializeComponent();

		}

		SelectCtrl select;
		public event EventHandler E_SaveEventBeforHandler;

		public void intial(SelectCtrl select)
		{
			this.select = select;
			// The box shows 0 as the current page until showPage or a click updates it.
			tPgShow.Text = string.Format("{0}/{1}", 0, getNum());
			if (select.pageModal.PageCount == 1)
				OnlyOne();
			else
			{
				if (select.pageModal.SelectIndex < select.pageModal.PageContentCount - 2)
					lEnd.Image = Properties.Resources.P_Right0;
				else
					lEnd.Image = Properties.Resources.P_Right1;
			}
		}

		public void showPage()
		{
			try
			{
				if (select.pageModal.SelectIndex == 0)
					lSt.Image = Properties.Resources.P_Left0;
				else
					lSt.Image = Properties.Resources.P_Left1;

				if (select.pageModal.SelectIndex < select.pageModal.PageContentCount - 2)
					lEnd.Image = Properties.Resources.P_Right0;
				else
					lEnd.Image = Properties.Resources.P_Right1;
				tPgShow.Text = string.Format("{0}/{1}", select.pageModal.SelectIndex + 1, getNum());
				Refresh();
			}
			catch { }
		}

		public void AddNewPg(SelectCtrl select)
		{
			this.select = select;
			// An unset index of -1 is treated as the first page, and the right arrow is set to its
			// last-page image.
			if (select.pageModal.SelectIndex == -1)
			{
				select.pageModal.SelectIndex = 0;
			}
			if (select.pageModal.SelectIndex == 0)
				lSt.Image = Properties.Resources.P_Left0;
			else
				lSt.Image = Properties.Resources.P_Left1;
			tPgShow.Text = string.Format("{0}/{1}", select.pageModal.SelectIndex + 1, getNum());
			lEnd.Image = Properties.Resources.P_Right1;
		}

		#region event

		public void lSt_Click(object sender, EventArgs e)
		{
			if (E_SaveEventBeforHandler != null) E_SaveEventBeforHandler(null, null);
			// An index past the last page is clamped back to it before stepping.
			select.pageModal.SelectIndex = Math.Min(select.pageModal.SelectIndex, select.pageModal.PageContentCount - 2);

			if (select.pageModal.SelectIndex > 0)
			{
				select.pageModal.SelectIndex--;
				if (select.pageModal.SelectIndex == 0)
				{
					lSt.Image = Properties.Resources.P_Left0;
				}
				lEnd.Image = Properties.Resources.P_Right0;
				select.ResetShow(0);
			}
			else
			{
				lSt.Image = Properties.Resources.P_Left0;
				lEnd.Image = Properties.Resources.P_Right0;
			}
			tPgShow.Text = string.Format("{0}/{1}", select.pageModal.SelectIndex + 1, getNum());
			// Pending messages are pumped and generation 0 is collected after the switch.
			Application.DoEvents();
			GC.Collect(0);
		}

		public void lEnd_Click(object sender, EventArgs e)
		{

			if (E_SaveEventBeforHandler != null) E_SaveEventBeforHandler(null, null);
			select.pageModal.SelectIndex = Math.Min(select.pageModal.SelectIndex, select.pageModal.PageContentCount - 2);
			// With PageContentCount 5 the last index is 3. From index 2 the index steps to 3, the
			// right arrow switches to P_Right1, and the box reads 4/4.
			if (select.pageModal.SelectIndex < select.pageModal.PageContentCount - 2)
			{
				select.pageModal.SelectIndex++;
				lSt.Image = Properties.Resources.P_Left1;
				if (select.pageModal.SelectIndex == select.pageModal.PageContentCount - 2)
				{
					lEnd.Image = Properties.Resources.P_Right1;
				}
				select.ResetShow(1);
			}
			select.pageModal.SelectIndex = Math.Min(select.pageModal.SelectIndex, select.pageModal.PageContentCount - 2);
			tPgShow.Text = string.Format("{0}/{1}", select.pageModal.SelectIndex + 1, getNum());
			Application.DoEvents();
			GC.Collect(0);
		}

		#endregion
		private void OnlyOne()
		{
			lSt.Image = Properties.Resources.P_Left0;
			lEnd.Image = Properties.Resources.P_Right1;
		}

		private int GetPageIndex()
		{
			// Gives the first item number on the current page, so page 3 with 6 items per page
			// gives 13.
			return (select.pageModal.CurPageNum - 1) * select.pageModal.PageEachCount + 1;
		}

		private int getNum()
		{
			// The total is PageContentCount - 1, and a result of 0 is raised to 1, so a count of 1
			// shows /1.
			int num = select.pageModal.PageContentCount - 1;
			if (num == 0)
				num = 1;
			return num;
		}
	}
}
