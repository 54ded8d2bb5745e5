/*
 * Holds paging arithmetic for a list and the theme objects of the recorder view. PageModal derives
 * the page count from the item count and the page size, and Resize finds the page that holds the
 * selected item. Theme groups RecordViewTheme (header bitmaps and colours) with GraphicToolsTheme
 * (drawing tool buttons). GraphicDrawButtonModel keeps its colour index, colour and selected
 * bitmap in step through a list of colour and bitmap entries. Setting either the index or the
 * bitmap updates the other two.
 */
using System.Collections.Generic;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using System.Drawing;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Core.Model.UIObject
{
    public class PageModal
    {
        /// <summary>
        /// PageCount is computed at once; CurPageNum is set here only when there are no items.
        /// </summary>
        public PageModal(int pageContentCount, int pageEachCount)
        {
            PageContentCount = pageContentCount;
            PageEachCount = pageEachCount;
            GetData();
        }
        /// <summary>
        /// Only PageCount is recomputed; CurPageNum keeps its old value until Resize derives it
        /// again from SelectIndex.
        /// </summary>
        public void Refresh(int pagesize)
        {
            PageEachCount = pagesize;
            GetData();
        }
        public void Resize()
        {
            // -1 means nothing is selected, and the current page is then left unchanged.
            if (SelectIndex == -1) return;
            // This computes the 1-based page by rounding up. With SelectIndex 9 and 5 items per
            // page, 10/5 = 2 with no remainder, giving page 2. With SelectIndex 10, 11/5 = 2 with
            // remainder 1, giving page 3.
            CurPageNum = (SelectIndex + 1) / PageEachCount;
            if ((SelectIndex + 1) % PageEachCount == 0)
            {
            }
            else CurPageNum += 1;
        }

        public int CurPageNum { get; set; }

        #region 属性
        public int PageCount { get; set; }
        public int PageContentCount { get; set; }
        public int PageEachCount { get; set; }
        public int SelectIndex { get; set; }

        protected virtual void GetData()
        {
            // A page size of zero is raised to 1 so the divisions below cannot divide by zero.
            if (PageEachCount == 0)
                PageEachCount = 1;
            // An empty list still reports one page and sits on page 1.
            if (PageContentCount == 0)
            {
                PageEachCount = 1;
                PageCount = 1;
                CurPageNum = 1;
            }
            else
            {
                // The division rounds up: 23 items at 10 per page give 2, and the remainder adds a
                // third page.
                PageCount = PageContentCount / PageEachCount;
                if (PageContentCount % PageEachCount != 0) PageCount++;
            }
        }

        #endregion
    }

    /// <summary>
    /// Bundles the header theme and the drawing tool theme of the recorder view.
    /// </summary>
    class Theme
    {
        public Theme() { }

        internal RecordViewTheme RecordViewThem { get; set; } = new RecordViewTheme();
        internal GraphicToolsTheme GraphicToolsTheme { get; set; } = new GraphicToolsTheme();
    }

    class RecordViewTheme
    {
        public RecordViewTheme() { }

        /// <summary>
        /// Defaults are bitmaps from the project resources, with an on and an off image for each
        /// header toggle.
        /// </summary>
        internal Bitmap BitHeadBtnVideoOn { get; set; } = Properties.Resources.Machine_MenuVideoOn;
        internal Bitmap BitHeadBtnVideoOff { get; set; } = Properties.Resources.Machine_MenuVideoOff;
        internal Bitmap BitHeadBtnMicrophoneOn { get; set; } = Properties.Resources.Machine_MenuMicrophoneOn;
        internal Bitmap BitHeadBtnMicrophoneOff { get; set; } = Properties.Resources.Machine_MenuMicrophoneOff;
        internal Bitmap BitHeadBtnSmartPenOn { get; set; } = Properties.Resources.Machine_MenuSmartPenOn;
        internal Bitmap BitHeadBtnSmartPenOff { get; set; } = Properties.Resources.Machine_MenuSmartPenOff;
        internal Bitmap BitHeadLblLine { get; set; } = Properties.Resources.LblLineTint;

        internal Color HeadForeColor { get; set; } = Color.Black;
        internal Color HeadBackColor { get; set; } = Color.FromArgb(240, 240, 240);
        internal Color HeadCmbLanguageForeColor { get; set; } = ColorTranslator.FromHtml("#333333");
        internal Color HeadCmbLanguageBackColor { get; set; } = ColorTranslator.FromHtml("#FFFFFF");
        internal Color HeadCmbLanguageUnSelColor { get; set; } = ColorTranslator.FromHtml("#DADADA");
        internal Color HeadCmbLanguageSelColor { get; set; } = Color.FromArgb(230, 242, 255);
    }

    class GraphicToolsTheme
    {
        public GraphicToolsTheme() { }

        internal GraphicButtonModel GraphicPointer { get; set; }
        internal GraphicDrawButtonModel GraphicPen { get; set; }
        internal GraphicDrawButtonModel GraphicMarker { get; set; }
        internal GraphicButtonModel GraphicTouch { get; set; }
        internal GraphicButtonModel GraphicEraser { get; set; }
        internal GraphicButtonModel GraphicLine { get; set; }
        internal GraphicButtonModel GraphicEllipse { get; set; }
        internal GraphicButtonModel GraphicRectangle { get; set; }
        internal GraphicButtonModel GraphicText { get; set; }
        internal GraphicButtonModel GraphicImage { get; set; }
        internal GraphicButtonModel GraphicBackground { get; set; }
        /// <summary>
        /// The list starts empty, and each tool button property stays null until it is assigned.
        /// </summary>
        internal List<GraphicButtonModel> LstGraphicTools { get; set; } = new List<GraphicButtonModel>();
    }

    class GraphicButtonModel
    {
        public GraphicButtonModel() { }
        internal virtual string Name { get; set; }
        internal virtual Bitmap BitSelect { get; set; }
        internal virtual Bitmap BitUnselect { get; set; }
    }

    /// <summary>
    /// 涂鸦工具按钮属性，含Pen、Marker
    /// </summary>
    class GraphicDrawButtonModel : GraphicButtonModel
    {
        /// <summary>
        /// Only the ColorIndex and BitSelect setters below change this, so it always follows the
        /// selected list entry.
        /// </summary>
        internal Color Color { get; private set; }

        private int colorIndex;
        internal int ColorIndex
        {
            get => colorIndex;
            set
            {
                colorIndex = value;
                // value is used as a position in LstColorBit, not as an entry's ColorIndex value;
                // a position outside the list throws ArgumentOutOfRangeException.
                Color = LstColorBit[colorIndex].Color;
                // This goes through the BitSelect override, which looks the bitmap up again and
                // sets colorIndex to the matching entry's ColorIndex.
                BitSelect = LstColorBit[colorIndex].BitSelect;
            }
        }

        private Bitmap bitSelect;
        internal override Bitmap BitSelect
        {
            get => bitSelect;
            set
            {
                bitSelect = value;
                foreach (var i in LstColorBit)
                {
                    // Entries match by bitmap reference. If several entries share a bitmap, the
                    // last one wins; with no match, colorIndex and Color stay as they were.
                    if (i.BitSelect != bitSelect) continue;
                    colorIndex = i.ColorIndex;
                    Color = i.Color;
                }
            }
        }
        private List<RecordViewGraphicDrawColorBitmapModel> LstColorBit { get; set; }
        /// <summary>
        /// Leaves LstColorBit null, so setting ColorIndex or BitSelect on such an instance would
        /// fail.
        /// </summary>
        private GraphicDrawButtonModel() { }
        internal GraphicDrawButtonModel(List<RecordViewGraphicDrawColorBitmapModel> ColorBit)
        {
            LstColorBit = ColorBit;
            // The list needs at least five entries. The fifth entry's ColorIndex is then used as a
            // list position by the setter to pick the starting colour.
            ColorIndex = ColorBit[4].ColorIndex;
        }
    }

    /// <summary>
    /// One selectable colour for a draw tool: the colour, its index, and the bitmap shown when it
    /// is selected.
    /// </summary>
    class RecordViewGraphicDrawColorBitmapModel
    {
        internal Color Color { get; set; }
        internal int ColorIndex { get; set; }
        internal Bitmap BitSelect { get; set; }
        public RecordViewGraphicDrawColorBitmapModel() { }
    }
}
