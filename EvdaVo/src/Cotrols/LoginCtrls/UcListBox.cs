/*
 * A hand-painted list that draws its items itself, in rows Space + Font.Height pixels tall.
 * canSeeIndex is the first item in view and moves with the mouse wheel. mouseShowIndex is the row
 * under the pointer, counted from the top of the view. OnPaint uses both to draw the items and to
 * highlight the hovered row. A click turns the hovered row into SelectedIndex and SelectedItem and
 * raises SelectedIndexChanged, and a visibility change resets the scroll and the hover.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvdaVo.Global;

namespace EvdaVo.Cotrols.LoginCtrls
{
    /// <summary>
    /// 效果同ListBox,使用方法类似
    /// 不同之处:
    ///     1. 内容list为object类型，使用本类需加自己的类型 eg: (string)listitem;
    ///     2. 内容项不分奇偶行颜色
    /// 已实现:
    ///     1. 鼠标选择
    ///     2. 滚轮滚动
    /// </summary>
    public class UcListBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Scroll offset: the index of the item drawn in the top row.
        /// </summary>
        int canSeeIndex = 0;
        /// <summary>
        /// The hovered row, counted from the top of the view; -1 means none.
        /// </summary>
        int mouseShowIndex = -1;
        /// <summary>
        /// The last absolute index that caused a repaint; -2 differs from every item index and from
        /// -1, so the first move over an item repaints.
        /// </summary>
        int beforIndex = -2;

        /// <summary>
        /// The items must be strings, because OnPaint casts each one to string.
        /// </summary>
        public List<object> Items = new List<object>();
        public int SelectedIndex = -1;
        public object SelectedItem = null;
        public int Space = 10;
        public int BeginSp = 10;
        public event System.EventHandler SelectedIndexChanged;

        public UcListBox()
            : base()
        {
            //双缓冲的构件绘制，解决闪烁问题
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.ImeMode = ImeMode.NoControl;
            this.MouseClick += CListBox_MouseClick;
            this.MouseMove += CListBox_MouseMove;
            this.MouseWheel += CListBox_MouseWheel;
            this.VisibleChanged += CListBox_VisibleChanged;
            this.VScroll = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font("微软雅黑", 10f);
            if (ProjectVariables.TxtScaleX > 1f)
            {
                // For example, with TxtScaleX 1.25 the font becomes 10 / 1.25 * 1.4 = 11.2 pt and
                // Space drops from 10 to 8.
                this.Font = new Font(this.Font.Name, this.Font.Size / ProjectVariables.TxtScaleX * 1.4f);//自动设置字体会出现不一致的情况 第一次加载字体发生变化
                Space = (int)(Space / ProjectVariables.TxtScaleX);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // On Windows major version 6 or later with text scaling above 1, the control grows by
            // Space pixels.
            if (System.Environment.OSVersion.Version.Major >= 6 && ProjectVariables.TxtScaleX > 1f)
                this.Height += Space;
        }
        /// <summary>
        /// 内容绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gs = e.Graphics;
            gs.SmoothingMode = SmoothingMode.HighQuality;
            gs.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            gs.DrawRectangle(new Pen(System.Drawing.Color.FromArgb(186, 186, 186), 1), new Rectangle(1, 1, Width - 2, Height - 2));
            // Row i of the view is drawn at y = Space/2 + height*i. With Space 10 and a 21-pixel
            // font, height is 31 and row 2 sits at y 67.
            int height = Space + Font.Height;
            if (Items.Count > 0)
            {
                // The items above and below the hovered row are drawn normally. The hovered row is
                // then filled with SelBkColor and its text redrawn in BlueColor on top. Rows that
                // run past the bottom edge are clipped by the control.
                if (mouseShowIndex != -1 && mouseShowIndex + canSeeIndex < Items.Count)
                {
                    for (int i = 0; i < mouseShowIndex; i++)
                        gs.DrawString((string)Items[i + canSeeIndex], Font, new SolidBrush(ForeColor), new Point(BeginSp, Space / 2 + height * i));

                    for (int i = mouseShowIndex + 1; i < Items.Count - canSeeIndex; i++)
                        gs.DrawString((string)Items[i + canSeeIndex], Font, new SolidBrush(ForeColor), new Point(BeginSp, Space / 2 + height * i));
                    gs.FillRectangle(new SolidBrush(GLobalLogin.SelBkColor), new RectangleF(1.5f, height * mouseShowIndex, Width - 3, height));
                    gs.DrawString((string)Items[mouseShowIndex + canSeeIndex], Font, new SolidBrush(GLobalLogin.BlueColor), new Point(BeginSp, Space / 2 + height * mouseShowIndex));
                }
                else
                {
                    for (int i = canSeeIndex; i < Items.Count; i++)
                        gs.DrawString((string)Items[i], Font, new SolidBrush(ForeColor), new Point(BeginSp, Space / 2 + height * (i - canSeeIndex)));
                }
            }
        }


        private void CListBox_VisibleChanged(object sender, EventArgs e)
        {
            // Resets the scroll and hover so a list that is shown again starts at the top with
            // nothing hovered.
            canSeeIndex = 0;
            mouseShowIndex = -1;
            beforIndex = -2;
        }
        /// <summary>
        /// 鼠标选择ListBox中条目事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CListBox_MouseClick(object sender, MouseEventArgs e)
        {
            GetIndex(e.Location);
            // Clicks below the last item fall outside Items and are ignored.
            if (mouseShowIndex != -1 && mouseShowIndex + canSeeIndex < Items.Count)
            {
                SelectedIndex = mouseShowIndex + canSeeIndex;
                Invalidate();
                if (SelectedIndex != -1)
                    SelectedItem = Items[SelectedIndex];
                // The event is raised with a null sender and null args, so handlers read
                // SelectedIndex or SelectedItem instead.
                SelectedIndexChanged?.Invoke(null, null);
            }
        }
        /// <summary>
        /// 获取鼠标在UserControl中的区域，提供给ON_PAINT使用。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CListBox_MouseMove(object sender, MouseEventArgs e)
        {
            GetIndex(e.Location);
        }
        private void CListBox_MouseWheel(object sender, MouseEventArgs e)
        {
            int length = Items.Count;
            // Scrolls only when there are more than three items. canSeeIndex stays between 0 and
            // Count-3 (0 to 2 for five items), so at least three items remain in view.
            if (length > 3)
            {
                if (e.Delta > 0)
                    canSeeIndex = Math.Max(canSeeIndex - 1, 0);
                else if (e.Delta < 0)
                    canSeeIndex = Math.Min(canSeeIndex + 1, Items.Count - 3);
                Invalidate();
            }
        }
        private void GetIndex(System.Drawing.Point pt)
        {
            int height = Space + Font.Height;
            // The row is Y divided by the row height, so y 70 with height 31 gives row 2. The list
            // repaints only when the item under the pointer changes and that item exists.
            mouseShowIndex = pt.Y / height;
            int index = mouseShowIndex + canSeeIndex;
            if (index != beforIndex && index < Items.Count)
            {
                beforIndex = index;
                Invalidate();
            }
        }
    }
}
