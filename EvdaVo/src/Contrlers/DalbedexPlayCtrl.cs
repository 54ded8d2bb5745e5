/*
 * Holds the play window fmain and forwards requests to it. The constructor builds a list of six
 * item views. fmain must be assigned before SendMsgIn or UpdateDisLrc is called, since each one
 * reads it without a null check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvdaVo.Cotrols.PlayPage;
using DalbedexCommon;

namespace EvdaVo.Contrlers
{    
    public class DalbedexPlayCtrl
    {
        private List<CDalbedexPalyItemBaseView> baseViews;
         
        public static DalbedexPlayCtrl Current
        {
            get {
                // playCtrl is created by its initializer, so this branch runs only if the field is
                // later set to null.
                if (playCtrl == null)
                {
                    playCtrl = new DalbedexPlayCtrl();
                }
                return playCtrl; 
            }
        }

        private static DalbedexPlayCtrl playCtrl = new DalbedexPlayCtrl();
        public FDalbedexPlay fmain = null;
        private DalbedexPlayCtrl()
        {
            baseViews = new List<CDalbedexPalyItemBaseView>()
            {
                 new CDalbedexSubtitleView(),
                 new CDalbedexRelevantView(),
                 new CDalbedexCommentView1(),
                 new UcVideoFrameBuildSubtitle(),
                 new UcVideoFrameRelate(),
                 new UcVideoFrameComment()
            };             
        }
         

        public void SendMsgIn( EPlayShowData e_dalbedex,bool isLocal)
        {
            // The enum's int value becomes the page index passed to fmain.Start.
            fmain.Start((int)e_dalbedex,isLocal);
        }

        /// <summary>
        /// Re-lays out the subtitle list after the side panel is opened or closed.
        /// </summary>
        public void UpdateDisLrc()
        {
            // Find with searchAllChildren true walks the whole control tree and matches on control
            // Name, not type. The cast throws if a control with that name is not a
            // CDalbedexPalyItemBaseView.
            foreach (Control view in fmain.Controls.Find("CDalbedexSubtitleView", true))
            {
                ((CDalbedexPalyItemBaseView)view).RefreshHeight();
            }
        }

        public void SendMsgIn(string lkID)
        {
            var lu = new DalbedexModel();
            if (lu != null)
            {
                // fmain.Initial always receives a newly constructed, default DalbedexModel.
                fmain.Initial(lu); 
            }
            
        }
         

    }
}
