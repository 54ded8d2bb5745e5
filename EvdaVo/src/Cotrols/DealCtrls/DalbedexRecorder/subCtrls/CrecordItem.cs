/*
 * A card for choosing a recording type, with an icon and two localized labels placed by proportion
 * of its size. Its border turns blue while hovered or clicked, and clicking raises SelectHandler
 * with the card's TabIndex as sender. Hover starts on MouseEnter. A 50 ms timer then polls the
 * cursor and clears the highlight once it is outside the card's screen bounds.
 */
using MibeRa;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.Contrlers.DealContrls;
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Global;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	public partial class CrecordItem : UserControl
	{
		#region field
		public PictureBox pImg;
		public Label lTop;
		public Label lInfo;

		public event EventHandler SelectHandler;

		internal bool IsSelect { get; set; } = false;
		Timer Timer { get; set; } = new Timer();

		#endregion

		#region init

		public CrecordItem()
		{
			InitializeComponent();
			DoubleBuffered = true;
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true); // 调整大小时重绘
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			Timer.Interval = 50;
			Timer.Tick += Timer_Tick;
			// The timer is stopped and freed along with the control, so it no longer ticks.
			Disposed += (s, e) => { Timer.Stop(); Timer.Dispose(); };

			RegisterClickEvent();

			MouseEnter += CrecordItem_MouseEnter;
		}

		public void Initial(ItemData itemData)
		{
			if (itemData == null) return;

			pImg.Image = itemData.Img;
			// The icon box takes the image's own size, so Img must not be null.
			pImg.Size = pImg.Image.Size;
			// Both texts are looked up by name for the current UI language.
			lTop.Text = DatabaseHelper.Instance.GetUILanguage(itemData.MenuName, NormalConfig.Current.UILanguage);
			lInfo.Text = DatabaseHelper.Instance.GetUILanguage(itemData.InfoName, NormalConfig.Current.UILanguage);

			ChLoction();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (e == null) return;

			Graphics g = e.Graphics;
			Color pColor;
			if (IsSelect)
			{
				lTop.ForeColor = Color.FromArgb(82, 117, 255);
				lInfo.ForeColor = Color.FromArgb(82, 117, 255);
				pColor = Color.FromArgb(82, 117, 255);
			}
			else
			{
				lTop.ForeColor = Color.FromArgb(50, 50, 50);
				lInfo.ForeColor = Color.FromArgb(163, 172, 193);
				pColor = Color.LightGray;
			}

			using (Pen p = new Pen(pColor, 2))
			{
				// Math.Max keeps the rectangle at least 1 px wide and high when the control is
				// very small.
				g.DrawRectangle(p, new Rectangle(1, 1, Math.Max(1, Width - 2), Math.Max(1, Height - 2)));
			}
		}

		#endregion

		#region event

		void CrecordItem_Click(object sender, EventArgs e)
		{
			// The click handlers are detached while subscribers run, so a click processed during
			// SelectHandler does not re-enter this handler.
			UnregisterClickEvent();
			IsSelect = true;
			Invalidate();
			SelectHandler?.Invoke(TabIndex, null);
			RegisterClickEvent();
		}

		void CrecordItem_SizeChanged(object sender, EventArgs e) => ChLoction();

		void CrecordItem_MouseLeave(object sender, EventArgs e)
		{
			IsSelect = false;
			Invalidate();
		}

		void CrecordItem_MouseEnter(object sender, EventArgs e)
		{
			IsSelect = true;
			Invalidate();

			Timer.Start();
		}
		private void Timer_Tick(object sender, EventArgs e)
		{
			Rectangle r;
			r = new Rectangle();
			// This is the screen rectangle of the whole card, so a cursor over the icon or labels
			// still counts as inside.
			r.Location = PointToScreen(new Point());
			r.Width = Width;
			r.Height = Height;
			if (!r.Contains(Cursor.Position))
			{
				Timer.Stop();
				IsSelect = false;
				Invalidate();
			}
		}


		#endregion

		#region function

		void ChLoction()
		{
			// Each child is centered horizontally and placed at a fixed fraction of the height.
			// For a 310x220 card the 68 px icon lands at (121, 50).
			pImg.Location = new Point((Width - pImg.Width) / 2, (int)(Height * 0.2273));
			lTop.Location = new Point((Width - lTop.Width) / 2, (int)(Height * 0.5863));
			lInfo.Location = new Point((Width - lInfo.Width) / 2, (int)(Height * 0.7054));
		}

		private void RegisterClickEvent()
		{
			Click += CrecordItem_Click;
			pImg.Click += CrecordItem_Click;
			lTop.Click += CrecordItem_Click;
			lInfo.Click += CrecordItem_Click;
		}
		private void UnregisterClickEvent()
		{
			Click -= CrecordItem_Click;
			pImg.Click -= CrecordItem_Click;
			lTop.Click -= CrecordItem_Click;
			lInfo.Click -= CrecordItem_Click;
		}
		#endregion


	}
}
