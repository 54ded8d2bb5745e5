/*
 * Describes the printed page layouts in pen-coordinate units: a strip of buttons along the top,
 * then a drawing area. Each page type turns physical distances into coordinate counts by dividing
 * by XVector or YVector. Those factors are the ratio of drawing width or height to the number of
 * coordinate points across it. Every button edge is chained off the previous one, so moving one
 * button shifts all the buttons after it. The stored edges are computed once in each constructor,
 * while the medium page's extra button edges are getters evaluated on every read. Each
 * constructor's PageID matches the number in its PaperPageIDAttribute.
 */
namespace VeldaVo.SmartPenHelper.Factory
{
    /// <summary>
    /// 紙張參數，複寫時執行
    /// </summary>
    internal class PaperPage
    {
        /// <summary>
        /// 紙張ID
        /// </summary>
        internal double PageID { get; set; }
        /// <summary>
        /// 橫向的縮放比例
        /// </summary>
        internal double XVector { get; set; }
        /// <summary>
        /// 縱向的縮放比例
        /// </summary>
        internal double YVector { get; set; }
        /// <summary>
        /// 控制項的上緣
        /// </summary>
        internal double BtnTop { get; set; }
        /// <summary>
        /// 控制項的下緣
        /// </summary>
        internal double BtnBottom { get; set; }
        /// <summary>
        /// 控制項的下緣
        /// </summary>
        internal double RibbonBottom { get; set; }
        /// <summary>
        /// 繪圖的底部
        /// </summary>
        internal double DrawBotton { get; set; }
        /// <summary>
        /// 繪圖的左緣
        /// </summary>
        internal double DrawLeft { get; set; }
        /// <summary>
        /// 繪圖的右緣
        /// </summary>
        internal double DrawRight { get; set; }
        /// <summary>
        /// 開始按鍵的左緣
        /// </summary>
        internal double BtnStartLeft { get; set; }
        /// <summary>
        /// 開始按鍵的右緣
        /// </summary>
        internal double BtnStartRight { get; set; }
        /// <summary>
        /// 暫停按鍵的左緣
        /// </summary>
        internal double BtnPauseLeft { get; set; }
        /// <summary>
        /// 暫停按鍵的右緣
        /// </summary>
        internal double BtnPauseRight { get; set; }
        /// <summary>
        /// 結束按鍵的左緣
        /// </summary>
        internal double BtnStopLeft { get; set; }
        /// <summary>
        /// 結束按鍵的右緣
        /// </summary>
        internal double BtnStopRight { get; set; }

        /// <summary>
        /// 黑色按鈕的左緣
        /// </summary>
        internal double BtnBlackLeft { get; set; }
        /// <summary>
        /// 黑色按鈕的右緣
        /// </summary>
        internal double BtnBlackRight { get; set; }
        /// <summary>
        /// 紅色按鈕的左緣
        /// </summary>
        internal double BtnRedLeft { get; set; }
        /// <summary>
        /// 紅色按鈕的右緣
        /// </summary>
        internal double BtnRedRight { get; set; }
        /// <summary>
        /// 上翻頁按鈕的左緣
        /// </summary>
        internal double BtnPageUpLeft { get; set; }
        /// <summary>
        /// 上翻頁按鈕的右緣
        /// </summary>
        internal double BtnPageUpRight { get; set; }
        /// <summary>
        /// 下翻頁按鈕的左緣
        /// </summary>
        internal double BtnPageDownLeft { get; set; }
        /// <summary>
        /// 下翻頁按鈕的右緣
        /// </summary>
        internal double BtnPageDownRight { get; set; }
    }

    /// <summary>
    /// 實作小型紙張資料
    /// </summary>
    [PaperPageIDAttribute(0)]
    internal class PaperPagePrimary : PaperPage
    {
        /// <summary>
        /// 紙張的寬
        /// </summary>
        private double DrawWidth { get; } = 250;
        /// <summary>
        /// 紙張的高
        /// </summary>
        private double DrawHeight { get; } = 140.070;
        /// <summary>
        /// 繪圖區的X方向落點數
        /// </summary>
        private double XPtCount { get; } = 164;
        /// <summary>
        /// 繪圖區的Y方向落點數
        /// </summary>
        private double YPtCount { get; } = 91.909;
        /// <summary>
        /// 控制項的寬
        /// </summary>
        private double BtnWidth { get { return 11 / XVector; } }
        /// <summary>
        /// 控制項的高
        /// </summary>
        private double BtnHeight { get { return 11 / YVector; } }

