/*
 * Shows a vertical strip of page thumbnails next to a drawing canvas and keeps it in step with the
 * page model of a SelectCtrl and the file list of a SourceModal. pCenter holds a sliding window of
 * CPicShow thumbnails, each tagged with its page index and placed in slots 60 pixels high plus
 * sourceModal.Space apart, with the cpAdd1 add tile below the last one. Page counts include one
 * extra slot for that tile, so the last real page index is PageContentCount - 2. Recorder messages
 * arrive through ModifyData, pen buttons through RecieveHandlerPen, and clicks, deletes and the
 * mouse wheel through event handlers; layout changes either shift the window by one slot or
 * rebuild it. Most methods read sourceModal, which only initial assigns, so initial has to run
 * first.
 */
using System;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using VeldaVo;
using VeldaVo.SmartPenHelper;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;
using EvdaVo.Properties;
using EvdaVo.Protocol;

namespace EvdaVo.Cotrols.DealCtrls
{
	public partial class UcDrawingPalettePreview : ContrlFreshBase, ILKRecorderCtrl
	{
		/// <summary>
		/// Owns the page model (PageContentCount, PageEachCount, SelectIndex) that the thumbnails
		/// and cpicChPg1 both follow; replaced in initial.
		/// </summary>
		SelectCtrl selectctrl;

		/// <summary>
		/// Page image paths by index; its Space is the gap between thumbnail slots, set in
		/// InitialData.
		/// </summary>
		SourceModal sourceModal;

		/// <summary>
		/// Thumbnail of the page being edited; null while no real page exists, and dereferenced by
		/// PAdd_Click and the SAVEPAGE branch.
		/// </summary>
		CPicShow Curshow = null;

		/// <summary>
		/// The add tile kept in pCenter under the last thumbnail; it counts in pCenter.Controls,
		/// which the slot arithmetic in AddOne and PDel_Click relies on.
		/// </summary>
		CPAdd cpAdd1 = new CPAdd();

		/// <summary>
		/// 当前选中的页下标
		/// </summary>
		int curSelectIndex = -1;

		/// <summary>
		/// Lets the first SAVEPAGE that creates a page also select index 0, once only.
		/// </summary>
		bool isFirst = true;

		/// <summary>
		/// Canvas snapshot taken before a save or page switch; ModifyData disposes it and clears it
		/// after SAVEPAGE and NEWPAGE.
		/// </summary>
		Bitmap bit;

		/// <summary>
		/// 翻页控制
		/// </summary>
		bool isPgdnupContinue = false;

		/// <summary>
		/// Builds the empty strip with only the add tile; no thumbnails appear until initial loads
		/// the pages.
		/// </summary>
		public UcDrawingPalettePreview()
		{
			this.InitializeComponent();

			this.DoubleBuffered = true;

			//设置样式
			this.SetStyle(ControlStyles.UserPaint, true);

			//设置双缓冲
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			//自动发生WmPaint消息重绘界面
			this.SetStyle(ControlStyles.ResizeRedraw, true); 

			//指示通常在Windows.Paint消息之前传送的Wm.PaintErase消息不会被传送
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
			// Replaces the designer's caption with the text for the configured UI language.
			this.lblSlide.Text =DatabaseHelper.Instance.GetUILanguage("UcDrawingPalettePreview_Slide", NormalConfig.Current.UILanguage);
			// The tool region stays hidden until a SHOWTOOLREGION message supplies a tool control.
			this.pUpsize.Visible = false;
			this.cpAdd1.Width = this.Width;
			this.cpAdd1.Height = 60;

			// The add tile and the header's lAdd both lead to PAdd_Click.
			cpAdd1.pAdd.Click += this.PAdd_Click;
			// A placeholder model so the size handler's null checks have an object; initial swaps
			// it for one wired to the refresh event.
			selectctrl = new SelectCtrl();
			// Lets the current page be saved before cpicChPg1 switches pages.
			this.cpicChPg1.E_SaveEventBeforHandler += CpicChPg1_E_SaveEventBeforHandler;
			// With no pages yet, the add tile takes the first slot.
			pCenter.Controls.Add(this.cpAdd1);
			this.cpAdd1.Location = new Point(0, 0);
			ControlsStyle.SetSubControlsFont(this);
		}	

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="sourceModal">图片资源</param>
		public void initial(ref SourceModal sourceModal)
		{
			// A fresh SelectCtrl each call, so the refresh handler is subscribed once per
			// instance.
			selectctrl = new SelectCtrl();
			selectctrl.RefreshPreImgHandler += Selectctrl_refreshPreImgHandler;
			//包括全部页
			sourceModal.ClearAll();
			// Clears the caller's model, then loads a new one from the same workspace folder;
			// through ref the caller's variable also points to the loaded model.
			sourceModal = selectctrl.LoadSourceModal(sourceModal.DirWorkspace);
			this.sourceModal = sourceModal;

            // The division binds before the subtraction: a 1080-pixel screen with TxtScaleX 1.25
            // gives 1080 - 172 = 908.
            int newpageheight = (int)(Screen.PrimaryScreen.Bounds.Height - 215f / ProjectVariables.TxtScaleX);

            this.resizeShow(newpageheight);
		}

