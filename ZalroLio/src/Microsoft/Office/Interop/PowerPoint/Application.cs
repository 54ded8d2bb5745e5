// Stand-in for the PowerPoint program (its COM server is absent on Mono and Linux): the
// application objects ZalroLio calls, with the members it calls, on a slide show kept in memory.
// A deck is read from its .pptx (slide count, the click-started animations of each slide, slide
// size); the show moves through slides and clicks as PowerPoint's does and raises the same
// application events. Nothing is drawn on screen. WPS Presentation has the same object model: the build
// compiles this file again in Kingsoft.Office.Interop.Wppapi (ZalroLio.csproj) as WPS's stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Pointer kinds a show view can be set to; a new view starts with AutoArrow.
    /// </summary>
    public enum PpSlideShowPointerType
    {
        ppSlideShowPointerNone = 0,
        ppSlideShowPointerArrow = 1,
        ppSlideShowPointerPen = 2,
        ppSlideShowPointerAlwaysHidden = 3,
        ppSlideShowPointerAutoArrow = 4,
        ppSlideShowPointerEraser = 5
    }

    /// <summary>
    /// Entry effects a slide transition can hold; SlideShowTransition only stores the value.
    /// </summary>
    public enum PpEntryEffect
    {
        ppEffectNone = 0,
        ppEffectCircleOut = 3845
    }

    /// <summary>
    /// Root object that owns the open presentations and the running show windows. The internal
    /// Raise methods, called by the settings and the views, fire its four show events.
    /// </summary>
    public class Application
    {
        public event EApplication_SlideShowBeginEventHandler SlideShowBegin;
        public event EApplication_SlideShowNextSlideEventHandler SlideShowNextSlide;
        public event EApplication_SlideShowNextClickEventHandler SlideShowNextClick;
        public event EApplication_SlideShowEndEventHandler SlideShowEnd;

        public Presentations Presentations { get; }
        public SlideShowWindows SlideShowWindows { get; } = new SlideShowWindows();

        public Application()
        {
            Presentations = new Presentations(this);
        }

        /// <summary>
        /// ToList copies the list first, because each Close removes its presentation from Opened
        /// during the loop and ends any running show.
        /// </summary>
        public void Quit()
        {
            foreach (Presentation presentation in Presentations.Opened.ToList())
                presentation.Close();
        }

        internal void RaiseBegin(SlideShowWindow wn) => SlideShowBegin?.Invoke(wn);
        internal void RaiseNextSlide(SlideShowWindow wn) => SlideShowNextSlide?.Invoke(wn);
        /// <summary>
        /// Each click event carries a new, empty Effect.
        /// </summary>
        internal void RaiseNextClick(SlideShowWindow wn) => SlideShowNextClick?.Invoke(wn, new Effect());
        internal void RaiseEnd(Presentation pres) => SlideShowEnd?.Invoke(pres);
    }

    /// <summary>
    /// Keeps the presentations opened through this application, in opening order, until each one is
    /// closed.
    /// </summary>
    public class Presentations
    {
        private readonly Application app;
        internal List<Presentation> Opened { get; } = new List<Presentation>();

        internal Presentations(Application app)
        {
            this.app = app;
        }

        /// <summary>
        /// The tri-state flags are accepted but ignored. A file that is missing or is not a zip
        /// throws in the Presentation constructor, before anything is added to Opened.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            var presentation = new Presentation(app, FileName);
            Opened.Add(presentation);
            return presentation;
        }

        /// <summary>
        /// Behaves the same as Open; OpenAndRepair has no effect.
        /// </summary>
        public Presentation Open2007(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow, MsoTriState OpenAndRepair)
        {
            return Open(FileName, ReadOnly, Untitled, WithWindow);
        }
    }

    public class Presentation
    {
        internal Application App { get; }
        /// <summary>Click-started animations of each slide, slide 1 first.</summary>
        internal List<int> Clicks { get; } = new List<int>();

        public string FullName { get; }
        public Slides Slides { get; }
        public PageSetup PageSetup { get; }
        public SlideShowSettings SlideShowSettings { get; }
        /// <summary>The running show's window; null when no show runs.</summary>
        public SlideShowWindow SlideShowWindow { get; internal set; }

        /// <summary>
        /// Reads the slide count, the click animations of each slide and the slide size from the
        /// package. The size stays 720 by 540 points when presentation.xml gives none.
        /// </summary>
        internal Presentation(Application app, string fileName)
        {
            App = app;
            FullName = fileName;
            float width = 720, height = 540;
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                // Keyed by the number in the file name, so slides sort by number (slide10 after
                // slide9) and not in zip order.
                var slides = new SortedDictionary<int, int>();
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    // The anchored pattern matches only slide XML directly under ppt/slides, so
                    // files such as ppt/slides/_rels/slide1.xml.rels are skipped. A slide's value
                    // is its count of clickEffect nodes.
                    Match slide = Regex.Match(entry.FullName, @"^ppt/slides/slide(\d+)\.xml$");
                    if (slide.Success)
                        slides[int.Parse(slide.Groups[1].Value)] = Regex.Matches(Read(entry), "nodeType=\"clickEffect\"").Count;
                    else if (entry.FullName == "ppt/presentation.xml")
                    {
                        // Matches only when cx comes before cy in the sldSz element. For example,
                        // cx="9144000" cy="6858000" gives 720 by 540 points.
                        Match size = Regex.Match(Read(entry), "<p:sldSz[^>]*cx=\"(\\d+)\"[^>]*cy=\"(\\d+)\"");
                        if (size.Success)
                        {
                            // EMU: 12700 to the point.
                            width = long.Parse(size.Groups[1].Value) / 12700f;
                            height = long.Parse(size.Groups[2].Value) / 12700f;
                        }
                    }
                }
                // Index i of Clicks belongs to the i-th slide in number order, and gaps are closed
                // up. With slide1 and slide3, slide3 becomes the second slide.
                Clicks.AddRange(slides.Values);
            }
            Slides = new Slides(this);
            PageSetup = new SlidePageSetup { SlideWidth = width, SlideHeight = height };
            SlideShowSettings = new SlideShowSettings(this);
        }

        private static string Read(ZipArchiveEntry entry)
        {
            using (var reader = new StreamReader(entry.Open()))
                return reader.ReadToEnd();
        }

        /// <summary>The stand-in changes nothing in the deck (ink is not kept), so nothing is written.</summary>
        public void Save()
        {
        }

        /// <summary>
        /// Ends a running show first, so SlideShowEnd is raised, and then removes the presentation
        /// from Opened.
        /// </summary>
        public void Close()
        {
            SlideShowWindow?.View.End();
            App.Presentations.Opened.Remove(this);
        }

        private class SlidePageSetup : PageSetup
        {
            public float SlideHeight { get; set; }
            public float SlideWidth { get; set; }
        }
    }

    public class Slides
    {
        private readonly Presentation presentation;

        internal Slides(Presentation presentation)
        {
            this.presentation = presentation;
        }

        /// <summary>
        /// One slide for each entry of Clicks, so slides are counted from the package's slide
        /// files.
        /// </summary>
        public int Count => presentation.Clicks.Count;

        public SlideRange Range(object Index)
        {
            return new SlideRange();
        }
    }

    public class SlideRange
    {
        public SlideShowTransition SlideShowTransition { get; } = new SlideShowTransition();
    }

    public class SlideShowTransition
    {
        public MsoTriState AdvanceOnTime { get; set; }
        public float AdvanceTime { get; set; }
        public PpEntryEffect EntryEffect { get; set; }
    }

    public class SlideShowSettings
    {
        private readonly Presentation presentation;

        internal SlideShowSettings(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public int StartingSlide { get; set; } = 1;
        public int EndingSlide { get; set; }

        /// <summary>
        /// Starts the show on StartingSlide: SlideShowBegin, then SlideShowNextSlide for the first
        /// slide, as PowerPoint raises them.
        /// </summary>
        public SlideShowWindow Run()
        {
            // A second Run while the show is running returns the same window and raises no events.
            if (presentation.SlideShowWindow != null)
                return presentation.SlideShowWindow;
            var window = new SlideShowWindow(presentation);
            presentation.SlideShowWindow = window;
            // Added to the application's list, so SlideShowWindows.Count counts running shows; End
            // removes it again.
            presentation.App.SlideShowWindows.Windows.Add(window);
            presentation.App.RaiseBegin(window);
            // A StartingSlide below 1 starts at slide 1, and Start lowers one past the end to the
            // last slide. For example, 12 on a 10-slide deck starts at slide 10.
            window.View.Start(Math.Max(1, StartingSlide));
            return window;
        }
    }

    public class SlideShowWindows
    {
        internal List<SlideShowWindow> Windows { get; } = new List<SlideShowWindow>();

        public int Count => Windows.Count;
    }

    public class SlideShowWindow
    {
        /// <summary>
        /// Handles are handed out upward from 0x20001, one per window. Interlocked keeps windows
        /// made on different threads from getting the same value.
        /// </summary>
        private static int lastHandle = 0x20000;

        public SlideShowView View { get; }
        public int HWND { get; } = Interlocked.Increment(ref lastHandle);

        internal SlideShowWindow(Presentation presentation)
        {
            View = new SlideShowView(presentation, this);
        }
    }

    public class Effect
    {
    }

    public class SlideShowView
    {
        private readonly Presentation presentation;
        private readonly SlideShowWindow window;
        /// <summary>
        /// Number of click animations already played on the current slide, from 0 up to
        /// GetClickCount().
        /// </summary>
        private int clickIndex;
        /// <summary>
        /// Ink lines on the current slide, each stored as BeginX, BeginY, EndX, EndY.
        /// </summary>
        internal List<float[]> Lines { get; } = new List<float[]>();

        internal SlideShowView(Presentation presentation, SlideShowWindow window)
        {
            this.presentation = presentation;
            this.window = window;
        }

        public PpSlideShowPointerType PointerType { get; set; } = PpSlideShowPointerType.ppSlideShowPointerAutoArrow;
        public ColorFormat PointerColor { get; } = new PenColor();
        /// <summary>
        /// Number of the slide shown, counting from 1; it is 0 until the show starts.
        /// </summary>
        public int CurrentShowPosition { get; private set; }

        public int GetClickIndex() => clickIndex;

        /// <summary>
        /// CurrentShowPosition counts from 1 but Clicks from 0, so slide 1 reads Clicks[0].
        /// </summary>
        public int GetClickCount() => presentation.Clicks[CurrentShowPosition - 1];

        /// <summary>The next animation of the slide, or the next slide; after the last the show ends.</summary>
        public void Next()
        {
            // Example with clicks {2, 0}: on slide 1, Next plays click 1 and then click 2. The
            // third Next moves to slide 2 at click 0, and the one after that ends the show.
            if (clickIndex < GetClickCount())
                GotoClick(clickIndex + 1);
            else if (CurrentShowPosition < presentation.Clicks.Count)
                GotoSlide(CurrentShowPosition + 1, 0);
            else
                End();
        }

        /// <summary>Back one animation, or to the previous slide as it ended.</summary>
        public void Previous()
        {
            // Stepping back inside a slide only lowers clickIndex and raises no event. Crossing to
            // the previous slide lands on it with all its clicks played, so with {2, 0} slide 2
            // goes to slide 1 at click 2. On slide 1 with no click played, nothing happens.
            if (clickIndex > 0)
                clickIndex--;
            else if (CurrentShowPosition > 1)
                GotoSlide(CurrentShowPosition - 1, presentation.Clicks[CurrentShowPosition - 2]);
        }

        public void Last()
        {
            // Jumps to the last slide with no click played; the show keeps running.
            GotoSlide(presentation.Clicks.Count, 0);
        }

        public void GotoClick(int Index)
        {
            int before = clickIndex;
            // Index is held between 0 and the slide's click count. SlideShowNextClick fires once
            // only when the index rises, so GotoClick(3) from 0 raises a single event and a lower
            // index raises none.
            clickIndex = Math.Max(0, Math.Min(Index, GetClickCount()));
            if (clickIndex > before)
                presentation.App.RaiseNextClick(window);
        }

        public void DrawLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            // Lines are only stored; EraseDrawing or a slide change clears them.
            Lines.Add(new[] { BeginX, BeginY, EndX, EndY });
        }

        public void EraseDrawing()
        {
            Lines.Clear();
        }

        internal void Start(int slide)
        {
            // A slide number past the end is lowered to the last slide.
            GotoSlide(Math.Min(slide, presentation.Clicks.Count), 0);
        }

        internal void End()
        {
            // Ending a window that is no longer the presentation's show does nothing. This way
            // Close after End does not raise SlideShowEnd twice.
            if (presentation.SlideShowWindow != window)
                return;
            presentation.SlideShowWindow = null;
            presentation.App.SlideShowWindows.Windows.Remove(window);
            presentation.App.RaiseEnd(presentation);
        }

        private void GotoSlide(int slide, int click)
        {
            // A slide number below 1 is ignored, and position, clicks and ink stay as they were.
            if (slide < 1)
                return;
            // Ink belongs to the slide it was drawn on.
            Lines.Clear();
            CurrentShowPosition = slide;
            clickIndex = click;
            // Raised on every slide change, including the first slide at start and moves backward.
            presentation.App.RaiseNextSlide(window);
        }

        /// <summary>
        /// Stores the RGB value set through the view's PointerColor.
        /// </summary>
        private class PenColor : ColorFormat
        {
            public int RGB { get; set; }
        }
    }
}
