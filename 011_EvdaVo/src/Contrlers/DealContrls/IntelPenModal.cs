using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using LansaRix.LukeContrlsAplus;
using EvdaVo.Contrlers.DealContrls;
using FenriVan;
using System.Windows.Forms;
using AxWMPLib;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.SelectAndOpt;
using EvdaVo.Cotrols.DealCtrls.DealStuTab;
using EvdaVo.Cotrols.DealCtrls.Login;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealCtrls.PagesContainer;
using EvdaVo.Global;
using EvdaVo.PlayerLuke.SqlWorks;
using EvdaVo.CoreHelper;
using System.Windows.Forms.Integration;
using ObleFen;
using System.Xml.Serialization;
using System.Xml.XPath;
using EvdaVo.CoreHelp;
using EvdaVo.Cotrols.DealCtrls.LukeMessageBox;
using VeldaVo.LukeWorksnofefsefanc.CNode;
using VeldaVo.LukeWorksnofefsefanc.CEdges;
using VeldaVo.LukeWorksnofefsefanc.CNodeSys;
using EvdaVo.AppHelper;
using EvdaVo.Cotrols.DealCtrls.LukeHead.subCtrl;
using LukeUtility;
using EvdaVo.Pages.MyLuke;
using EvdaVo.Global.LoginWorkM.UserCenter;
using FlashPlayer = AxWMPLib.AxWindowsMediaPlayer;
using MibeRa.LukeCom;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 视图业务逻辑模块
    /// </summary>
    public class IntelPenModal :ModalBase 
    {
        /// <summary>
        /// Setting DialogResult always raises a "dialogResult" notification, even if the value did
        /// not change.
        /// </summary>
        private DialogResult dialogresult = DialogResult.None;
        /// <summary>
        /// 供用户给开放给外部的消息处理方法
        /// </summary>
        public DialogResult DialogResult
        {
            get { return dialogresult; }
            set
            {
                dialogresult = value;
                this.Notify("dialogResult");
            }
        }
    }

   

}