		/// <summary>
		/// 更改数据
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="package"></param>
		public void ModifyData<T>(T package)
		{
			// Runs on the UI thread and waits; package is expected to be an EditPage carrying the
			// message kind and its data.
			this.Invoke(new Action(() =>
			{
				var picName = package as EditPage;
				try
				{
					// SAVEPAGE and NEWPAGE fall through to the bitmap disposal below; PREVREFRSH
					// and SHOWTOOLREGION return early and leave bit alone.
					switch (picName.lkrecord)
					{
						case LKRECORD.SAVEPAGE:
							//包括取消系统预制图片，然后保存
							if (this.sourceModal.SourcePaths.Count == 0)
							{
								// With no saved files yet, the snapshot comes straight from the
								// canvas.
								bit = RecordCtrl.Current.GetImgCtrl;
							}

							if (this.Curshow != null)
							{
								// Saving overwrites the file and thumbnail of the page under
								// Curshow, then the model selection follows it.
								curSelectIndex = (int)this.Curshow.Tag;
								if (this.bit == null)
								{
									this.bit = RecordCtrl.Current.GetImgCtrl;
								}
								if (this.bit != null)
								{
									this.sourceModal.ModifyData(this.bit, picName.pathname);
									this.Curshow.ModifyImg(this.bit);
								}

								this.selectctrl.pageModal.SelectIndex = curSelectIndex;
								cpicChPg1.showPage();
							}
							else
							{
								// With no current thumbnail the save becomes a new page appended
								// at the end.
								this.sourceModal.AddAfile(this.bit, picName.pathname);
								this.Invoke(new Action(()=>{this.AddOneCtrl(this.bit); }));
								if (isFirst)
								{
									this.curSelectIndex =0;
									this.SelectStyle(curSelectIndex);
									this.isFirst = false;
								}

							}
							break;
						case LKRECORD.NEWPAGE:
							//过渡插入切换页
							bit = RecordCtrl.Current.GetImgCtrl;
							this.sourceModal.AddAfile(this.bit, picName.pathname);
							this.Invoke(new Action(() => { this.AddOneCtrl(this.bit, picName.IsMouse); }));

							if (this.Curshow != null)
							{
								// Curshow was just set by AddOne, so the selection moves to the
								// new page.
								this.curSelectIndex = (int)this.Curshow.Tag;
								this.SelectStyle(this.curSelectIndex);
							}


							this.selectctrl.pageModal.SelectIndex = curSelectIndex;
							cpicChPg1.showPage();
							break;
						case LKRECORD.PREVREFRSH:
							//更新缩略图
							if (this.Curshow != null && picName.Preview != null)
							{
								// Only swaps the live thumbnail image; no file is written.
								this.Curshow.ModifyImg(picName.Preview);
							}
							return;
						case LKRECORD.SHOWTOOLREGION:
							if (picName.ToolH != null)
							{
								// A Form must stop being top-level before it can be hosted inside
								// a panel.
								if (picName.ToolH is Form)
								{
									(picName.ToolH as Form).TopLevel = false;
									picName.ToolH.Location = new Point();
								}

								picName.ToolH.Visible = true;
								this.pUpsize.Visible = true;
								this.pUpsize.Controls.Clear();
								this.pUpsize.Controls.Add(picName.ToolH);
								// The extra 3 pixels leave a gap under the tool control.
								this.pUpsize.Height = picName.ToolH.Height + 3;
							}
							else
							{
								this.pUpsize.Visible = false;
							}

							//触发这个事件刷新UI界面
							this.CPicPreview_SizeChanged(null, null);

							//运行当前消息队列中的所有 Windows 消息，并且在处理完所有消息之后立即返回。防止卡住
							Application.DoEvents();
							return;
						default:
							break;
					}

					if (bit != null)
					{
						// Disposing here means every save or new page takes a fresh snapshot next
						// time.
						this.bit.Dispose();
						this.bit = null;
					}
				}
				catch (Exception er)
				{
				}
			}));


		}