        /// <summary>
        /// 建構子
        /// </summary>
        public PaperPagePrimary()
        {
            PageID = 0;
            // XVector = 250 / 164 ≈ 1.5244 and YVector = 140.070 / 91.909 ≈ 1.5240. A physical
            // distance divided by them becomes a coordinate count, e.g. 11 / 1.5240 ≈ 7.218 for
            // the button height.
            XVector = DrawWidth / XPtCount;
            YVector = DrawHeight / YPtCount;

            // The button strip runs from about 3.609 to 10.827 on Y. RibbonBottom adds a 2.5 gap,
            // reaching about 12.467, and the drawing area below spans YPtCount points, ending near
            // 104.376.
            BtnTop = 5.5 / YVector;
            BtnBottom = BtnTop + BtnHeight;

            RibbonBottom = BtnBottom + 2.5 / YVector;
            DrawBotton = RibbonBottom + YPtCount;

            // The drawing area's left edge is 3 / XVector ≈ 1.968 and its right edge 164 points
            // further at about 165.968; PenHelper subtracts DrawLeft and RibbonBottom to move a
            // drawing point to this area's origin.
            DrawLeft = 3 / XVector;
            DrawRight = DrawLeft + XPtCount;

            // Buttons run left to right, each BtnHeight (≈7.218) wide along X, separated by gaps
            // divided by XVector: Start about 10.824–18.042, Pause 22.634–29.852, Stop
            // 34.444–41.662.
            BtnStartLeft = 16.5 / XVector;
            BtnStartRight = BtnStartLeft + BtnHeight;
            BtnPauseLeft = BtnStartRight + 7 / XVector;
            BtnPauseRight = BtnPauseLeft + BtnHeight;
            BtnStopLeft = BtnPauseRight + 7 / XVector;
            BtnStopRight = BtnStopLeft + BtnHeight;


            // A wide 50-unit gap separates the stop button from the black and red pair: Black
            // about 74.462–81.680, Red 86.272–93.490.
            BtnBlackLeft = BtnStopRight + 50 / XVector;
            BtnBlackRight = BtnBlackLeft + BtnHeight;

            BtnRedLeft = BtnBlackRight + 7 / XVector;
            BtnRedRight = BtnRedLeft + BtnHeight;

            // Page up and page down end the strip at about 137.90–145.12 and 149.71–156.93;
            // BtnPageDownRight is the strip's right end that PenNone tests against.
            BtnPageUpLeft = BtnRedRight + 67.7 / XVector;
            BtnPageUpRight = BtnPageUpLeft + BtnHeight;
            BtnPageDownLeft = BtnPageUpRight + 7 / XVector;
            BtnPageDownRight = BtnPageDownLeft + BtnHeight;

        }

       
    }

    /// <summary>
    /// 實作中型紙張資料
    /// </summary>
    [PaperPageIDAttribute(1)]
    internal class PaperPageMedium : PaperPage
    {
        /// <summary>
        /// 紙張的寬
        /// </summary>
        private double DrawWidth { get; } = 250;
        /// <summary>
        /// 紙張的高
        /// </summary>
        private double DrawHeight { get; } = 140.070;
        /// <summary>
        /// 繪圖區的X方向落點數
        /// </summary>
        private double XPtCount { get; } = 164;
        /// <summary>
        /// 繪圖區的Y方向落點數
        /// </summary>
        private double YPtCount { get; } = 91.909;

        /// <summary>
        /// 控制項的寬
        /// </summary>
        private double BtnWidth { get { return 8 / XVector; } }
        /// <summary>
        /// 控制項的高
        /// </summary>
        private double BtnHeight { get { return 8 / YVector; } }

        /// <summary>
        /// 儲存上傳按鈕的左緣
        /// </summary>
        internal double BtnSaveUploadLeft { get { return BtnStopRight + 5.384 / XVector; } }
        /// <summary>
        /// 儲存上傳按鈕的右緣
        /// </summary>
        internal double BtnSaveUploadRight { get { return BtnSaveUploadLeft + BtnWidth; } }

        /// <summary>
        /// 指標按鈕的左緣
        /// </summary>
        internal double BtnPointerLeft { get { return BtnSaveUploadRight + 31.208 / XVector; } }
        /// <summary>
        /// 指標按鈕的右緣
        /// </summary>
        internal double BtnPointerRight { get { return BtnPointerLeft + BtnWidth; } }
        /// <summary>
        /// 黃紙按鈕的左緣
        /// </summary>
        internal double BtnYellowLeft { get { return BtnRedRight + 2.175 / XVector; } }
        /// <summary>
        /// 黃紙按鈕的右緣
        /// </summary>
        internal double BtnYellowRight { get { return BtnYellowLeft + BtnWidth; } }
        /// <summary>
        /// 藍紙按鈕的左緣
        /// </summary>
        internal double BtnBlueLeft { get { return BtnYellowRight + 2.175 / XVector; } }
        /// <summary>
        /// 藍紙按鈕的右緣
        /// </summary>
        internal double BtnBlueRight { get { return BtnBlueLeft + BtnWidth; } }

