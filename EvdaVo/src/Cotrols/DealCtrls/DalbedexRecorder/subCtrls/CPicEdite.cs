/*
 * The whiteboard canvas. Insert requests raised through the static InsertImg.E_InsertImgHandler
 * are marshalled to the UI thread. There they become stroke, picture or text elements added
 * through EditCtrl, or a background change; tool changes switch element mouse handling on or off.
 * A mouse press selects an element under the pointer tool or erases under the eraser tool. Page
 * operations arrive in ModifyData as EditPage packages: the page is saved, a new page is started
 * after saving the current one, or pages are loaded, deleted or cleared. The static Pgname holds
 * the current page name, and SelCtrl the one selected element.
 */
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.Global;
using EvdaVo.Protocol;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 白板画布：接收插入的笔迹、图片、文本和背景（InsertImg），由 EditCtrl 管理元素、撤销/恢复和按页保存；
    /// 页列表经 RecordCtrl 发来的新建、切换、保存、删除页在这里执行
    /// </summary>
    public class CPicEdite : PictureBox, ILKRecorderCtrl
    {
        /// <summary>
        /// 当前页名
        /// </summary>
        public static string Pgname = string.Empty;

        /// <summary>
        /// 选中文本元素时通知（调色板显示其字体）
        /// </summary>
        public event Action<CEditText> SelectFont;

        /// <summary>
        /// 当前选中的元素
        /// </summary>
        public CEditbase SelCtrl { get; set; }

        /// <summary>
        /// 画布可点击（绘制、文本、插图工具下），指针与橡皮擦下不可
        /// </summary>
        public bool IsCanClickPanel
        {
            get
            {
                return InsertImg.DrawType != DrawPointerType.DrawPointer && InsertImg.DrawType != DrawPointerType.DrawEraser
                    && InsertImg.DrawType != DrawPointerType.Other;
            }
        }

        /// <summary>
        /// 画布元素管理
        /// </summary>
        public EditCtrl EditCtrl { get; private set; }

        public CPicEdite()
        {
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            // EditCtrl receives the canvas itself. RemoveElements later detaches and reattaches
            // EditCtrl's Ctrl_ControlRemoved handler on this control.
            this.EditCtrl = new EditCtrl(this);
            // The subscription to a static event keeps the canvas reachable until Dispose removes
            // it.
            InsertImg.E_InsertImgHandler += InsertImg_E_InsertImgHandler;
            this.MouseDown += CPicEdite_MouseDown;
            this.MouseMove += CPicEdite_MouseMove;
        }

        #region 插入
        /// <summary>
        /// 按插入对象的类型加元素或改背景
        /// </summary>
        private void InsertImg_E_InsertImgHandler(InsertImg img)
        {
            if (this.IsDisposed) return;
            // The event can be raised from another thread, so the same method is re-entered on the
            // UI thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => InsertImg_E_InsertImgHandler(img)));
                return;
            }
            // 绘图工具的“插图”（PictureType.File，未带图片）：选一张图片文件插入
            if (InsertImg.DrawType == DrawPointerType.InsertPic && img.Img == null && img.PictureType == PictureType.File)
            {
                string path = CoreHelper.BusinessHelper.WinDialogHelper.ShowOpenFileDialog(string.Empty, "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif");
                // A cancelled dialog gives an empty path, and nothing is inserted or changed.
                if (string.IsNullOrEmpty(path)) return;
                img.Img = DalbedexUtility.ImageOpt.ReadImgFile(path);
                // Setting the type sends the loaded picture into the InsertPic branch below.
                img.DrawPointerType = DrawPointerType.InsertPic;
            }
            switch (img.DrawPointerType)
            {
                case DrawPointerType.DrawPointer:
                case DrawPointerType.DrawEraser:
                case DrawPointerType.DrawTouch:
                case DrawPointerType.Other:
                    ChangeMoveStatus();
                    break;
                case DrawPointerType.ModifyBackground:
                    // An empty color keeps the current back color. A solid-color pick arrives with
                    // a null image, which clears BackgroundImage.
                    this.BackColor = img.Bgcolor.IsEmpty ? this.BackColor : img.Bgcolor;
                    this.BackgroundImage = img.Img;
                    this.BackgroundImageLayout = img.Type;
                    // Tag keeps the pattern index, or -1 for a solid color.
                    this.Tag = img.ImgType;
                    this.Invalidate();
                    break;
                case DrawPointerType.InsertPic:
                    if (img.Img == null) break;
                    // The element gets its own new bitmap built from the inserted image.
                    Bitmap bit = new Bitmap(img.Img);
                    DalbedexImgCtrl pic = new DalbedexImgCtrl()
                    {
                        Img = new DalbedexImg(bit),
                        FrameColor = Color.Transparent.ToArgb(),
                        Rect = new RECT() { Left = img.InsertPoint.X, Top = img.InsertPoint.Y, Width = bit.Width + 48, Height = bit.Height + 28 },
                        DrawWinFormType = GLobalRecord.CurWinFormType
                    };
                    // Before each new element is added, the current selection is dropped so that
                    // element is redrawn into the canvas.
                    DrawRefresh();
                    this.EditCtrl.AddCtrl(pic, img);
                    break;
                case DrawPointerType.DrawText:
                    DrawRefresh();
                    // The element uses the canvas font when no global font is set.
                    this.EditCtrl.AddCtrl(new DalbedexTextCtrl() { LFont = new LukeFont(GLobalRecord.Font ?? this.Font) }, img);
                    break;
                default:
                    DrawRefresh();
                    DalbedexDrawCtrl draw = new DalbedexDrawCtrl()
                    {
                        Rect = new RECT() { Left = 0, Top = 0, Width = this.Width, Height = this.Height }
                    };
                    this.EditCtrl.AddCtrl(draw, img);
                    break;
            }
            // The cursor is updated after every insert request, including tool and background
            // changes.
            SetCurCursor();
        }
        #endregion

        #region 选中
        /// <summary>
        /// 指针工具下按下鼠标：选中命中的元素，未命中则取消选中
        /// </summary>
        private void CPicEdite_MouseDown(object sender, MouseEventArgs e)
        {
            if (InsertImg.DrawType == DrawPointerType.DrawEraser)
            {
                // An eraser press erases once with isStart true. MouseMove continues the erase
                // with isStart false while the left button is held.
                Erase(e.Location, true);
                return;
            }
            if (InsertImg.DrawType != DrawPointerType.DrawPointer) return;
            CEditbase hit = HitAt(e.Location);
            // Clicking the element that is already selected changes nothing. Clicking empty space
            // when nothing is selected also returns here, because both values are null.
            if (hit == this.SelCtrl) return;
            // Otherwise the old selection is dropped first, so clicking empty space only
            // deselects.
            DrawRefresh();
            if (hit == null) return;
            this.SelCtrl = hit;
            hit.FocusOn();
            hit.InstalMouseEnvet();
            if (hit is CEditText text) SelectFont?.Invoke(text);
        }

        private CEditbase HitAt(Point location)
        {
            // Hit tests use screen coordinates, which IsHit converts back into the parent's
            // coordinates.
            Point screen = this.PointToScreen(location);
            // Controls are scanned from index 0, the front of the z-order, so the topmost element
            // wins. Deleted elements (IsExist false) are skipped.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is CEditbase c && c.IsExist && c.IsHit(screen))
                    return c;
            }
            return null;
        }

        /// <summary>
        /// 橡皮擦：对象模式删去命中的元素（记入撤销历史）；像素模式在橡皮层上擦，再合成到画布
        /// </summary>
        private void Erase(Point location, bool isStart)
        {
            switch (InsertImg.delAction)
            {
                case DelAction.ObjectToWipe:
                    // Object erase acts only on the press, not while dragging, so one click
                    // removes at most one element.
                    if (!isStart) break;
                    CEditbase hit = HitAt(location);
                    if (hit == null) break;
                    // Removal raises ControlRemoved while EditCtrl's handler is attached, so this
                    // deletion becomes an undoable step.
                    this.Controls.Remove(hit);
                    this.EditCtrl.Refresh();
                    break;
                case DelAction.PointToWipe:
                    // The erase layer is prepared once per page, on the first pixel-erase press.
                    // Later strokes on the same page reuse it.
                    if (isStart && !this.EditCtrl.CurrentPg.IsHasePErase)
                    {
                        this.EditCtrl.GetEraseLayer();
                        this.EditCtrl.CurrentPg.IsHasePErase = true;
                    }
                    // A drag with no erase layer on this page does nothing.
                    if (!this.EditCtrl.CurrentPg.IsHasePErase) break;
                    this.EditCtrl.DelPt(location, isStart);
                    // After each erased point, the layers are composited back onto the canvas.
                    this.EditCtrl.RenderLays();
                    break;
            }
        }

        private void CPicEdite_MouseMove(object sender, MouseEventArgs e)
        {
            if (InsertImg.DrawType == DrawPointerType.DrawEraser && e.Button == MouseButtons.Left)
                Erase(e.Location, false);
        }

        /// <summary>
        /// 指针工具下可移动元素，其他工具下不可
        /// </summary>
        public void ChangeMoveStatus()
        {
            // Only the pointer tool lets elements be moved. Every other tool detaches their mouse
            // handling.
            bool canMove = InsertImg.DrawType == DrawPointerType.DrawPointer;
            foreach (Control ctrl in this.Controls)
            {
                if (!(ctrl is CEditbase c)) continue;
                if (canMove) c.InstalMouseEnvet();
                else c.UnInstalMouseEnvet();
            }
            // Switching to a non-pointer tool also drops the selection.
            if (!canMove) DrawRefresh();
        }

        /// <summary>
        /// 取消选中，元素重新画回画布
        /// </summary>
        public void DrawRefresh()
        {
            // Nothing happens when nothing is selected, so this is called freely before other
            // operations.
            if (this.SelCtrl != null)
            {
                this.SelCtrl.LoseFocus();
                this.SelCtrl = null;
                // The deselected element is redrawn into the canvas.
                this.EditCtrl.Refresh();
            }
        }

        /// <summary>
        /// 光标随工具变化
        /// </summary>
        public void SetCurCursor()
        {
            switch (InsertImg.DrawType)
            {
                case DrawPointerType.DrawText:
                    this.Cursor = Cursors.IBeam;
                    break;
                case DrawPointerType.DrawPen:
                case DrawPointerType.DrawMarker:
                case DrawPointerType.DrawStrightLine:
                case DrawPointerType.DrawEllipse:
                case DrawPointerType.DrawRectangle:
                    this.Cursor = Cursors.Cross;
                    break;
                case DrawPointerType.DrawEraser:
                    this.Cursor = Cursors.Hand;
                    break;
                default:
                    this.Cursor = Cursors.Default;
                    break;
            }
        }
        #endregion

        #region ILKRecorderCtrl
        /// <summary>
        /// 页操作（SelectCtrl 经 RecordCtrl 发来）
        /// </summary>
        public void ModifyData<T>(T package)
        {
            EditPage page = package as EditPage;
            // Packages other than EditPage are ignored.
            if (page == null) return;
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ModifyData(package)));
                return;
            }
            switch (page.lkrecord)
            {
                case LKRECORD.SAVEPAGE:
                    DrawRefresh();
                    this.EditCtrl.SaveThisPage();
                    break;
                case LKRECORD.ADDPAGE:
                case LKRECORD.NEWPAGE:
                    // 当前页先保存（页列表更新它的缩略图），再换成一张新页；新页无名时保存时取名
                    DrawRefresh();
                    this.EditCtrl.SaveThisPage();
                    // The elements go without undo records, then the image is cleared so the new
                    // page starts blank.
                    RemoveElements();
                    this.Image = null;
                    DalbedexSourePage newpg = new DalbedexSourePage() { PicName = page.pathname ?? string.Empty };
                    this.EditCtrl.ShowPage(ref newpg);
                    this.EditCtrl.CreateNewPage(true, page.IsMouse);
                    // Pgname is read from newpg after ShowPage, which takes the page by ref and so
                    // can change its name.
                    Pgname = newpg.PicName;
                    break;
                case LKRECORD.EDITPAGE:
                    DrawRefresh();
                    Pgname = page.pathname ?? string.Empty;
                    // The page is loaded by the name the page list sent, and only then are the
                    // current elements removed.
                    DalbedexSourePage pg = DalbedexSourePage.Load(Pgname);
                    RemoveElements();
                    this.Image = null;
                    this.EditCtrl.ShowPage(ref pg);
                    break;
                case LKRECORD.DELETEPAGE:
                    // Deleting a page leaves the canvas as it is.
                    this.EditCtrl.DelOldPage(page.pathname);
                    break;
                case LKRECORD.DELETEALL:
                    DrawRefresh();
                    // EditCtrl is cleared before the elements are removed from the canvas.
                    this.EditCtrl.ClearCtrl();
                    RemoveElements();
                    this.Image = null;
                    this.Invalidate();
                    break;
                case LKRECORD.REBACK_ERASEIMG:
                    // 只有按像素擦过的页有橡皮层可合回
                    if (this.EditCtrl.CurrentPg.IsHasePErase) this.EditCtrl.RenderLays();
                    break;
            }
        }

        /// <summary>
        /// 换页时移走本页元素，不记入撤销历史
        /// </summary>
        private void RemoveElements()
        {
            // Detaching EditCtrl's removal handler keeps a page switch out of the undo history. It
            // is reattached right after.
            this.ControlRemoved -= this.EditCtrl.Ctrl_ControlRemoved;
            // Removal runs backwards so the indexes not yet visited do not shift. Children that
            // are not elements are kept.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                if (this.Controls[i] is CEditbase) this.Controls.RemoveAt(i);
            }
            this.ControlRemoved += this.EditCtrl.Ctrl_ControlRemoved;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The static event is unsubscribed on every call, so a disposed canvas stops receiving
            // inserts. EditCtrl is disposed only when disposing is true.
            InsertImg.E_InsertImgHandler -= InsertImg_E_InsertImgHandler;
            if (disposing) this.EditCtrl?.Dispose();
            base.Dispose(disposing);
        }
    }
}
