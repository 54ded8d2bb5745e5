/*
 * Shows one numbered page thumbnail with a rounded frame, a selection outline and a delete icon,
 * and reports clicks through two events. Tag holds the zero-based index that Inital sets and that
 * IsSelect and NumDelfresh read, while the label shows that index plus one. Painting happens only
 * in OnPaint: background erase messages are dropped and the window is composited.
 */
using EvdaVo.CoreHelper;
using UIHelper = EvdaVo.CoreHelper.UIHelper;
using DalbedexUtility;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	public partial class CPicShow : UserControl
	{
		#region field

		private const int WS_EX_COMPOSITED = 0x02000000;
		private const int WS_MINIMIZEBOX = 0x00020000;
		private const int WM_ERASEBKGND = 0x0014;

		public event EventHandler DelEventHandler;
		public event EventHandler EditEventHandler;

		private Image Imgback { get; set; } = null;
		private bool issel = false;

		/// <summary>
		/// Shared by all instances: the outer frame path around the 81x41 image drawn at (33,13),
		/// and the inner path used for the selection outline.
		/// </summary>
		private static GraphicsPath gpath = UIHelper.ControlsStyle.GetRoundedRectPath(new Rectangle(31, 11, 84, 44), 5);
		private static GraphicsPath gpath1 = UIHelper.ControlsStyle.GetRoundedRectPath(new Rectangle(32, 12, 82, 42), 5);

		#endregion

		#region init

		public CPicShow()
		{
			InitializeComponent();
			// A click on the thumbnail body raises EditEventHandler, and a click on the delete
			// label raises DelEventHandler.
			Click += Picbx_DoubleClick;
			SizeChanged += CPicShow_SizeChanged;
			DoubleBuffered = true;
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			UIHelper.ControlsStyle.SetSubControlsFont(this);
		}

		private void CPicShow_SizeChanged(object sender, EventArgs e) => Invalidate();

		public void IsSelect(int index)
		{
			// Tag must already hold an int from Inital, or the unboxing throws. The thumbnail
			// repaints only when the selection state actually changes.
			if (index == (int)Tag)
			{
				if (!issel)
					DrawSelect();
			}
			else
			{
				if (issel)
					DrawUnSelect();
			}
		}

		public void ShowSelect() => Invalidate();

		public void Inital(int num, string path)
		{
			try
			{
				// The loaded file is disposed after ModifyImg has made its own copy. Load failures
				// are ignored.
				using (var loaded = ImageOpt.ReadImgFile(path))
					Inital(num, loaded);
			}
			catch { }
		}

		public void Inital(int num, Bitmap bit)
		{
			Tag = num;
			Pnum.Text = string.Format("{0}", num + 1);
			ModifyImg(bit);
		}

		public void ModifyImg(Bitmap bit)
		{
			// The corner radius scales with width, so a 200 px image gets 10. The clone is kept,
			// and both the temporary image and the previous image are disposed.
			var corner = ImageOpt.CreateCornerImg(bit, bit.Width / 20);
			Image old = Imgback;
			Imgback = (Bitmap)corner.Clone();
			corner.Dispose();
			old?.Dispose();
			Invalidate();
		}

		public void NumDelfresh(int num)
		{
			if (Tag != null)
			{
				int numi = (int)Tag;
				// After item num is deleted, later items shift down by one. For example, Tag 5
				// with num 2 becomes 4, and the label shows 5.
				if (num < numi)
				{
					numi--;
					Tag = numi;
					// Invoke needs the label's handle to exist.
					Pnum.Invoke(new Action(() =>
					{
						Pnum.Text = (numi + 1).ToString();
					}));
				}
			}
		}

		public void NumInsertFresh(int num)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Point imgPos = new Point(33, 13);
			g.SmoothingMode = SmoothingMode.HighQuality;
			if (Imgback != null)
			{
				g.DrawImage(Imgback, imgPos.X, imgPos.Y, 81, 41);
			}
			g.DrawPath(new Pen(Color.FromArgb(100, 235, 235, 235), 4), gpath);
			if (issel)
			{
				g.DrawPath(new Pen(Color.FromArgb(100, 146, 255), 2), gpath1);
			}
			g.DrawImage(Properties.Resources.P_del1, 104, 2, Properties.Resources.P_del1.Width, Properties.Resources.P_del1.Height);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= WS_EX_COMPOSITED;
				cp.Style |= WS_MINIMIZEBOX;
				return cp;
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_ERASEBKGND)
				return;
			base.WndProc(ref m);
		}

		#endregion

		#region event

		private void bdel_Click(object sender, EventArgs e)
		{
			DelEventHandler?.Invoke(this, null);
		}

		private void Picbx_DoubleClick(object sender, EventArgs e)
		{
			EditEventHandler?.Invoke(this, null);
		}

		#endregion

		#region function

		private void DrawSelect()
		{
			issel = true;
			Invalidate();
			Pnum.ForeColor = Color.Blue;
		}

		private void DrawUnSelect()
		{
			issel = false;
			Invalidate();
			Pnum.ForeColor = Color.Black;
		}

		#endregion
	}
}
