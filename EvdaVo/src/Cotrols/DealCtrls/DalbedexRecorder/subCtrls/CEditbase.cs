/*
 * A base class for the elements placed on the whiteboard canvas. It holds selection state,
 * geometry and a per-element undo history (drawObjModifyData), plus overridable hooks for hit
 * testing, focus, mouse wiring, drawing onto the page image, and applying erase, property or text
 * changes. Undo and redo take one step from the history and route it by MODIFYPROP to
 * ModifyDrawData, SetBound, ModifyProps or ModifyText. ModifyProps is replayed with isBackFront
 * true, so a replay adds no new history. Static events report erase interruptions and new elements
 * to listeners.
 */
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 画板元素基类（笔迹 CEditDraw、图片 CEditPic、文本 CTextBox/CEditText）：选中、移动缩放、删除、撤销/恢复
    /// </summary>
    public class CEditbase : UserControl
    {
        #region 事件
        /// <summary>
        /// 元素的数据被擦除打断（sender 为元素名列表）
        /// </summary>
        public static event EventHandler E_DataBreakHandler;

        /// <summary>
        /// 新元素创建完成（由 EditCtrl 登记）
        /// </summary>
        public static EventHandler E_AddHandler;

        /// <summary>
        /// 元素属性（颜色、粗细、字号）被修改
        /// </summary>
        public event EventHandler E_DataChangHandler;
        #endregion

        #region 字段
        /// <summary>
        /// 中心控件（图片框），四周留 10 像素边框
        /// </summary>
        public Control CenterCtrl;

        /// <summary>
        /// 删除按钮
        /// </summary>
        public Control bdelbut;

        /// <summary>
        /// 1 图片，0 笔迹
        /// </summary>
        public int isPic = 0;

        /// <summary>
        /// FocusOn sets this flag; LoseFocus, CancelSel and deletion clear it. The click handler
        /// checks it so an element that is already selected is not focused and wired a second time.
        /// </summary>
        public bool isSel = false;

        /// <summary>
        /// 元素仍在页上（删除后为 false，撤销删除再置回）
        /// </summary>
        public bool IsExist = true;

        /// <summary>
        /// 元素创建时所在的画面（点阵笔双画面）
        /// </summary>
        public int DrawWinFormType = 0;

        /// <summary>
        /// 上一次记录的区域
        /// </summary>
        public RECTTEXT BeforeBound;

        public Rectangle rect;

        /// <summary>
        /// Pen data of a stroke element. ModifyProps changes its color or width only when it is
        /// non-null.
        /// </summary>
        public DrawObject dobj;

        public ImgData imgData;

        /// <summary>
        /// The element's undo/redo history. It is created on the first recorded property change,
        /// and BackAOpt and FrontAOpt do nothing while it is null.
        /// </summary>
        public DrawObjectEraseData drawObjModifyData;
        #endregion

        public CEditbase()
        {
        }

        /// <summary>
        /// 擦除打断：把被打断的元素名通知出去
        /// </summary>
        public static void EraseDataAPT(List<string> ctrlNames)
        {
            // The list of element names is passed as the sender, with null event args.
            E_DataBreakHandler?.Invoke(ctrlNames, null);
        }

        #region 可重写
        public virtual bool IsHit(Point point)
        {
            // The point arrives in screen coordinates (the canvas passes PointToScreen). It is
            // converted into parent coordinates before comparing it with Bounds; without a parent
            // it is compared unchanged.
            return this.Bounds.Contains(this.Parent != null ? this.Parent.PointToClient(point) : point);
        }

        public virtual void InstalMouseEnvet()
        {
        }

        public virtual void UnInstalMouseEnvet()
        {
        }

        public virtual void FocusOn()
        {
            this.isSel = true;
            // The element is made visible and brought to the front, so a selected element sits
            // above its siblings and receives the mouse.
            this.Visible = true;
            this.BringToFront();
            this.Invalidate();
        }

        public virtual void LoseFocus()
        {
            this.isSel = false;
            this.Invalidate();
        }

        public virtual void CancelSel()
        {
            this.isSel = false;
        }

        /// <summary>
        /// 把元素画到页图上
        /// </summary>
        public virtual void DrawParentImg(Graphics g, Bitmap bit)
        {
        }

        /// <summary>
        /// 修改颜色/粗细：非撤销恢复时记入历史并通知
        /// </summary>
        public virtual void ModifyProps(ElemtProp elemtProp, bool isBackFront = false)
        {
            if (this.dobj != null)
            {
                // A Color of -1 means the color is left unchanged.
                if (elemtProp.Color != -1) this.dobj.PenColor = Color.FromArgb(elemtProp.Color);
                // Width is applied only when the step carries no color, so one step changes either
                // color or width. Color -1 with Width 3 sets width 3; any color with Width 3
                // changes only the color.
                if (elemtProp.Width > 0 && elemtProp.Color == -1) this.dobj.PenWidth = elemtProp.Width;
                this.Invalidate();
            }
            // Undo and redo pass isBackFront true, so replaying a step neither grows the history
            // nor raises E_DataChangHandler.
            if (!isBackFront)
            {
                if (this.drawObjModifyData == null) this.drawObjModifyData = new DrawObjectEraseData();
                this.drawObjModifyData.Add(elemtProp);
                E_DataChangHandler?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual void ModifyDrawData(OnceEraseData onceerasedata, bool isErase = false)
        {
        }

        public virtual void ModifyText(string text)
        {
        }

        /// <summary>
        /// 撤销一步
        /// </summary>
        public virtual void BackAOpt(MODIFYPROP modifyprop)
        {
            if (drawObjModifyData == null) return;
            switch (modifyprop)
            {
                case MODIFYPROP.MODIFY_DRAW_ELE:
                    // Undo passes isErase false and redo passes true, for the same recorded erase
                    // data.
                    ModifyDrawData(drawObjModifyData.GetBackEraseData(), false);
                    break;
                case MODIFYPROP.MODIFY_BOND:
                    // Undoing a bounds step marks the element as existing again, so SetBound shows
                    // it and a deletion can be reverted. Redo leaves IsExist as it is.
                    IsExist = true;
                    SetBound(drawObjModifyData.GetBackBounds());
                    break;
                case MODIFYPROP.MODIFY_DATA:
                    ModifyProps(drawObjModifyData.GetBackElePros(), true);
                    break;
                case MODIFYPROP.MODIFY_TEXT:
                    ModifyText(drawObjModifyData.GetBackText());
                    break;
            }
        }

        /// <summary>
        /// 恢复一步
        /// </summary>
        public virtual void FrontAOpt(MODIFYPROP modifyprop)
        {
            if (drawObjModifyData == null) return;
            switch (modifyprop)
            {
                case MODIFYPROP.MODIFY_DRAW_ELE:
                    ModifyDrawData(drawObjModifyData.GetFrontEraseData(), true);
                    break;
                case MODIFYPROP.MODIFY_BOND:
                    SetBound(drawObjModifyData.GetFrontBounds());
                    break;
                case MODIFYPROP.MODIFY_DATA:
                    ModifyProps(drawObjModifyData.GetFrontElePros(), true);
                    break;
                case MODIFYPROP.MODIFY_TEXT:
                    ModifyText(drawObjModifyData.GetFrontText());
                    break;
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 双击选中
        /// </summary>
        protected void CEditPic_Click(object sender, EventArgs e)
        {
            if (!this.isSel)
            {
                this.FocusOn();
                this.InstalMouseEnvet();
            }
        }

        /// <summary>
        /// 区域变化：中心控件留 10 像素边框，删除按钮在右上角
        /// </summary>
        protected void CEditPic_SizeChanged(object sender, EventArgs e)
        {
            // The size check keeps the center control's size positive after a 10-pixel margin on
            // each side: a 100x60 element gives a center of (10, 10, 80, 40).
            if (this.CenterCtrl != null && this.Width > 20 && this.Height > 20)
                this.CenterCtrl.Bounds = new Rectangle(10, 10, this.Width - 20, this.Height - 20);
            if (this.bdelbut != null)
                this.bdelbut.Location = new Point(this.Width - this.bdelbut.Width, 0);
        }

        /// <summary>
        /// 鼠标拖动得到的新区域
        /// </summary>
        protected void TopMouseMoveCtrl_EPicRecieveRectHandler(Rectangle rectcopy)
        {
            this.Bounds = rectcopy;
            // Only the new area of the parent is repainted.
            this.Parent?.Invalidate(this.Bounds);
        }

        /// <summary>
        /// 删除：从画板移除（EditCtrl 在 ControlRemoved 中记为删除一步）
        /// </summary>
        protected virtual void Bdel_Click(object sender, EventArgs e)
        {
            // Mouse handlers are detached before removal. Removing the element from the parent is
            // what registers the deletion.
            this.UnInstalMouseEnvet();
            this.isSel = false;
            this.Parent?.Controls.Remove(this);
        }
        #endregion

        private void SetBound(RECTTEXT ret)
        {
            this.Bounds = new Rectangle(ret.Left, ret.Top, ret.Width, ret.Height);
            // Visibility follows IsExist, so a step applied to a deleted element keeps it hidden.
            this.Visible = IsExist;
            this.Invalidate();
        }
    }
}
