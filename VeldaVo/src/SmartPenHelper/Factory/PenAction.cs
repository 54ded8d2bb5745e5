/*
 * Decides which button on a page's top strip an X coordinate hits. Each subclass tests one button,
 * reading its edges from the PaperPage. It answers its own E_PEN_ACTION when the point lies on
 * that button and Ribbon otherwise, so Ribbon from any one of them only means "not this button".
 * PenNone instead tests the whole strip, answering Ribbon inside it and None outside. Save-upload,
 * pointer and yellow exist only on PaperPageMedium, so on any other page those classes always
 * answer Ribbon.
 */
namespace VeldaVo.SmartPenHelper.Factory
{
    /// <summary>
    /// 筆的動作
    /// </summary>
    internal abstract class PenAction
    {
        /// <summary>
        /// 取得畫布部分的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal abstract E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint);
        /// <summary>
        /// 是否為指定的按鈕部分的落點
        /// </summary>
        /// <param name="btnLeft"></param>
        /// <param name="btnRight"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        protected virtual bool IsButton(double btnLeft, double btnRight, double XPoint)
        {
            // Both edges count as on the button: on the small page, X 10.824 and X 18.042 both hit
            // Start. Derived classes may override this test.
            return btnLeft <= XPoint && XPoint <= btnRight;
        }
    }
    /// <summary>
    /// 實作繪圖部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.None)]
    internal class PenNone : PenAction
    {
        /// <summary>
        /// 取得畫布部分的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // Bounds are exclusive here, unlike IsButton: an X exactly at BtnStartLeft gives None
            // from this class while PenStart still reports Start. Points in the gaps between
            // buttons, such as 18.05–22.63 on the small page, come back as Ribbon.
            double Left = paperPage.BtnStartLeft;
            double Right = paperPage.BtnPageDownRight;

            if (XPoint <= Left || Right <= XPoint)
                return E_PEN_ACTION.None;
            return E_PEN_ACTION.Ribbon;
        }
    }

    /// <summary>
    /// 實作開始按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.Start)]
    internal class PenStart : PenAction
    {
        /// <summary>
        /// 取得開始按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // On the small page Start covers about 10.82–18.04, so an X of 20 lies in the
            // following gap and gives Ribbon.
            double Left = paperPage.BtnStartLeft;
            double Right = paperPage.BtnStartRight;
            if (IsButton(Left, Right, XPoint))
                return E_PEN_ACTION.Start;
            return E_PEN_ACTION.Ribbon;
        }
    }

    /// <summary>
    /// 實作暫停按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.Pause)]
    internal class PenPause : PenAction
    {
        /// <summary>
        /// 取得暫停按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // Pause covers about 22.63–29.85 on the small page and 19.23–24.48 on the medium one.
            double Left = paperPage.BtnPauseLeft;
            double Right = paperPage.BtnPauseRight;
            if (IsButton(Left, Right, XPoint))
                return E_PEN_ACTION.Pause;
            return E_PEN_ACTION.Ribbon;
        }
    }

    /// <summary>
    /// 實作結束按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.Stop)]
    internal class PenStop : PenAction
    {
        /// <summary>
        /// 取得結束按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // Stop covers about 34.44–41.66 on the small page and 28.01–33.26 on the medium one.
            double Left = paperPage.BtnStopLeft;
            double Right = paperPage.BtnStopRight;
            if (IsButton(Left, Right, XPoint))
                return E_PEN_ACTION.Stop;
            return E_PEN_ACTION.Ribbon;
        }
    }

    /// <summary>
    /// 實作儲存上傳按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.SaveUpload)]
    internal class PenSaveUpload : PenAction
    {
        /// <summary>
        /// 取得儲存上傳按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // The as-cast yields null for the small page or any other non-medium page, which then
            // falls through to Ribbon; on the medium page the button spans about 36.79–42.04.
            PaperPageMedium paper = paperPage as PaperPageMedium;
            if (paper != null)
            {
                double Left = paper.BtnSaveUploadLeft;
                double Right = paper.BtnSaveUploadRight;
                if (IsButton(Left, Right, XPoint))
                    return E_PEN_ACTION.SaveUpload;
                return E_PEN_ACTION.Ribbon;
            }
            else
            {
                return E_PEN_ACTION.Ribbon;
            }
        }
    }

    /// <summary>
    /// 實作指標按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.Pointer)]
    internal class PenPointer : PenAction
    {
        /// <summary>
        /// 取得指標按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // Also medium-only; there the pointer button spans about 62.51–67.76.
            PaperPageMedium paper = paperPage as PaperPageMedium;
            if (paper != null)
            {
                double Left = paper.BtnPointerLeft;
                double Right = paper.BtnPointerRight;
                if (IsButton(Left, Right, XPoint))
                    return E_PEN_ACTION.Pointer;
                return E_PEN_ACTION.Ribbon;
            }
            else
            {
                return E_PEN_ACTION.Ribbon;
            }
        }
    }

    /// <summary>
    /// 實作紅色按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.PenRed)]
    internal class PenPenRed : PenAction
    {
        /// <summary>
        /// 取得紅色按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // Works on both page types because the red edges live on the base class: about
            // 86.27–93.49 on the small page and 71.29–76.54 on the medium one.
            double Left = paperPage.BtnRedLeft;
            double Right = paperPage.BtnRedRight;
            if (IsButton(Left, Right, XPoint))
                return E_PEN_ACTION.PenRed;
            return E_PEN_ACTION.Ribbon;
        }
    }

    /// <summary>
    /// 實作黃色按鈕部分
    /// </summary>
    [PenActionAttribute(E_PEN_ACTION.PenYellow)]
    internal class PenPenYellow : PenAction
    {
        /// <summary>
        /// 取得黃色按鈕的落點
        /// </summary>
        /// <param name="paperPage"></param>
        /// <param name="XPoint"></param>
        /// <returns></returns>
        internal override E_PEN_ACTION GetPaperButton(PaperPage paperPage, double XPoint)
        {
            // Medium-only like save-upload; the yellow button spans about 77.97–83.21, just right
            // of red.
            PaperPageMedium paper = paperPage as PaperPageMedium;
            if (paper != null)
            {
                double Left = paper.BtnYellowLeft;
                double Right = paper.BtnYellowRight;
                if (IsButton(Left, Right, XPoint))
                    return E_PEN_ACTION.PenYellow;
                return E_PEN_ACTION.Ribbon;
            }
            else
            {
                return E_PEN_ACTION.Ribbon;
            }
        }
    }
}
