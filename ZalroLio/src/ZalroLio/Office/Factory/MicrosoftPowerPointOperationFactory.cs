/*
 * Drives a Microsoft PowerPoint slide show through COM interop. ObjApp is the state every method
 * checks: when it is null no PowerPoint instance is held, so each operation does nothing or
 * returns a default, and Open2007 and Auto will not start while it is set. Open2007 starts a show
 * and returns, after which navigation, pointer, ink and handle calls act on ObjPresSet's show
 * window. Auto instead runs a timed show, blocks until the show ends, and then quits PowerPoint.
 * The ObjApp_SlideShow* handlers translate PowerPoint show events into SlideState values raised on
 * SendSlideState.
 */
using System;
using System.Drawing;
using PPT = Microsoft.Office.Interop.PowerPoint;
using ObleFen;
using System.Threading;

namespace ZalroLio.Office.Factory
{
    /// <summary>
    /// PPT.exe.Interop操作
    /// </summary>
    public sealed partial class MicrosoftPowerPointOperationFactory : PowerPointOperationFactory
    {
        #region  ＰＰＴ.exe.Interop通用参数
        /// <summary>
        /// Null whenever no PowerPoint instance is held; every public operation tests this before
        /// touching ObjPresSet.
        /// </summary>
        PPT.Application ObjApp { get; set; }

        /// <summary>
        /// The presentation opened by Open2007 or Auto; its SlideShowWindow receives all
        /// navigation, pointer and drawing calls.
        /// </summary>
        PPT.Presentation ObjPresSet { get; set; }

        /// <summary>
        /// Auto polls this collection to learn when the show has ended.
        /// </summary>
        PPT.SlideShowWindows ObjSSWs { get; set; }

        PPT.SlideShowTransition ObjSST { get; set; }

        PPT.SlideShowSettings ObjSSS { get; set; }

        /// <summary>
        /// A range covering every slide, so Auto can give all of them one shared transition.
        /// </summary>
        PPT.SlideRange ObjSldRng { get; set; }

        private int SlideClickindex { get; set; }
        #endregion

        /// <summary>
        /// Pointer types are converted by numeric value, so the local enum must keep PowerPoint's
        /// numbers.
        /// </summary>
        public override PpSlideShowPointerType PointerType
        {
            get
            {
                // Arrow is reported when no instance is held, without any COM call.
                if (ObjApp == null)
                {
                    return PpSlideShowPointerType.ppSlideShowPointerArrow;
                }
                return (PpSlideShowPointerType)ObjPresSet.SlideShowWindow.View.PointerType;
            }
            set
            {
                if (ObjApp != null)
                {
                    ObjPresSet.SlideShowWindow.View.PointerType = (PPT.PpSlideShowPointerType)value;
                }
            }
        }

        /// <summary>
        /// Raised only by the ObjApp_SlideShow* handlers; each checks for a subscriber first.
        /// </summary>
        public override event Action<SlideState> SendSlideState;

        #region 自定义播放的方法
        /// <summary>
        /// 在每页动画停止时，可以根据需要，自行调用Next(),Prev()切换动作
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public void Open2007(string filePath)
        {

            // A second call is ignored while an application is already held; ObjApp is cleared
            // when opening fails here, and by Close.
            if (ObjApp != null)
                return;
            try
            {
                ObjApp = new PPT.Application();
                // Opens the file editable, keeping its title, with no document window and no
                // repair, so once Run starts only the show window appears.
                ObjPresSet = ObjApp.Presentations.Open2007(filePath,
                                                           Microsoft.Office.Core.MsoTriState.msoFalse,
                                                           Microsoft.Office.Core.MsoTriState.msoFalse,
                                                           Microsoft.Office.Core.MsoTriState.msoFalse,
                                                           Microsoft.Office.Core.MsoTriState.msoFalse);
                //选项设置放映属性类 
                ObjSSS = ObjPresSet.SlideShowSettings;
                ////启动播放
                ObjSSS.Run();
            }
            catch (Exception ex)
            {
                // If the application constructor itself threw, ObjApp is still null and there is
                // nothing to quit.
                if (ObjApp != null)
                {
                    // Quits the PowerPoint instance started above before clearing ObjApp, so a
                    // later call can start a fresh one.
                    ObjApp.Quit();
                    ObjApp = null;
                }
                // Failures are logged and not rethrown; a caller can detect one only because
                // ObjApp is left null.
                Logger.SoftwareInfoLog(ex.Message);
            }
        }

