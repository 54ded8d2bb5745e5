/*
 * A borderless, fully owner-drawn text editor that keeps its own caret and selection state instead
 * of relying on a native edit box, and can be shown rotated by Angle. Typed characters, Enter,
 * Backspace and Ctrl+V rewrite Text directly in ProcessDialogChar, and every edit triggers a
 * repaint. Mouse down, move and up map pointer positions to character indices through
 * selectRegion, first undoing the rotation with mouse2LocPt when IsAngleText is set. They fill the
 * drag endpoints SelP and the begin index, and mouse up turns these into SelectionStart and
 * SelectionLength. isSel gates all key, character and IME handling: FocusOn sets it, and CancelSel
 * or Enter/Escape clear it, hide the control and redraw the parent picture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Global;
using EvdaVo.Properties;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	public class CTextBox : CEditbase
	{
		//需加载库imm32.dll
		[DllImport("imm32.dll", EntryPoint = "ImmGetCompositionString")]
		private static extern int ImmGetCompositionString(IntPtr imHandle, int dwIndex, StringBuilder buf, int len);

		/// <summary>
		/// ImmGetContext returns the window's input context, which WndProc releases with
		/// ImmReleaseContext after use.
		/// </summary>
		[DllImport("imm32.dll", EntryPoint = "ImmGetContext")]
		private static extern IntPtr ImmGetContext(IntPtr hWnd);

		[DllImport("imm32.dll", EntryPoint = "ImmSetCompositionWindow")]
		private static extern bool ImmSetCompositionWindow(IntPtr hIMC, ref COMPOSITIONFORM lpCompForm);

		[DllImport("imm32.dll", EntryPoint = "ImmReleaseContext")]
		private static extern int ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

		/// <summary>  
		/// 输入法组合窗口的位置信息
		/// </summary>  
		struct COMPOSITIONFORM
		{
			/// <summary>
			/// The field order mirrors the native COMPOSITIONFORM layout (a DWORD, a POINT, then a
			/// RECT), so the fields must not be reordered. With the style WndProc sets, only
			/// ptCurrentPos is read.
			/// </summary>
			public uint dwStyle;
			public Point ptCurrentPos;
			public RECT rcArea;
		}

		/// <summary>  
		/// 返回点的坐标  
		/// </summary>  
		struct POINTAPI
		{
			public int x;
			public int y;
		}

		/// <summary>  
		/// 矩形包围形状  
		/// </summary>  
		struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		/// <summary>
		/// True unless the default IME mode is Disable; CanEnableIme forwards this value so IME
		/// composition can reach the control.
		/// </summary>
		protected bool ImeSupported
		{
			get
			{
				return this.DefaultImeMode != System.Windows.Forms.ImeMode.Disable;
			}
		}

		[DefaultValue(true)]
		public bool HideSelection { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor("System.Windows.Forms.Design.StringArrayEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
		[Localizable(true)]
		[MergableProperty(false)]
		protected string[] Lines
		{
			// Splitting on both CR and LF while dropping empty entries means blank lines are not
			// counted: "ab\r\n\r\ncd" gives ["ab","cd"] and sets LineCount to 2.
			get
			{
				string[] txt = Text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
				LineCount = txt.Count();
				return txt;
			}
		}

		/// <summary>
		/// 文本件最大长度
		/// </summary>
		[DefaultValue(32767)]
		[Localizable(true)]
		public virtual int MaxLength { get; set; }
		
		/// <summary>
		/// Updated only as a side effect of reading Lines.
		/// </summary>
		protected int LineCount = 0;

		/// <summary>
		/// 选择起始位置
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionStart { get; set; }

		/// <summary>
		/// Kept in step with SelectionStart and SelectionLength by mouse up and Backspace.
		/// </summary>
		public string SelectedText = "";

		/// <summary>
		/// 选择的长度
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int SelectionLength { get; set; }

		[Browsable(false)]
		public virtual int TextLength { get; }

		/// <summary>
		/// Unrotated top-left of the text on the parent; both the IME caret transform and
		/// mouse2LocPt offset from it.
		/// </summary>
		public PointF LocIntial { get; set; } = new PointF(-10, 0);

		/// <summary>
		/// Caret pixel position; it is overwritten from selectRegion on each paint and on mouse
		/// down or up.
		/// </summary>
		protected Point ptstart = new Point(-20, 0);

		/// <summary>
		/// Index 0 is the anchor set on mouse down, and index 1 is the moving end set during a
		/// drag. Both null means no drag highlight, and typing clears both.
		/// </summary>
		protected TextMousePos[] SelP = new TextMousePos[2];
		protected TextSelRegion selRec = new TextSelRegion();
		protected SelectRegion selectRegion = new SelectRegion();

		/// <summary>
		/// 是否控制闪烁
		/// </summary>
		protected bool ishow = false;

		/// <summary>
		/// Character index where the current left press started; mouse move and mouse up compare
		/// against it to decide whether a range is selected.
		/// </summary>
		protected int begin = 0;

		public bool IsAngleText = false;

		/// <summary>
		/// Set when mouse down hits the small square above the text; while it is set, move and up
		/// skip selection, and the next left release clears it.
		/// </summary>
		protected bool isrot = false;

		/// <summary>
		/// SWidth and SHeight are the unrotated box size, and their halves give the rotation
		/// center. RHeight is the laid-out text height from the last paint, and clicks below it
		/// count as outside the text.
		/// </summary>
		public int SHeight = 0;
		public int RHeight = 0;
		public int SWidth = 0;

		public float Angle = 0.0F;

		public PointF Center = new PointF();

		/// <summary>
		/// Static, so every subscriber hears any instance finish editing, whether by a click
		/// outside the box or by Enter/Escape.
		/// </summary>
		public static event EventHandler E_LOSEFOCUSHD;

		/// <summary>
		/// Delete button handed to the base as bdelbut in OnLoad; it stays hidden until FocusOn.
		/// </summary>
		public CLabelDel bdel = new CLabelDel();
		#region 生成winformWORD
		/// <summary>
		/// Location of the last left press inside the text; (-50,0) means no such press, which lets
		/// MouseUp tell a click outside the box from the end of a drag.
		/// </summary>
		private Point start = new Point(-50, 0);
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region 构造函数
		/// <summary>
		/// UserPaint with double buffering makes OnPaint the only renderer. DrawWinFormType records
		/// the form type current at creation, and mouse2LocPt later compares it with the current
		/// global one.
		/// </summary>
		public CTextBox()
		{
			InitializeComponent();
			bdel.BackColor = Color.Transparent;
			bdel.BackgroundImageLayout = ImageLayout.Stretch;
			bdel.FlatStyle = FlatStyle.Flat;
			bdel.Location = new System.Drawing.Point(214, 8);
			bdel.Margin = new System.Windows.Forms.Padding(2);
			bdel.Name = "bdel";
			bdel.Size = new System.Drawing.Size(29, 29);

			BorderStyle = BorderStyle.None;
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.ImeMode = ImeMode.NoControl;
			AutoSize = false;
			SelectionStart = 0;
			SelectedText = "";
			SelectionLength = 0;
			DrawWinFormType = EvdaVo.Global.GLobalRecord.CurWinFormType;
		}

		public void intial(DalbedexTextCtrl dalbedexText)
		{
			Text = dalbedexText.Text;
		}
		#endregion

		/// <summary>
		/// 取消选中
		/// </summary> 
		public override void CancelSel()
		{
			// isSel is cleared first so key, char and IME handling stop, then the control hides
			// and DrawImg repaints the parent's picture.
			isSel = false;
			Visible = false;
			DrawImg();
			base.CancelSel();
		}
		/// <summary>
		/// 选中
		/// </summary>
		public override void FocusOn()
		{
			// Stretching to the parent's full size lets clicks anywhere on the parent reach this
			// control's mouse handlers, which MouseUp relies on to end editing when the click
			// lands outside the text. Region is reset to an unbounded region.
			isSel = true;
			GLobalRecord.Font = Font;
			Invalidate();
			Region = new System.Drawing.Region();
			if (Parent != null)
			{
				Width = Parent.Width;
				Height = Parent.Height;
			}
			bdel.Visible = true;
			this.Visible = true;
			BringToFront();
			Focus();
		}

		/// <summary>
		/// 修改属性
		/// </summary>
		/// <param name="elemtProp"></param>
		public override void ModifyProps(ElemtProp elemtProp, bool isBackFront = false)
		{
			// A Color of -1 marks a size change carried in Width: Color -1 with Width 20 rebuilds
			// the font in the same family at 20 points. If creating the font throws, the error is
			// written to the console and the old font stays.
			if (elemtProp.Color == -1)
			{
				try
				{
					Font = new System.Drawing.Font(Font.FontFamily.Name, elemtProp.Width);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
				}
			}
			else
			{
				ForeColor = Color.FromArgb(elemtProp.Color);
			}
			Invalidate();
			this.Focus();

			base.ModifyProps(elemtProp, isBackFront);
		}

		/// <summary>
		/// 修改文本
		/// </summary>
		/// <param name="text"></param>
		public override void ModifyText(string text)
		{
			// Also redraws the parent picture so it reflects the new text.
			Text = text;
			DrawImg();
		}

		/// <summary>
		/// 绘制图片
		/// </summary>
		/// <param name="g"></param> 
		public override void DrawParentImg(Graphics g, Bitmap bit)
		{
			if (IsExist)
			{
				 if (!isSel)
				{
					if (Text != "")
					{
					}
				}
			}

		}

		/// <summary>
		/// Drops both drag endpoints so no stale highlight is drawn after an edit.
		/// </summary>
		public void CLearSel()
		{
			SelP[0] = null;
			SelP[1] = null;
		}

		#region 重写方法模块
		/// <summary>
		/// 判断是否可通过输入设备添加字符串
		/// </summary>
		protected override bool CanEnableIme
		{
			get
			{
				return this.ImeSupported;
			}
		}

		/// <summary>
		/// 加载时注册事件
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Handlers are attached here rather than in the constructor, and the text colour is
			// taken from the current text drawing source.
			base.OnLoad(e);
			this.MouseDown += CTextBox_MouseDown;
			this.MouseMove += CTextBox_MouseMove;
			this.MouseUp += CTextBox_MouseUp;
			bdel.Visible = false;
			DoubleClick += CEditPic_Click;
			LocationChanged += CEditPic_SizeChanged;
			Load += CEditPic_SizeChanged;
			SizeChanged += CEditPic_SizeChanged;
			KeyUp += CEditText_KeyUp;
			CenterCtrl = null;
			bdelbut = bdel;
			bdel.Click += Bdel_Click;
			isPic = 2;
			ForeColor = RecordCtrl.recordModal.drawModal.CurDrawSource[DrawPointerType.DrawText].Color;
		}

		/// <summary>
		///  重绘
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;

			// Layout runs on every paint. Height becomes the larger of the laid-out height and one
			// font line, so empty text still keeps one line of height; the caret position is then
			// read back from the layout.
			selectRegion.SetSize(this.Width, this.Height);
			using (Font f = ControlsStyle.SetControlFont(this.Font))
			{
				int fheight;
				selectRegion.GetRegionsFromData(Text, f, this.ForeColor, g, out fheight, true);
				RHeight = fheight;
				this.Height = Math.Max(RHeight, Font.Height);
			}

			ptstart = selectRegion.ptstart;
		}

		/// <summary>
		/// 处理对话框按键
		/// </summary> 
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// When not selected, returning false gives the key no base handling. Delete only
			// clears the drag endpoints and repaints; it does not remove text. Up and Down are
			// ignored.
			if (isSel)
			{
				switch (keyData)
				{
					case Keys.Delete:
						SelP[0] = null;
						SelP[1] = null;
						Invalidate();
						break;
					case Keys.Up:
						break;
					case Keys.Down:
						break;
				}
				return base.ProcessDialogKey(keyData);
			}
			return false;

		}

		/// <summary>
		/// 处理输入的字符
		/// </summary>
		protected override bool ProcessDialogChar(char charCode)//charCode显示的字符
		{
			// The finally block repaints even when an edit throws. Enter inserts CRLF at the caret
			// and moves it forward by 2, so "ab" with caret 1 becomes "a\r\nb" with caret 3.
			if (isSel)
			{
				try
				{
					if (charCode == (char)13)//(ENTER)回车键
					{
						if (SelectionStart >= Text.Length)
						{
							Text += "\r\n";
						}
						else
						{
							// A caret of -1 is treated as position 0: on non-empty text the caret
							// is set to 0 before the later +2, ending at 2.
							if (SelectionStart == -1)
							{
								if (Text.Length == 0)
								{
									Text += "\r\n";

								}
								else
								{
									Text = Text.Insert(0, "\r\n");
									SelectionStart = 0;
								}
							}
							else
							{
								Text = Text.Insert(SelectionStart, "\r\n");
							}
						}
						SelectionStart += 2;
						CLearSel();
					}
					else if (charCode == (char)8)// BACKSPACE
					{

						// With no selection the character before the caret is removed, and a
						// preceding '\n' removes two characters as a CRLF pair, but only when the
						// caret is above 1. For example "a\r\nb" with caret 3 becomes "ab" with
						// caret 1. At caret 1 the first character goes, and at caret 0 nothing
						// changes. With a selection the range is removed and the selection reset.
						if (Text.Length > 0)
						{
							if (SelectionLength == 0)
							{
								if (SelectionStart > 1)
								{
									if (Text[SelectionStart - 1] == '\n')
									{
										Text = Text.Remove(SelectionStart - 2, 2);
										SelectionStart -= 2;
									}
									else
									{
										Text = Text.Remove(SelectionStart - 1, 1);
										SelectionStart--;
									}
								}
								else if (SelectionStart == 1)
								{
									Text = Text.Remove(0, 1);
									SelectionStart--;
								}
							}
							else
							{
								try
								{
									Text = Text.Remove(SelectionStart, SelectionLength);
								}
								catch (Exception ex)
								{
									throw ex;
								}
								SelectedText = "";
								SelectionLength = 0;
							}
						}
						SelP[0] = null;
						SelP[1] = null;
					}
					else if (charCode == 22)//控制键(CTRL+V)
					{
						// Character 22 is Ctrl+V. The clipboard text is inserted at the caret, or
						// appended when the caret is at the end, and the caret advances by the
						// pasted length.
						string copystr = Clipboard.GetText();
						if (SelectionStart != Text.Length)
						{
							Text = Text.Insert(SelectionStart, copystr);
						}
						else
						{
							Text = Text + copystr;
						}
						SelectionStart += copystr.Length;
						CLearSel();
					}
					else
					{

						// Other control characters below 32 are ignored. A printable character is
						// inserted at the caret, or appended if the caret is at or past the end,
						// and the caret moves by one.
						int inum = charCode;
						if (inum < 32)
						{
						}
						else
						{
							if (SelectionStart == Text.Length)
							{
								Text = Text + charCode;
							}
							else
							{
								if (Text.Length > SelectionStart)
								{
									Text = Text.Insert(SelectionStart, charCode.ToString());
								}
								else
								{
									Text = Text + charCode;
								}
							}
							SelectionStart++;
							CLearSel();
						}
					}
					return base.ProcessDialogChar(charCode);
				}
				finally
				{
					Invalidate();
				}
			}
			return false;

		}

		/// <summary>
		/// 输入法组合时设置组合窗口位置
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// 0x010F is WM_IME_COMPOSITION: while editing, the composition window is moved to the
			// caret before the base handles the message. Unrotated text measures the caret point
			// with Width as the wrap width and refits Height.
			if (isSel)
			{
				if (m.Msg == 0x010F)
				{
					IntPtr hWnd = this.Handle;
					IntPtr hIMC = ImmGetContext(hWnd);
					COMPOSITIONFORM compForm = new COMPOSITIONFORM();
					compForm.dwStyle = 0x20 | 0x02; // CFS_FORCE_POSITION | CFS_POINT

					Point pt;

					if (!IsAngleText)
					{

						Size size = SelectRegion.MeasureString(Text, Font, Width, SelectionStart, out pt);

						Height = Math.Max(size.Height, Font.Height);
					}
					else
					{
						// For rotated text the caret point comes from the layout and is shifted so
						// the box center is the origin, then rotated by Angle and moved back by
						// the half size plus LocIntial. With SWidth 200, SHeight 40 and caret
						// (150,20), the point rotated is (50,0).
						Size size = SelectRegion.MeasureString(Text, Font, SWidth, SelectionStart, out pt);
						TextMousePos data = selectRegion.GetCharPostion(SelectionStart);
						pt = data.MousePos;
						int X = SWidth / 2;
						int Y = SHeight / 2;
						Point po = pt;
						#region 转换旋转中心到cen
						po.X -= X;
						po.Y -= Y;

						PointF pf = Transform3d.M_Projection(po, Angle);

						pf.X = LocIntial.X + X + pf.X;
						pf.Y = pf.Y + LocIntial.Y + Y;

						pt = new Point((int)pf.X, (int)pf.Y);
						#endregion
					}
					compForm.ptCurrentPos = pt;
					ImmSetCompositionWindow(hIMC, ref compForm);
					ImmReleaseContext(hWnd, hIMC);
				}
				base.WndProc(ref m);
			}
			else
			{
				base.WndProc(ref m);
			}


		}

		/// <summary>
		/// 重写控件
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLostFocus(EventArgs e)
		{
			// Losing focus ends editing exactly like CancelSel.
			base.OnLostFocus(e);
			CancelSel();
		}

		protected void CTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			// The point above the text at Y below -1 is tested against a 20x20 square centered
			// horizontally from Y -30 to -10; a hit starts rotation mode. Presses right of or
			// below the text are ignored. Otherwise the character under the press becomes the
			// anchor, begin and the caret, with Font.Height / TxtScaleX passed for the row height.
			if (e.Button == MouseButtons.Left)
			{
				Point location = e.Location;

				if (IsAngleText)
				{
					location = mouse2LocPt(location);
				}

				if (location.Y < -1)
				{
					Rectangle rect = new Rectangle(SWidth / 2 - 10, -30, 20, 20);
					if (rect.Contains(location))
						isrot = true;
					else
					{

					}
				}
				else if (location.Y > RHeight || location.X < -2 || location.X > SWidth)
				{
					return;
				}
				else
				{

					SelP[0] = null;
					SelP[1] = null;
					TextMousePos data = selectRegion.GetCharPostion(location, (int)(Font.Height / ProjectVariables.TxtScaleX));
					ptstart = data.MousePos;
					SelP[0] = data;
					begin = data.SelectionIndex;
					SelectionStart = begin;
					start = location;
					this.Invalidate();
				}
			}
			else
			{
				// Any non-left press resets the no-press marker.
				start = new Point(-50, 0);
			}
		}
		protected void CTextBox_MouseMove(object sender, MouseEventArgs e)
		{
			// The end point is updated only when the index under the mouse differs from begin and
			// from the current end, so the highlight is redrawn once per character rather than
			// once per pixel.
			if (e.Button == MouseButtons.Left)
			{
				if (!isrot)
				{
					Point location = e.Location;

					if (IsAngleText)
					{
						location = mouse2LocPt(location);
					}

					TextMousePos second = selectRegion.GetCharPostion(location, (int)(Font.Height / ProjectVariables.TxtScaleX));
					if (begin != second.SelectionIndex)
					{
						if (!SelP.Equals(second.MousePos))
						{
							if (SelP[1] != null)
							{
								if (SelP[1].SelectionIndex != second.SelectionIndex)
								{
									getMouseData1(second);
								}
							}
							else
							{
								getMouseData1(second);
							}
						}

					}
				}
			}
		}

		/// <summary>
		/// In rotated mode, a release inside the delete image area at the unrotated box's top-right
		/// corner calls Bdel_Click.
		/// </summary>
		protected void CTextBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (!isrot)
				{
					Point location = e.Location;

					TextMousePos second;

					if (IsAngleText)
					{
						location = mouse2LocPt(location);

						Rectangle rects = new Rectangle(SWidth - Resources.P_del.Width - 4, 0, Resources.P_del.Width, Resources.P_del.Height);
						if (rects.Contains(location))
							Bdel_Click(null, null);
					}

					//非鼠标点击

					if (start.Equals(new Point(-50, 0)))
					{
						if (location.X < -2 || location.X >= SWidth)
						{
							CancelSel();
							E_LOSEFOCUSHD?.Invoke(null, e);
							return;
						}
						else if (location.Y < -2)
						{
							Rectangle rect = new Rectangle(SWidth / 2 - 10, -30, 20, 20);
							if (!rect.Contains(location))
							{
								CancelSel();
								E_LOSEFOCUSHD?.Invoke(null, e);
								return;
							}
						}
						else if (location.Y >= RHeight)
						{
							CancelSel();
							E_LOSEFOCUSHD?.Invoke(null, e);
							return;
						}
					}

					second = selectRegion.GetCharPostion(location, (int)(Font.Height / ProjectVariables.TxtScaleX));


					// Releasing on the start index only places the caret and enables caret
					// display. Otherwise the range runs from the smaller index, so begin 5
					// released at 2 gives SelectionStart 2 and SelectionLength 3.
					if (begin == second.SelectionIndex)
					{
						ptstart = second.MousePos;
						SelectionStart = second.SelectionIndex;
						SelectedText = "";
						SelectionLength = 0;
						ishow = true;
						Invalidate();
					}
					else
					{
						int l = second.SelectionIndex - begin;
						if (l > 0)
						{
							SelectionStart = begin;
							SelectionLength = l;
						}
						else
						{
							ptstart = second.MousePos;
							SelectionStart = second.SelectionIndex;
							SelectionLength = -l;
						}

						if (Text.Length == 0)
						{
							SelectionStart = 0;
							SelectionLength = 0;
							SelectedText = "";
						}
						else
						{
							SelectedText = Text.Substring(SelectionStart, SelectionLength);
						}

						getMouseData1(second);
					}
					// Re-arms the marker so the next release without a press counts as outside.
					start = new Point(-50, 0);
				}
				else
				{
					isrot = false;
				}
			}
		}

		/// <summary>
		/// Maps a control point into the text's unrotated coordinates. With pen input open and a
		/// different form type than at creation, the origin is first converted between the two
		/// paper map spaces, using the inverse scale for WPF. The point is taken relative to
		/// Center, Y is flipped to y-up, it is rotated by Angle, flipped back and offset by half
		/// the box size.
		/// </summary>
		public Point mouse2LocPt(Point pf)
		{
			Point l = new Point((int)LocIntial.X, (int)LocIntial.Y);
			if (GLobalRecord.IsPenOpen && GLobalRecord.CurWinFormType != DrawWinFormType)
			{
				PointF PenDSF = GLobalRecord.PenParas[0].PaperMapSize.Location;
				PointF D10SF = GLobalRecord.PenParas[1].PaperMapSize.Location;
				if (DrawWinFormType == WinformType.WPF)
				{
					l = VeldaVo.PenPaperDrawPara.GetTranLoc(l, PenDSF, D10SF, (float)(1 / GLobalRecord.CurWinFormScale));
				}
				else
				{
					l = VeldaVo.PenPaperDrawPara.GetTranLoc(l, D10SF, PenDSF, (float)(GLobalRecord.CurWinFormScale));
				}
			}
			int X = SWidth / 2;
			int Y = SHeight / 2;

			Center = new PointF(l.X + X, l.Y + Y);

			#region 转换旋转中心到cen
			pf.X -= (int)Center.X;
			pf.Y -= (int)Center.Y;

			pf.Y = -pf.Y;

			PointF location = Transform3d.M_Projection(pf, Angle);
			location.X = X + location.X;
			location.Y = -location.Y + Y;
			pf.X = (int)location.X;
			pf.Y = (int)location.Y;

			#endregion
			return pf;
		}

		/// <summary>
		/// Angle is computed in degrees clockwise from straight up around Center, and
		/// atan(a)/atan(1)*45 converts radians to degrees. A point to the right gives 90,
		/// below-right at (10,10) gives 90-45 then 180-45 = 135, left gives 270, straight above 0
		/// and straight below 180.
		/// </summary>
		public void GetAngle(Point pf)
		{
			int pax = pf.X - (int)Center.X;
			int pay = pf.Y - (int)Center.Y;
			if (pax > 0)
			{
				double a = Math.Abs(pay * 1.0 / pax);
				Angle = 90 - (float)(Math.Atan(a) / Math.Atan(1) * 45);

				if (pay > 0)
				{
					Angle = 180 - Angle;
				}
			}
			else if (pax < 0)
			{
				double a = Math.Abs(pay * 1.0 / pax);
				Angle = 90 - (float)(Math.Atan(a) / Math.Atan(1) * 45);
				if (pay <= 0)
				{
					Angle = 360 - Angle;
				}
				else
				{
					Angle = 180 + Angle;
				}
			}
			else
			{
				if (pay > 0)
				{
					Angle = 180;
				}
				else
				{
					Angle = 0;
				}
			}
		}

		/// <summary>
		/// The rotation center here is rebuilt from LocIntial and the half size, without the
		/// pen-space conversion mouse2LocPt applies.
		/// </summary>
		protected PointF getMousePoint(PointF point)
		{
			int X = SWidth / 2;
			int Y = SHeight / 2;

			PointF Center = new PointF(LocIntial.X + X, LocIntial.Y + Y);
			Transform3d.plusPt(ref point, Center);
			return Transform3d.M_Projection1(point, Angle);
		}
		#endregion

		#region 自定义模块
		#region 内部调用方法
		/// <summary>
		/// The highlight is drawn at once on a CreateGraphics surface, applying the rotated style
		/// for angled text; the result is kept in selRec.
		/// </summary>
		private void getMouseData1(TextMousePos data)
		{
			SelP[1] = data;
			Invalidate();

			using (Graphics g = CreateGraphics())
			{
				if (IsAngleText)
					selectRegion.setStyle(g, true);
				selectRegion.tranAngle(g);
				selRec = selectRegion.DrawSelectRegion(SelP[0],
					SelP[1], SelectedText, Font, ForeColor, g);
			}
		}

		#endregion

		#region 事件方法
		/// <summary>
		/// 键盘按键抬起事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CEditText_KeyUp(object sender, KeyEventArgs e)
		{
			// Besides what CancelSel does, this also clears the border and refocuses the parent so
			// later keys leave this control. If the current insert tool is text, it is then
			// switched to its set-point step.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				this.Invoke(new Action(() =>
				{
					BorderStyle = BorderStyle.None;
					e.Handled = true;
					isSel = false;
					bdel.Visible = false;
					this.Visible = false;
					E_LOSEFOCUSHD?.Invoke(sender, null);
					DrawImg();

					if (Parent != null)
						Parent.Focus();
				}));
				if (Protocol.InsertImg.DrawType == DrawPointerType.DrawText)
				{
					Protocol.InsertImg.DrawTypes(Protocol.InsertImg.DrawType, PictureNum.SetTextPoint, false);

				}
			}
		}

		/// <summary>
		/// 绘制图片
		/// </summary>
		private void DrawImg()
		{
			// Parent is cast to PictureBox, so any other parent type throws. A bitmap of the
			// parent's size is created when the picture is empty, drawn into through
			// DrawParentImg, then assigned back and refreshed.
			if (Parent != null)
			{
				Image img = ((PictureBox)Parent).Image;
				if (img == null)
				{
					img = new Bitmap(Parent.Width, Parent.Height);
				}
				Graphics g = Graphics.FromImage(img);
				DrawParentImg(g, (Bitmap)img);
				g.Dispose();
				((PictureBox)Parent).Image = img;
				Parent.Refresh();
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; everything else is left to the base.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 关闭自动识别前面的大小
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CTextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(17F, 33F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Font = new System.Drawing.Font("微软雅黑", 14F);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "CTextBox";
			this.Size = new System.Drawing.Size(202, 89);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
