using System;
using PPT = Microsoft.Office.Interop.PowerPoint;
using ObleFen;

namespace ZalroLio.Office.Factory
{
    /// <summary>
    /// Opening and closing the show: the other half of MicrosoftPowerPointOperationFactory.
    /// </summary>
    public sealed partial class MicrosoftPowerPointOperationFactory
    {
        /// <summary>
        /// Starts the application, forwards its slide-show events as SlideState, opens the deck
        /// without a window and runs the show. false when any step fails; what was started is
        /// closed again.
        /// </summary>
        public override bool Open(string filePath)
        {
            if (ObjApp != null)
                return false;
            try
            {
                ObjApp = new PPT.Application();
                ObjApp.SlideShowBegin += ObjApp_SlideShowBegin;
                ObjApp.SlideShowNextSlide += ObjApp_SlideShowNextSlide;
                ObjApp.SlideShowNextClick += ObjApp_SlideShowNextClick;
                ObjApp.SlideShowEnd += ObjApp_SlideShowEnd;
                ObjPresSet = ObjApp.Presentations.Open(filePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                SetPowerPointSize();
                ObjSSS = ObjPresSet.SlideShowSettings;
                ObjSSS.Run();
                return true;
            }
            catch (Exception ex)
            {
                Logger.SoftwareInfoLog(ex.Message);
                Close(false);
                return false;
            }
        }

        /// <summary>
        /// Saves the deck when asked, closes it (which ends the show) and quits the application.
        /// </summary>
        public override void Close(bool isSave)
        {
            if (ObjApp == null)
                return;
            try
            {
                if (ObjPresSet != null)
                {
                    if (isSave)
                        ObjPresSet.Save();
                    ObjPresSet.Close();
                }
                ObjApp.Quit();
            }
            finally
            {
                ObjApp.SlideShowBegin -= ObjApp_SlideShowBegin;
                ObjApp.SlideShowNextSlide -= ObjApp_SlideShowNextSlide;
                ObjApp.SlideShowNextClick -= ObjApp_SlideShowNextClick;
                ObjApp.SlideShowEnd -= ObjApp_SlideShowEnd;
                ObjSSS = null;
                ObjPresSet = null;
                ObjApp = null;
            }
        }
    }
}