        /// <summary>
        /// 自动播放幻灯片
        /// </summary>
        /// <param name="filePath">文件路程</param>
        /// <param name="playTime">播放每页的时间</param>
        public void Auto(string filePath, int playTime)
        {
            if (ObjApp != null)
                return;

            // There is no try/catch here, unlike Open2007, so COM exceptions from starting or
            // opening reach the caller.
            ObjApp = new PPT.Application();
            // Opens the file read-only, keeping its title, and without a document window.
            ObjPresSet = ObjApp.Presentations.Open(filePath, Microsoft.Office.Core.MsoTriState.msoCTrue, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);

            int SldCount = ObjPresSet.Slides.Count;
            // Slide indices are 1-based: for 3 slides Indx is {1, 2, 3}, which selects the whole
            // deck.
            int[] Indx = new int[SldCount];
            for (int i = 0; i < SldCount; i++)
                Indx[i] = i + 1;

            ObjSldRng = ObjPresSet.Slides.Range(Indx);
            // A single transition set on the range makes every slide advance on its own after
            // playTime seconds, using a circle-out entry effect.
            ObjSST = ObjSldRng.SlideShowTransition;
            ObjSST.AdvanceOnTime = Microsoft.Office.Core.MsoTriState.msoCTrue; ;
            ObjSST.AdvanceTime = playTime;
            ObjSST.EntryEffect = PPT.PpEntryEffect.ppEffectCircleOut; //过滤动画,出现自己喜欢的
            ObjSSS = ObjPresSet.SlideShowSettings;
            // The show runs from slide 1 through the last slide.
            ObjSSS.StartingSlide = 1;
            ObjSSS.EndingSlide = SldCount;

            ObjSSS.Run();

            //偷懒写的，异步做播放时，等到播放结束后再继续
            ObjSSWs = ObjApp.SlideShowWindows;
            // Blocks the calling thread, polling every playTime × 100 ms (500 ms when playTime is
            // 5, a tenth of each slide's display time) until no show window is left.
            while (ObjSSWs.Count >= 1)
            {
                Thread.Sleep(playTime * 100);
            }

            // After the show, closing and quitting release PowerPoint, and clearing ObjApp lets
            // Open2007 or Auto run again.
            ObjPresSet.Close();
            ObjApp.Quit();
            ObjApp = null;
        }

        /// <summary>
        /// 幻灯片下一页或连播
        /// </summary>
        public override void SlideNext()
        {
            if (ObjApp == null)
                return;

            // On any slide before the last, remaining animations are played one click at a time
            // before the next slide; on the last slide, Last() is called instead.
            if (ObjPresSet.SlideShowWindow.View.CurrentShowPosition < ObjPresSet.Slides.Count)
            {
                // Example: at click 2 of 3 this calls GotoClick(2) then GotoClick(3); at click 3
                // of 3 it calls GotoClick(3) then Next().
                int clickIndex = SlideClickIndex();
                SlideGotoClick(clickIndex);
                if (clickIndex < SlideClickCount())
                {
                    SlideGotoClick(clickIndex + 1);
                }
                else
                {
                    ObjPresSet.SlideShowWindow.View.Next();
                }
            }
            else
            {
                ObjPresSet.SlideShowWindow.View.Last();
            }
        }

        /// <summary>
        /// 幻灯片上一页
        /// </summary>
        public override void SlidePrevious()
        {
            if (ObjApp == null)
                return;

            ObjPresSet.SlideShowWindow.View.Previous();
        }

        /// <summary>
        /// 清空PPT中划线
        /// </summary>
        /// <returns></returns>
        public override bool ClearClip()
        {
            // False means only that no PowerPoint instance is held.
            if (ObjApp == null)
                return false;

            ObjPresSet.SlideShowWindow.View.EraseDrawing();
            return true;
        }

        /// <summary>
        /// 划线,点到点进行画线
        /// </summary>
        public void SlideDrawLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            if (ObjApp == null)
                return;

            ObjPresSet.SlideShowWindow.View.DrawLine(BeginX, BeginY, EndX, EndY);
        }

        /// <summary>
        /// 改变笔形状，还有一些其他功能
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="pointerType">笔形状</param>
        public override void SlideChangePointer(Color color, PpSlideShowPointerType pointerType = PpSlideShowPointerType.ppSlideShowPointerPen)
        {
            if (ObjApp == null)
                return;

            // The pointer is set to none before the color is written, and then set to the
            // requested type, which defaults to the pen.
            ObjPresSet.SlideShowWindow.View.PointerType = PPT.PpSlideShowPointerType.ppSlideShowPointerNone;
            ObjPresSet.SlideShowWindow.View.PointerColor.RGB = ParseRGB(color); // 颜色不一定需要，当作划线工具使用则无关紧要
            ObjPresSet.SlideShowWindow.View.PointerType = (PPT.PpSlideShowPointerType)pointerType;
        }

        /// <summary>
        /// 更换笔颜色
        /// </summary>
        /// <param name="color">颜色</param>
        public override void SlideChangeColor(Color color)
        {
            if (ObjApp == null)
                return;
            ObjPresSet.SlideShowWindow.View.PointerColor.RGB = ParseRGB(color);
        }

