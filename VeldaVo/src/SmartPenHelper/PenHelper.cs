/*
 * Maps a pen coordinate on a given paper to an E_PEN_ACTION and, for drawing points, rewrites the
 * coordinate relative to the drawing area. Page layouts and hit tests come from
 * PaperActionFactory, and one shared instance is created lazily under a lock.
 */
using VeldaVo.SmartPenHelper.Factory;

namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// 智慧筆動作
    /// </summary>
    public class PenHelper
    {
        #region Singleton
        private static readonly object syncObj = new object();
        /// <summary>
        /// 實作單例模式
        /// </summary>
        private static PenHelper _instance { get; set; }
        public static PenHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new PenHelper();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        private PenHelper() { }

        /// <summary>
        /// 取得筆的動作
        /// </summary>
        /// <param name="paperID"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        internal E_PEN_ACTION GetPenAction(int paperID, ref double x, ref double y)
        {
            E_PEN_ACTION pen = E_PEN_ACTION.None;
            PaperPage paperPage = PaperActionFactory.Instance.GetPaper(paperID);
            // An unknown paper ID leaves the result at None and x and y untouched.
            if (paperPage != null)
            {
                pen = PaperActionFactory.Instance.GetPenAction(paperPage, x, y);
                if (pen == E_PEN_ACTION.Draw)
                {
                    //取出實際繪圖座標
                    x = x - paperPage.DrawLeft;
                    // Only Draw points are shifted, and through the ref parameters the caller's
                    // own variables change: on the small page x 50 and y 20 become about 48.03 and
                    // 7.53.
                    y = y - paperPage.RibbonBottom;
                }
            }
            return pen;
        }


    }
}
