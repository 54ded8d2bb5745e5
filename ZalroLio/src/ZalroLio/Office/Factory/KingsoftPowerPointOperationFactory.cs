/*
 * Drives a Kingsoft presentation program's slide show over COM. ObjApp is the state that every
 * method checks: when it is null no application is held, so each operation does nothing or returns
 * a default, and Open2007 and Auto will not start while it is set. Open2007 starts a show and
 * returns, leaving navigation, pen and drawing calls to act on ObjPresSet's show window. Auto runs
 * a timed show, blocks until the show ends, and then releases the application. The
 * ObjApp_SlideShow* handlers translate show events into SlideState values raised on
 * SendSlideState.
 */
using System;
using System.Drawing;
using ObleFen;
using PowerPoint = Kingsoft.Office.Interop.Wppapi;

namespace ZalroLio.Office.Factory
{
    public sealed partial class KingsoftPowerPointOperationFactory : PowerPointOperationFactory
    {
        #region  金山PPT.exe.Interop通用参数
        /// <summary>
        /// Null whenever no application is held; every public operation tests this before touching
        /// ObjPresSet.
        /// </summary>
        PowerPoint.Application ObjApp { get; set; }

        /// <summary>
        /// The presentation opened by Open2007 or Auto; its show window receives all navigation,
        /// pointer and drawing calls.
        /// </summary>
        PowerPoint.Presentation ObjPresSet { get; set; }

        /// <summary>
        /// Auto polls this collection to learn when the show has ended.
        /// </summary>
        PowerPoint.SlideShowWindows ObjSSWs { get; set; }

        PowerPoint.SlideShowTransition ObjSST { get; set; }

        PowerPoint.SlideShowSettings ObjSSS { get; set; }

        /// <summary>
        /// A range covering every slide, so Auto can give all of them one shared transition.
        /// </summary>
        PowerPoint.SlideRange ObjSldRng { get; set; }

        private int SlideClickindex { get; set; }


        #endregion
        #region 通用PPT操作
        /// <summary>
        /// Pointer types are converted by numeric value, so the local enum must keep the same
        /// numbers as the interop enum.
        /// </summary>
        public override PpSlideShowPointerType PointerType
        {
            set
            {
                if (ObjApp != null)
                {
                    ObjPresSet.SlideShowWindow.View.PointerType = (PowerPoint.PpSlideShowPointerType)value;
                }
            }
            get
            {
                // Arrow is reported when no application is held, without any COM call.
                if (ObjApp == null)
                {
                    return PpSlideShowPointerType.ppSlideShowPointerArrow;
                }
                return (PpSlideShowPointerType)ObjPresSet.SlideShowWindow.View.PointerType;
            }
        }

        /// <summary>
        /// Raised only by the ObjApp_SlideShow* handlers; each checks for a subscriber first.
        /// </summary>
        public override event Action<SlideState> SendSlideState;