		/// <summary>
		/// 笔操作响应
		/// </summary>
		/// <param name="action"></param>
		public void RecieveHandlerPen(DotData action)
		{
			switch (action.PenAction)
			{
				case E_PEN_ACTION.PGDNBUTTON: //切换下页按钮 
				case E_PEN_ACTION.PageDown://the name UcRecordHead hands the pen's page commands on under
					// PageContentCount counts pages plus the add slot, so this holds when the
					// selection is the last page: with 4 pages (count 5) and selection 3, 5 <= 5
					// adds a page instead of paging.
					if (selectctrl.pageModal.PageContentCount <= this.curSelectIndex + 2)
					{
						this.PAdd_Click(null, null);
						return;
					}
					else
					{
						// Paging is left to cpicChPg1, whose change is reported back through
						// selectctrl's refresh event.
						this.cpicChPg1.lEnd_Click(null, null);
					}
					break;
				case E_PEN_ACTION.PGUPBUTTON: //切换上页按钮
				case E_PEN_ACTION.PageUp:
					this.cpicChPg1.lSt_Click(null, null);
					break;
			    default:
			        break;
			}
		}

		public void Stop()
		{
			// Detaches any tool control hosted by SHOWTOOLREGION.
			this.pUpsize.Controls.Clear();
		}

        /// <summary>
        /// 刷新预览图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selectctrl_refreshPreImgHandler(object sender, EventArgs e)
        {
            // Highlights the new selection at once; the window shift below is queued to run later
            // on the UI thread.
            this.SelectStyle(selectctrl.pageModal.SelectIndex);
            this.BeginInvoke(new Action(() =>
            {
                int maxIndex, minIndex;
                this.getMaxMinIndex(out maxIndex, out minIndex);

                // The new selection lies above the visible window.
                if (selectctrl.pageModal.SelectIndex < minIndex)//往向上翻页
                {
                    // isPgdnupContinue is true only after a previous refresh left the window
                    // contiguous, so sliding one slot is enough; mouse wheel, delete and add reset
                    // it to force a full redraw.
                    if (this.isPgdnupContinue)
                    {
                        this.removeLastCtrl();
                        int indexEnd = selectctrl.pageModal.SelectIndex;
                        // Everything moved down one slot, so the selected page goes into the freed
                        // top slot.
                        this.Curshow = this.addCtrlItm(indexEnd, 0);
                    }
                    else
                    {
                        // drawOnePage starts the window at curSelectIndex when enough pages follow
                        // it, so the selection ends up visible.
                        this.curSelectIndex = selectctrl.pageModal.SelectIndex;

                        int CtrlHeight = 60 + this.sourceModal.Space;
                        this.drawOnePage(new Point(0, this.sourceModal.Space), selectctrl.pageModal.PageEachCount);

                        this.selCurCtrl();
                    }
                }
                else if (selectctrl.pageModal.SelectIndex > maxIndex)//往下翻页
                {
                    // The new selection lies below the visible window.
                    if (this.isPgdnupContinue)
                    {
                        int CtrlHeight = 60 + this.sourceModal.Space;
                        Control ctrl1 = null;
                        foreach (Control ctrl in pCenter.Controls)
                        {
                            if (ctrl is CPicShow)
                            {
                                // Slides every thumbnail up one slot; the one pushed above zero is
                                // the former top and is dropped.
                                ctrl.Location = new Point(0, ctrl.Location.Y - CtrlHeight);
                                if (ctrl.Location.Y < 0)
                                {
                                    ctrl1 = ctrl;
                                }
                            }
                        }
                        this.pCenter.Controls.Remove(ctrl1);
                        int indexEnd = selectctrl.pageModal.SelectIndex;
                        // PageEachCount - 2 is the last thumbnail slot, just above the add tile:
                        // with 5 slots and a pitch of 70 it sits at y 210.
                        this.Curshow = this.addCtrlItm(indexEnd, (selectctrl.pageModal.PageEachCount - 2) * CtrlHeight);
                    }
                    else
                    {
                        this.curSelectIndex = selectctrl.pageModal.SelectIndex;
                        int CtrlHeight = 60 + this.sourceModal.Space;
                        this.drawOnePage(new Point(0, this.sourceModal.Space), selectctrl.pageModal.PageEachCount);

                        this.selCurCtrl();
                    }
                }
                else
                {
                    // The selection is already visible; only Curshow needs to point to it.
                    this.selCurCtrl();
                }

                this.isPgdnupContinue = true;
                // Opens the selected page without saving the canvas, since E_SaveEventBeforHandler
                // already saved it.
                this.DoFreshWorkCl(this.Curshow, null);
            }));
        }


        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
		{
			try
			{
				base.OnLoad(e);
				// Subscribed here rather than in the constructor, so resizes during designer setup
				// do not trigger a relayout.
				this.SizeChanged += this.CPicPreview_SizeChanged;

				//注册鼠标控制上下翻页
				this.pCenter.MouseWheel += PCenter_MouseWheel;
			}
			catch
			{

			}
		}