        /// <summary>
        /// 跳转到指定的动画
        /// </summary>
        /// <param name="index">动画标记</param>
        public void SlideGotoClick(int index)
        {
            if (ObjApp == null)
                return;

            ObjPresSet.SlideShowWindow.View.GotoClick(index);
        }

        /// <summary>
        /// 查询该页幻灯片的动画播放到第几个
        /// </summary>
        /// <returns>返回动画播放到第几个</returns>
        public int SlideClickIndex()
        {
            // Returns -1 when nothing is held; SlideNext calls this only after its own ObjApp
            // check.
            if (ObjApp == null)
                return -1;

            return ObjPresSet.SlideShowWindow.View.GetClickIndex();
        }

        /// <summary>
        /// 查询该页幻灯片动画数量
        /// </summary>
        /// <returns>动画数量</returns>
        public int SlideClickCount()
        {
            if (ObjApp == null)
                return -1;
            return ObjPresSet.SlideShowWindow.View.GetClickCount();
        }

        /// <summary>
        /// 取得当前幻灯片的页数
        /// </summary>
        /// <returns>当前页数</returns>
        public int SlidePosition()
        {
            // Returns -1 when nothing is held, which cannot be confused with a 1-based show
            // position.
            if (ObjApp == null)
                return -1;

            return ObjPresSet.SlideShowWindow.View.CurrentShowPosition;
        }

        /// <summary>
        /// 获取幻灯片掌控者
        /// </summary>
        /// <returns></returns>
        public override IntPtr GetSlideHandle()
        {
            if (ObjApp == null)
                return IntPtr.Zero;

            // PowerPoint reports HWND as an int; wrapping it in an IntPtr lets callers pass it to
            // window APIs.
            return new IntPtr(ObjPresSet.SlideShowWindow.HWND);
        }
        #region 幻灯片放映切换转发
        /// <summary>
        /// Forwards the start of a show as Begin; the window argument is not read.
        /// </summary>
        private void ObjApp_SlideShowBegin(PPT.SlideShowWindow Wn)
        {
            if (SendSlideState != null)
            {
                SendSlideState(SlideState.Begin);
            }
        }

        private void ObjApp_SlideShowNextSlide(PPT.SlideShowWindow Wn)
        {
            if (SendSlideState != null)
            {
                SendSlideState(SlideState.Slide);
            }
        }

        private void ObjApp_SlideShowNextClick(PPT.SlideShowWindow Wn, PPT.Effect nEffect)
        {
            // A click raises LastSlide only when the show is on or past the final slide; clicks on
            // earlier slides raise nothing.
            if (ObjPresSet.SlideShowWindow.View.CurrentShowPosition >= ObjPresSet.Slides.Count)
            {
                if (SendSlideState != null)
                {
                    SendSlideState(SlideState.LastSlide);
                }
            }
        }

        private void ObjApp_SlideShowEnd(PPT.Presentation Pres)
        {
            if (SendSlideState != null)
            {
                SendSlideState(SlideState.End);
            }
        }
        #endregion

        /// <summary>
        /// Reads the slide size in points and, for roughly 4:3 decks on Windows version 6.1, widens
        /// the stored slide width by 4/3; the size returned is the one read before that change.
        /// </summary>
        private SizeF SetPowerPointSize()
        {
            float pptWidth = ObjPresSet.PageSetup.SlideWidth;
            float pptHeight = ObjPresSet.PageSetup.SlideHeight;
            // Ratios within 0.05 of 3/4 pass: 720 × 540 gives 0.75 and passes, while 960 × 540
            // gives 0.5625 and does not.
            if (Math.Abs(pptHeight / pptWidth - 0.75) < 0.05)
            {
                if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                {
                    // Example: a width of 720 becomes 960, which with a height of 540 gives a 16:9
                    // slide.
                    ObjPresSet.PageSetup.SlideWidth = ObjPresSet.PageSetup.SlideWidth * 4 / 3;
                }
            }
            return new SizeF(pptWidth, pptHeight);
        }

        /// <summary>
        /// 参数列表为红绿蓝
        /// </summary>
        private int ParseRGB(Color color)
        {
            // Builds PowerPoint's packed color with blue in bits 16–23, green in bits 8–15 and red
            // in bits 0–7, dropping alpha; pure red gives 255 and pure blue gives 16711680.
            return (int)color.B << 16 | ((ushort)color.G << 8) | (ushort)color.R;
            /* PowerPoint中的转换公式
             * B=int(rgb/65536)
             * G=int((rgb-65536*[rgb/65536])/256)  //[ ]中为取整操作
             * R=rgb-65536*(int(rgb/65536))-256*(int((rgb-65536*[rgb/65536])/256))
             */
        }
        #endregion

    }
}