        #endregion
        #region 自定义播放的方法
        /// <summary>
        /// 在每页动画停止时，可以根据需要，自行调用Next(),Prev()切换动作
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public void Open2007(string filePath)
        {
            // A second call is ignored while an application is held; the catch below clears ObjApp
            // when starting fails.
            if (ObjApp != null)
                return;
            try
            {
                ObjApp = new PowerPoint.Application();
                // All four flags are msoFalse, and the show then starts with the presentation's
                // own show settings, which are not changed here.
                ObjPresSet = ObjApp.Presentations.Open2007(filePath, PowerPoint.MsoTriState.msoFalse,
                                                                   PowerPoint.MsoTriState.msoFalse,
                                                                   PowerPoint.MsoTriState.msoFalse,
                                                                   PowerPoint.MsoTriState.msoFalse);
                //选项设置放映属性类 
                ObjSSS = ObjPresSet.SlideShowSettings;
                ////启动播放
                ObjSSS.Run();
            }
            catch (Exception ex)
            {
                // When the application constructor itself throws, ObjApp is null here.
                if (ObjApp != null)
                    ObjApp.Quit();
                // Cleared even when the constructor itself threw, so a later Open2007 or Auto can
                // try again.
                ObjApp = null;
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

            // There is no try/catch here, unlike Open2007, so exceptions from starting or opening
            // reach the caller.
            ObjApp = new PowerPoint.Application();
            ObjPresSet = ObjApp.Presentations.Open(filePath, PowerPoint.MsoTriState.msoCTrue, PowerPoint.MsoTriState.msoFalse, PowerPoint.MsoTriState.msoFalse);

            int SldCount = ObjPresSet.Slides.Count;
            // Slide indices are 1-based: for 3 slides Indx is {1, 2, 3}, which selects the whole
            // deck.
            int[] Indx = new int[SldCount];
            for (int i = 0; i < SldCount; i++)
                Indx[i] = i + 1;

            ObjSldRng = ObjPresSet.Slides.Range(Indx);
            // A single transition set on the range makes every slide advance on its own after
            // playTime, using a circle-out entry effect.
            ObjSST = ObjSldRng.SlideShowTransition;
            ObjSST.AdvanceOnTime = PowerPoint.MsoTriState.msoCTrue; ;
            ObjSST.AdvanceTime = playTime;
            ObjSST.EntryEffect = PowerPoint.PpEntryEffect.ppEffectCircleOut; //过滤动画,出现自己喜欢的
            ObjSSS = ObjPresSet.SlideShowSettings;
            // The show runs from slide 1 through the last slide.
            ObjSSS.StartingSlide = 1;
            ObjSSS.EndingSlide = SldCount;

            ObjSSS.Run();

            //偷懒写的，异步做播放时，等到播放结束后再继续
            ObjSSWs = ObjApp.SlideShowWindows;
            // Blocks the calling thread, polling every playTime × 100 ms (for example 500 ms when
            // playTime is 5) until no show window is left.
            while (ObjSSWs.Count >= 1)
            {
                System.Threading.Thread.Sleep(playTime * 100);
            }

            // After the show, closing and quitting release the program, and clearing ObjApp lets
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
            // False means only that no application is held.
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
            ObjPresSet.SlideShowWindow.View.PointerType = (PowerPoint.PpSlideShowPointerType)PpSlideShowPointerType.ppSlideShowPointerNone;
            ObjPresSet.SlideShowWindow.View.PointerColor.RGB = ParseRGB(color); // 颜色不一定需要，当作划线工具使用则无关紧要
            ObjPresSet.SlideShowWindow.View.PointerType = (PowerPoint.PpSlideShowPointerType)pointerType;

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
            // Returns -1 when no application is held; SlideNext calls this only after its own
            // ObjApp check.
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
            // Returns -1 when no application is held, which cannot be confused with a 1-based show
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

            // The integer HWND is wrapped in an IntPtr so callers can pass it to window APIs; the
            // value is IntPtr.Zero when nothing is open.
            return new IntPtr(ObjPresSet.SlideShowWindow.HWND);
        }
        #endregion

        #region 幻灯片放映切换转发
        /// <summary>
        /// Forwards the start of a show as Begin; the window argument is not read.
        /// </summary>
        private void ObjApp_SlideShowBegin(PowerPoint.SlideShowWindow Wn)
        {
            if (SendSlideState != null)
            {
                SendSlideState(SlideState.Begin);
            }
        }

        private void ObjApp_SlideShowNextSlide(PowerPoint.SlideShowWindow Wn)
        {
            if (SendSlideState != null)
            {
                SendSlideState(SlideState.Slide);
            }
        }

        private void ObjApp_SlideShowNextClick(PowerPoint.SlideShowWindow Wn, PowerPoint.Effect nEffect)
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

        private void ObjApp_SlideShowEnd(PowerPoint.Presentation Pres)
        {
            if (SendSlideState != null)
            {
                SendSlideState(SlideState.End);
            }
        }
        #endregion

        /// <summary>
        /// Reads the slide size and, for roughly 4:3 decks on Windows version 6.1, widens the
        /// stored slide width by 4/3; the size returned is the one read before that change.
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
            // Puts blue in bits 16–23, green in bits 8–15 and red in bits 0–7, and drops alpha;
            // pure red (255,0,0) gives 255 and pure blue (0,0,255) gives 16711680.
            return (int)color.B << 16 | ((ushort)color.G << 8) | (ushort)color.R;
            /* PowerPoint中的转换公式
             * B=int(rgb/65536)
             * G=int((rgb-65536*[rgb/65536])/256)  //[ ]中为取整操作
             * R=rgb-65536*(int(rgb/65536))-256*(int((rgb-65536*[rgb/65536])/256))
             */
        }
    }
}