		/// <summary>
		/// 改变大小
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CPicPreview_SizeChanged(object sender, EventArgs e)
		{
			// Skips layout while the model is missing or pCenter is collapsed to one pixel or
			// less.
			if (selectctrl != null && selectctrl.pageModal != null && this.pCenter.Height > 1)
				this.Invoke(new Action(() =>
				{
					try
					{
						int otherIndex = this.cpicChPg1.Width;
						int olderWidth = this.Width;

						// Recomputes the slot count and spacing for the new height and redraws the
						// window.
						this.ChgSize(pCenter.Height);
						//重新中新新重置页切换放这里最合理
						if (curSelectIndex != -1) this.SelectStyle(curSelectIndex);

						this.cpicChPg1.showPage();
						// Gives pCenter focus so the wheel handler registered in OnLoad can get
						// wheel input.
						this.pCenter.Focus();
					}
					catch//强制更改窗体大小自动刷新
					{
					}
				}));

		}

		/// <summary>
		/// 防止闪烁
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// The bit is OR-ed onto the base class value, so styles the base class sets are
				// kept.
				cp.ExStyle |= 0x02000000;
				cp.Style |= 0x00020000;
				return cp;
			}
		}

		/// <summary>
		/// 防止闪烁
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			try
			{
				// This message is swallowed without reaching the base handler.
				if (m.Msg == (int)0x14)
				{
					return;//拦截重绘的消息，可以关闭界面的闪烁    
				}
				base.WndProc(ref m);
			}
			catch
			{
				// A failed message falls back to a full repaint.
				this.Refresh();
			}
		}




		/// <summary>
		/// 保存当前预览图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CpicChPg1_E_SaveEventBeforHandler(object sender, EventArgs e)
		{
			//包括取消系统预制图片，然后保存
			bit = RecordCtrl.Current.GetImgCtrl;
			// The snapshot is taken before the canvas is erased; in the reverse order the saved
			// image would be blank.
			this.selectctrl.SaveCurPic();
			RecordCtrl.Current.BackEraseImg();
		}

		#region  创建界面
		void PAdd_Click(object sender, EventArgs e)
		{
			this.Invoke(new Action(() =>
			{
				// Keeps the current drawing before the canvas is cleared for the new page.
				bit = RecordCtrl.Current.GetImgCtrl;
				RecordCtrl.Current.BackEraseImg();
				// A count of 1 means only the add slot exists, i.e. no real pages yet.
				if (selectctrl.pageModal.PageContentCount == 1)
				{
					this.selectctrl.pageModal.SelectIndex = 0;
					this.selectctrl.AddPic(string.Empty, true);

					// Curshow is used right after AddPic, so it must be non-null at this point.
					this.Curshow.IsSelect(0);
					this.Curshow.ShowSelect();
					//第一张系统自动生成
				}
				else
				{
					this.selectctrl.AddPic(string.Empty, false);
				}


			}));
		}

		#endregion
		void PDel_Click(object sender, EventArgs e)
		{
			// Deletion rearranges the window, so the next page change has to redraw instead of
			// sliding.
			this.isPgdnupContinue = false;
			this.Invoke(new Action(() =>
			{
				// The count drops first so the following index math already sees the shorter list.
				selectctrl.pageModal.PageContentCount -= 1;
				selectctrl.pageModal.Refresh(selectctrl.pageModal.PageEachCount);
				if (selectctrl.pageModal.PageContentCount == 1) this.Curshow = null;
				//删除分两种，一种是空白页的删除，一种是实心页的删除

				int delRemainder = (int)((Control)sender).Tag;
				string pagePath = sourceModal[delRemainder];
				sourceModal.DelAfile(delRemainder);

				selectctrl.DelePic(pagePath, this.sourceModal);
				this.cpicChPg1.AddNewPg(this.selectctrl);
				//删除控件,重新
				pCenter.SuspendLayout();
				// Removes the thumbnail; the gap is closed by moving every later thumbnail up one
				// slot and renumbering it.
				pCenter.Controls.Remove((Control)sender);

				int ctrHeight = 60 + this.sourceModal.Space;
				int newIndex = delRemainder;
				int oldIndex = delRemainder; //删除page上的索引最大值
				foreach (var ctrl in pCenter.Controls)
				{
					if (ctrl is CPicShow)
					{
						var x = ctrl as CPicShow;
						var remainder = (int)x.Tag;
						if (remainder > delRemainder)//最后一个page不能进来
						{
							// newIndex ends as the highest index left in the window after
							// renumbering; oldIndex as the lowest index above the deleted one that
							// was not moved.
							newIndex = Math.Max(remainder - 1, newIndex);
							x.NumDelfresh(delRemainder);
							x.Location = new Point(0, x.Location.Y - ctrHeight);
						}
						else
						{
							oldIndex = Math.Min(remainder, oldIndex);
						}
					}
				}

				int maxIndex = selectctrl.pageModal.PageEachCount - 1;
				// Controls.Count includes cpAdd1, so mHeight - ctrHeight is the slot just below
				// the last thumbnail.
				int mHeight = pCenter.Controls.Count * ctrHeight;
				// All pages now fit: with 5 slots and 3 pages left (count 4), the add tile moves
				// to slot 3.
				if (selectctrl.pageModal.PageContentCount <= maxIndex)
				{
					cpAdd1.Location = new Point(0, mHeight - ctrHeight);
				}
				else
				{
					// The window already reaches the last page, so the free slot is filled at the
					// top by shifting down and adding the page before oldIndex.
					if (newIndex + 2 >= selectctrl.pageModal.PageContentCount)
					{
						var oldIndex1 = oldIndex - 1;
						foreach (var ctrl in pCenter.Controls)
						{
							if (ctrl is CPicShow)
							{
								var x = ctrl as CPicShow;
								x.Location = new Point(0, x.Location.Y + ctrHeight);
							}
						}

						this.addCtrlItm(oldIndex1, 0);
					}
					else
					{
						//添加一个新的增量
						int newIndex1 = newIndex + 1;
						// Otherwise the next page after the window fills the bottom slot: with 4
						// thumbnails showing 1..4 and page 2 deleted, pages 3 and 4 become 2 and 3
						// and page 4 is added.
						this.addCtrlItm(newIndex1, mHeight - ctrHeight);

					}
				}

				pCenter.ResumeLayout(true);

				// Keeps the selection within the last real page, index PageContentCount - 2.
				if (curSelectIndex >= selectctrl.pageModal.PageContentCount - 1)
				{
					curSelectIndex = selectctrl.pageModal.PageContentCount - 2;
				}

				// With no pages left the index is -1 and nothing is opened.
				if (curSelectIndex >= 0)
					this.ShowSelPg();
			}));

			//这里还需要查看是否需要重绘坐标系
			InsertImg.DrawTypes(InsertImg.DrawType, InsertImg.IsDrawBackground, false);
		}


		#region 界面事件
		private void CPicShow_Click(object sender, EventArgs e)
		{
			// The canvas is erased before DoFreshWork snapshots it.
			RecordCtrl.Current.BackEraseImg();
			DoFreshWork(sender, null);
		}

		/// <summary>
		/// Like DoFreshWork but without saving the canvas; used after cpicChPg1 paging, which saved
		/// beforehand.
		/// </summary>
		private void DoFreshWorkCl(object sender, EventArgs e)
		{
			this.Invoke(new Action(() =>
			{
				Curshow = sender as CPicShow;
				this.curSelectIndex = (int)Curshow.Tag;
				this.ShowSelPg();

				// Redraws the current drawing mode and background for the opened page, except
				// while inserting a picture.
				if (InsertImg.DrawType != DrawPointerType.InsertPic)
				{
					InsertImg.DrawTypes(InsertImg.DrawType, InsertImg.IsDrawBackground, true);
				}

			}));
		}

        /// <summary>
        /// 缩略图点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void DoFreshWork(object sender, EventArgs e)
		{
			this.Invoke(new Action(() =>
			{
				// Saves the page being left before Curshow and the selection move to the clicked
				// thumbnail.
				bit = RecordCtrl.Current.GetImgCtrl;
				selectctrl.SaveCurPic();
				Curshow = sender as CPicShow;

				this.curSelectIndex = (int)Curshow.Tag;
				this.ShowSelPg();

				if (InsertImg.DrawType != DrawPointerType.InsertPic)
				{
					InsertImg.DrawTypes(InsertImg.DrawType, InsertImg.IsDrawBackground, true);
				}

			}));
		}
		private void PCenter_MouseWheel(object sender, MouseEventArgs e)
		{
			// Scrolling leaves the selection out of the window, so the next refresh must redraw.
			this.isPgdnupContinue = false;
			int iOnePage = this.selectctrl.pageModal.PageEachCount;
			int PageCount = this.selectctrl.pageModal.PageContentCount;
			// With fewer slots than the window holds, everything is already visible.
			if (PageCount < iOnePage) return;

			int maxIndex, minIndex;
			this.getMaxMinIndex(out maxIndex, out minIndex);
			if (e.Delta > 0)//delta (+)则向上滚 
			{
				// Up one slot only when page 0 is not yet shown; the selection itself does not
				// change, only its highlight is reapplied.
				if (minIndex > 0)
				{
					int CtrlHeight = 60 + this.sourceModal.Space;
					int newIndex = minIndex - 1;

					this.removeLastCtrl();
					this.addCtrlItm(newIndex, 0);
					this.SelectStyle(this.curSelectIndex);
				}

			}
			else if (e.Delta < 0)
			{
				//delta (-)则向下滚 
				if (maxIndex < PageCount - 2)
				{
					this.removeFirstCtrl();

					int newIndex = maxIndex + 1;
					int CtrlHeight = 60 + this.sourceModal.Space;
					// The new page fills the last thumbnail slot above the add tile.
					this.addCtrlItm(newIndex, CtrlHeight * (iOnePage - 2));
					this.SelectStyle(this.curSelectIndex);
				}
			}
		}
		#endregion
		private void lAdd_Click(object sender, EventArgs e)
		{
			PAdd_Click(null, null);
		}

		/// <summary>
		/// 显示当前选择的页
		/// </summary>
		private void ShowSelPg()
		{
			// Clamps the index to the last real page before reading its path, so a stale index
			// past the end is not used.
			this.curSelectIndex = Math.Min(selectctrl.pageModal.PageContentCount - 2, curSelectIndex);
			string pagePath = this.sourceModal[this.curSelectIndex];
			// Loads the page's image into the editor, then highlight, model selection and
			// cpicChPg1 are brought into line.
			selectctrl.EditePic(pagePath);

			this.SelectStyle(curSelectIndex);
			this.selectctrl.pageModal.SelectIndex = this.curSelectIndex;
			cpicChPg1.showPage();
		}


		#region 功能



		/// <summary>
		/// 新增一个msuModal,每次会在最后一页内添加
		/// </summary>
		private void AddOneCtrl(Bitmap bit, bool ismouse = false)
		{
			// Adding rearranges the window, so later paging must redraw.
			this.isPgdnupContinue = false;
			int iOnePage = this.selectctrl.pageModal.PageEachCount;

			this.selectctrl.pageModal.PageContentCount += 1;
			selectctrl.pageModal.Refresh(selectctrl.pageModal.PageEachCount);

			// Reached when the pages plus add slot fill or exceed the window.
			if (!(this.selectctrl.pageModal.PageContentCount < iOnePage))
			{
				int maxIndex, minIndex;
				this.getMaxMinIndex(out maxIndex, out minIndex);
				bool isAdd = true;
				if (curSelectIndex >= minIndex && curSelectIndex <= maxIndex)
				{
					// The selection is the last page and visible, so dropping the top thumbnail
					// frees one slot for the new page.
					if (curSelectIndex == this.selectctrl.pageModal.PageContentCount - 2)
					{
						this.removeFirstCtrl();
						isAdd = false;
					}
				}

				if (isAdd)
				{
					pCenter.Controls.Clear();
					int y = 0;
					int ctrHeight = 60 + this.sourceModal.Space;
					int objIndex = selectctrl.pageModal.PageContentCount - 2;
					// Rebuilds the window to end at the last existing page: with 5 slots and count
					// 8 after the increment, objIndex is 6 and pages 3, 4 and 5 go into slots 0 to
					// 2.
					int startIndex = objIndex - iOnePage + 2;
					for (int i = startIndex; i < objIndex; i++)
					{
						this.addCtrlItm(i, y);
						y += ctrHeight;
					}

					pCenter.Controls.Add(this.cpAdd1);
				}

				// The new page goes below the rebuilt or shifted thumbnails.
				this.AddOne(bit);

			}
			else
			{
				foreach (Control ctrl in pCenter.Controls)
				{
					if (ctrl is CPicShow)
					{
						var msu = ctrl as CPicShow;
						int remin = (int)msu.Tag;
						int ctrHeight = 60 + this.sourceModal.Space;
						//坐标系
						msu.Location = new Point(0, remin * ctrHeight);
					}
				}

				this.AddOne(bit);
			}

			/****增加时重新绘制最后一张页******/
			this.cpicChPg1.AddNewPg(this.selectctrl);
		}

		private void AddOne(Bitmap bit)
		{
			this.Curshow = new CPicShow();
			// The new page has the last real index, PageContentCount - 2.
			this.Curshow.Inital(selectctrl.pageModal.PageContentCount - 2, bit);
			this.Curshow.DelEventHandler += this.PDel_Click;
			this.Curshow.EditEventHandler += this.CPicShow_Click;

			this.Curshow.Height = 60;
			this.pCenter.Controls.Add(this.Curshow);
			int ctrHeight = 60 + this.sourceModal.Space;
			// Counted after adding Curshow: with 3 older thumbnails, cpAdd1 and the new one (5
			// controls), the add tile goes to slot 4 and the new thumbnail to slot 3.
			int mHeight = (pCenter.Controls.Count - 1) * ctrHeight;
			this.cpAdd1.Location = new Point(0, mHeight);

			mHeight = (pCenter.Controls.Count - 2) * ctrHeight;


			this.Curshow.Location = new Point(0, mHeight);
		}

		/// <summary>
		///初始化
		/// </summary>
		/// <param name="height"></param>
		private void resizeShow(int height)
		{
			pCenter.SuspendLayout();
			System.Drawing.Point Page; int pagesize;
			// Sets slot count, spacing and the page model for this height before anything is
			// drawn.
			this.InitialData(height, out Page, out pagesize);

			cpicChPg1.intial(selectctrl);

			this.drawOnePage(Page, pagesize);

			pCenter.ResumeLayout(true);
		}

		private void ChgSize(int height)
		{
			pCenter.SuspendLayout();

			int Count = pCenter.Controls.Count;

			System.Drawing.Point Page; int pagesize;
			this.InitialData(height, out Page, out pagesize);

			/****更改总页数****/
			this.selectctrl.pageModal.Resize();
			/*******更新新的图片*******/
			this.drawOnePage(Page, pagesize);

			pCenter.ResumeLayout(true);
		}

		private void InitialData(int height, out Point pt, out int pagesize)
		{
			// X of the result is the number of slots that fit at 60 pixels each, Y the gap between
			// them.
			pt = this.selectctrl.GetPageNum(height, 60);

			int PageHeight = pt.Y + 60;
			int pCHeight = height - cpicChPg1.Height;

			// The spacing is stored on sourceModal, where every later slot pitch (60 + Space) is
			// read.
			pagesize = pt.X; this.sourceModal.Space = pt.Y;
			if (selectctrl.pageModal != null)
			{
				int curPage = selectctrl.pageModal.CurPageNum;
				// One slot more than the files gives the add tile; an existing model's current
				// page survives the reinit.
				selectctrl.Intial(sourceModal.SourcePaths.Count + 1, pagesize);
				selectctrl.SetCurPage(curPage);
			}
			else
			{
				selectctrl.Intial(sourceModal.SourcePaths.Count + 1, pagesize);
			}


			// The model is rebuilt here, so the selection has to be restored.
			selectctrl.pageModal.SelectIndex = curSelectIndex; //当前选择的页恢复插入
			cpicChPg1.intial(selectctrl); //计算按钮
		}

		/// <summary>
		/// 设置显示的页
		/// </summary>
		/// <param name="pt">padding</param>
		/// <param name="pagesize">一页显示多少个按钮</param>
		private void drawOnePage(Point pt, int pagesize)
		{
			var Y = 0;
			int ctrHeight = 60 + pt.Y;
			// Only when the pages and add slot fill the window is there a choice of which pages to
			// show.
			if (selectctrl.pageModal.PageContentCount >= pagesize)
			{
				// remain is the number of pages from the selection to the end.
				int remain = selectctrl.pageModal.PageContentCount - 1 - curSelectIndex;
				// With nothing selected yet (-1) the window starts at page 0, as below.
				if (remain >= pagesize - 1 && curSelectIndex >= 0)
				{
					//选择当前页然后当前每页数量大于或等于总数，默认从0开始
					pCenter.Controls.Clear();
					// Enough pages follow: the window starts at the selection.
					for (int m = curSelectIndex; m < curSelectIndex + pagesize - 1; m++)
					{
						this.addCtrlItm(m, Y);
						Y += ctrHeight;
					}

					pCenter.Controls.Add(this.cpAdd1);
				}
				else
				{
					//方式一是当前选中翻页，往下翻
					if (curSelectIndex >= pagesize - 1)
					{
						pCenter.Controls.Clear();
						for (int m = curSelectIndex - pagesize + 2; m <= curSelectIndex; m++)
						{
							this.addCtrlItm(m, Y);
							Y += ctrHeight;
						}

						pCenter.Controls.Add(this.cpAdd1);
					}
					else
					{
						pCenter.Controls.Clear();
						// A selection near the top shows pages 0 to pagesize - 2.
						for (int m = 0; m < pagesize - 1; m++)
						{
							this.addCtrlItm(m, Y);
							Y += ctrHeight;
						}

						pCenter.Controls.Add(this.cpAdd1);
					}
				}

				this.cpAdd1.Location = new Point(0, Y);
			}
			else
			{
				// A count of 0 leaves pCenter as it is.
				if (selectctrl.pageModal.PageContentCount > 0)
				{
					pCenter.Controls.Clear();
					for (int m = 0; m < selectctrl.pageModal.PageContentCount - 1; m++)
					{
						this.addCtrlItm(m, Y);
						Y += ctrHeight;
					}
					pCenter.Controls.Add(this.cpAdd1);
					this.cpAdd1.Location = new Point(0, Y);
				}
			}
		}

		#endregion

		/// <summary>
		/// 选中控件样式
		/// </summary>
		/// <param name="indexi"></param>
		private void SelectStyle(int indexi)
		{
			// Passes the index to every visible thumbnail.
			foreach (var ctrl in pCenter.Controls)
			{
				if (ctrl is CPicShow)
				{
					(ctrl as CPicShow).IsSelect(indexi);
				}
			}
		}

		/// <summary>
		///  选中当前的控件
		/// </summary>
		private void selCurCtrl()
		{
			foreach (var ctrl in pCenter.Controls)
			{
				if (ctrl is CPicShow)
				{
					// If the selected page is not visible, Curshow keeps its old value.
					if ((int)(ctrl as CPicShow).Tag == selectctrl.pageModal.SelectIndex)
					{
						this.Curshow = (CPicShow)ctrl;
					}
				}
			}
		}

		/// <summary>
		/// 获取最大和最小索引的控件
		/// </summary>
		/// <param name="maxIndex"></param>
		/// <param name="minIndex"></param>
		private void getMaxMinIndex(out int maxIndex, out int minIndex)
		{
			// With no thumbnails present the starting values stay: 0 and 10000000.
			maxIndex = 0; minIndex = 10000000;
			foreach (var ctrl in pCenter.Controls)
			{
				if (ctrl is CPicShow)
				{
					int remin = (int)(ctrl as CPicShow).Tag;
					maxIndex = Math.Max(remin, maxIndex);
					minIndex = Math.Min(remin, minIndex);
				}
			}
		}

		/// <summary>
		/// 删除pCenter最顶部的模块
		/// </summary>
		private void removeFirstCtrl()
		{
			// Slides every thumbnail up one slot and removes the one pushed above zero; the add
			// tile does not move.
			int ctrHeight = 60 + this.sourceModal.Space;
			Control ctrl1 = null;
			foreach (Control ctrl in pCenter.Controls)
			{
				if (ctrl is CPicShow)
				{
					var loc = ctrl.Location;
					loc.Y -= ctrHeight;
					ctrl.Location = loc;

					if (loc.Y < 0)
					{
						ctrl1 = ctrl;
					}
				}
			}

			if (ctrl1 != null)
			{
				this.pCenter.Controls.Remove(ctrl1);
			}
			else
			{
				// Callers must only call this when a thumbnail sits at y 0, otherwise this
				// exception is thrown.
				throw (new Exception("pCenter 布局有问题！"));
			}
		}

		/// <summary>
		/// 删除最后面的模块
		/// </summary>
		private void removeLastCtrl()
		{
			int ctrHeight = 60 + this.sourceModal.Space;
			Control ctrl1 = null;
			// The 10-pixel margin puts the limit just below the last thumbnail slot: with 5 slots
			// and pitch 70 it is 270, so the thumbnail moved from 210 to 280 is dropped and the
			// one moved to 210 stays.
			int toptH = ctrHeight * (this.selectctrl.pageModal.PageEachCount - 1) - 10;
			foreach (Control ctrl in pCenter.Controls)
			{
				if (ctrl is CPicShow)
				{
					ctrl.Location = new Point(0, ctrl.Location.Y + ctrHeight);
					if (ctrl.Location.Y > toptH)
					{
						ctrl1 = ctrl;
					}

				}
			}


			// Nothing is removed when no thumbnail passes the limit.
			if (ctrl1 != null) this.pCenter.Controls.Remove(ctrl1);
		}


		/// <summary>
		/// 添加当前模块
		/// </summary>
		/// <param name="i"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private CPicShow addCtrlItm(int i, int y)
		{
			var cpicShow = new CPicShow();

			// i has to be a valid index into SourcePaths; it also becomes the thumbnail's Tag,
			// which the layout code reads.
			cpicShow.Inital(i, this.sourceModal.SourcePaths[i]);
			cpicShow.Location = new Point(0, y);
			cpicShow.DelEventHandler += this.PDel_Click;
			cpicShow.EditEventHandler += this.CPicShow_Click;
			// The 60-pixel height matches the 60 used in every slot pitch.
			cpicShow.Height = 60;
			this.pCenter.Controls.Add(cpicShow);
			return cpicShow;
		}





	}
}
