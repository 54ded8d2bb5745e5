// The WPS Presentation interop types ZalroLio names beside the application objects: the
// tri-state, page setup and colour interfaces and the application event delegates, in the shape
// of their PowerPoint twins.
namespace Kingsoft.Office.Interop.Wppapi
{
    public enum MsoTriState
    {
        msoCTrue = 1,
        msoFalse = 0,
        msoTrue = -1,
        msoTriStateMixed = -2,
        msoTriStateToggle = -3
    }

    public interface ColorFormat
    {
        int RGB { get; set; }
    }

    public interface PageSetup
    {
        float SlideHeight { get; set; }
        float SlideWidth { get; set; }
    }

    public delegate void EApplication_SlideShowBeginEventHandler(SlideShowWindow Wn);
    public delegate void EApplication_SlideShowEndEventHandler(Presentation Pres);
    public delegate void EApplication_SlideShowNextClickEventHandler(SlideShowWindow Wn, Effect nEffect);
    public delegate void EApplication_SlideShowNextSlideEventHandler(SlideShowWindow Wn);
}