        /// <summary>
        /// 主要參數組按鈕的左緣
        /// </summary>
        internal double BtnPrimaryThicknessLeft { get { return BtnBlackRight + 5.384 / XVector; } }
        /// <summary>
        /// 主要參數組按鈕的右緣
        /// </summary>
        internal double BtnPrimaryThicknessRight { get { return BtnPrimaryThicknessLeft + BtnWidth; } }
        /// <summary>
        /// 次要參數組按鈕的左緣
        /// </summary>
        internal double BtnMediumThicknessLeft { get { return BtnPrimaryThicknessRight + 2.175 / XVector; } }
        /// <summary>
        /// 次要參數組按鈕的右緣
        /// </summary>
        internal double BtnMediumThicknessRight { get { return BtnMediumThicknessLeft + BtnWidth; } }
        /// <summary>
        /// 高度參數組按鈕的左緣
        /// </summary>
        internal double BtnHighThicknessLeft { get { return BtnMediumThicknessRight + 2.175 / XVector; } }
        /// <summary>
        /// 高度參數組按鈕的右緣
        /// </summary>
        internal double BtnHighThicknessRight { get { return BtnHighThicknessLeft + BtnWidth; } }

        /// <summary>
        /// 上一步按鈕的左緣
        /// </summary>
        internal double BtnUndoLeft { get { return BtnHighThicknessRight + 5.384 / XVector; } }
        /// <summary>
        /// 上一步按鈕的右緣
        /// </summary>
        internal double BtnUndoRight { get { return BtnUndoLeft + BtnWidth; } }

        /// <summary>
        /// 建構子
        /// </summary>
        public PaperPageMedium()
        {
            PageID = 1;
            // Same scale factors as the small page, but buttons are 8 units, so BtnWidth ≈ 5.248
            // and BtnHeight ≈ 5.249.
            XVector = DrawWidth / XPtCount;
            YVector = DrawHeight / YPtCount;

            // The strip runs from about 3.110 to 8.359 on Y. RibbonBottom adds 6.488 / YVector to
            // reach about 12.616, so the drawing area starts at a slightly larger Y than on the
            // small page.
            BtnTop = 4.740 / YVector;
            BtnBottom = BtnTop + BtnHeight;

            RibbonBottom = BtnBottom + 6.488 / YVector;
            DrawBotton = RibbonBottom + YPtCount;

            DrawLeft = 3 / XVector;
            DrawRight = DrawLeft + XPtCount;

            // Start about 10.449–15.697, Pause 19.229–24.477 and Stop 28.009–33.257, with
            // 5.384-unit gaps of about 3.532 points.
            BtnStartLeft = 15.929 / XVector;
            BtnStartRight = BtnStartLeft + BtnWidth;
            BtnPauseLeft = BtnStartRight + 5.384 / XVector;
            BtnPauseRight = BtnPauseLeft + BtnWidth;
            BtnStopLeft = BtnPauseRight + 5.384 / XVector;
            BtnStopRight = BtnStopLeft + BtnWidth;

            // Order matters here: BtnRedLeft reads the getter chain Pointer, SaveUpload,
            // BtnStopRight, so it must run after the stop edges are set. Read any earlier, those
            // getters would build on a BtnStopRight of zero. With the values above, red lands at
            // about 71.29–76.54.
            BtnRedLeft = BtnPointerRight + 5.384 / XVector;
            BtnRedRight = BtnRedLeft + BtnWidth;

            // Black follows the getter chain Blue, Yellow, BtnRedRight, so it has to come after
            // the red edges; it lands at about 91.32–96.56.
            BtnBlackLeft = BtnBlueRight + 2.175 / XVector;
            BtnBlackRight = BtnBlackLeft + BtnWidth;

            // Page up chains through Undo and the three thickness buttons back to BtnBlackRight,
            // so it must come last: page up about 147.95–153.19 and page down 156.73–161.97, the
            // strip's right end for PenNone.
            BtnPageUpLeft = BtnUndoRight + 31.208 / XVector;
            BtnPageUpRight = BtnPageUpLeft + BtnWidth;
            BtnPageDownLeft = BtnPageUpRight + 5.384 / XVector;
            BtnPageDownRight = BtnPageDownLeft + BtnWidth;
        }
    }
}
