/*
 * A hub that relays messages between the recording controls and whoever subscribes to its events.
 * Callers reach one shared instance through Current. SendMsgIn<T> routes a LKRecordPackage to the
 * control registered for its type, after copying the package into an EditPage. The other SendMsgIn
 * and SendMsg overloads only raise events. Each event is null-checked, so these overloads do
 * nothing when no handler is attached. Intial with the dictionary must run before any package is
 * sent.
 */
using EvdaVo.Core.Model;
using EvdaVo.Core.Model.EnumObject;
using EvdaVo.Core.Model.ShapeObject;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.MsgForms.Msgctrls;
using EvdaVo.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 互控件通讯类
    /// </summary>
    class RecordCtrl
    {
        /// <summary>
        /// Static, so every RecordCtrl instance shares this one model, including the workspace
        /// directory set by Intial(rect, path).
        /// </summary>
        public static RecordModal recordModal = new RecordModal();
        private CanvasModal editModal = new CanvasModal();//存放图片的画布

        /// <summary>
        /// Created eagerly, so the null check in Current only matters if something clears this
        /// field; the setter ignores its value, so Current cannot be replaced.
        /// </summary>
        private static RecordCtrl recordctrl = new RecordCtrl();
        public static RecordCtrl Current
        {
            get
            {
                if (recordctrl == null)
                    recordctrl = new RecordCtrl();
                return recordctrl;
            }
            set { }
        }

        public RecordType Type { get; set; } = RecordType.DrawingPaletteRecording;

        public MouseHook mouseHook = new MouseHook();

        public RecordCtrl()
        {

        }


        #region Ctrl FunALog...
        /// <summary>
        /// Sets the capture rectangle on this instance's canvas but writes the workspace path into
        /// the shared static model.
        /// </summary>
        public void Intial(Rectangle rect, string path)
        {
            this.editModal.Rect = rect;
            recordModal.sourceModal.DirWorkspace = path;
        }

        private Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl> Ictrls;
        /// <summary>
        /// Registers the controls that SendMsgIn&lt;T&gt; looks up by type; a type missing from
        /// this dictionary makes that lookup throw KeyNotFoundException.
        /// </summary>
        public void Intial(Dictionary<TypeILKRecorderCtrl, ILKRecorderCtrl> Ictrls)
        {
            this.Ictrls = Ictrls;
        }

        public void SetRegion(Rectangle rect)
        {
            this.editModal.Rect = rect;
        }

        public System.Drawing.Bitmap GetImg() { return this.editModal.Img; }

        /// <summary>
        /// 取得ctrl的图像
        /// </summary>
        public System.Drawing.Bitmap GetImgCtrl
        {
            get
            {
                Bitmap result = null;
                // The handler fills the ref argument; with no subscriber, or one that leaves it
                // untouched, the property returns null.
                if (E_GetCtrlImgHandler != null)
                    E_GetCtrlImgHandler(ref result);
                return result;
            }
        }

        #endregion

        #region Send to ILKRecordCtrl
        public void SendMsgIn<T>(LKRecordPackage<T> package)
        {

            switch (package.type)
            {
                case TypeILKRecorderCtrl.CPICEDITE:
                    // Only the two listed types are routed; a package of any other type is
                    // silently dropped.
                    ILKRecorderCtrl ei = Ictrls[TypeILKRecorderCtrl.CPICEDITE];

                    EditPage editPage = new EditPage();
                    editPage.lkrecord = package.lkrecord;
                    editPage.pathname = package.pathname as string;
                    editPage.IsMouse = package.IsMouse;
                    ei.ModifyData<EditPage>(editPage);
                    break;


                case TypeILKRecorderCtrl.CPICPREVIEW:
                    ILKRecorderCtrl p = Ictrls[TypeILKRecorderCtrl.CPICPREVIEW];

                    EditPage data = new EditPage();
                    data.lkrecord = package.lkrecord;
                    data.pathname = package.pathname as string;
                    data.IsMouse = package.IsMouse;
                    // pathname is cast both ways, so a string leaves Preview null and a Bitmap
                    // leaves pathname null.
                    data.Preview = package.pathname as Bitmap;
                    data.ToolH = package.ToolH;
                    p.ModifyData<EditPage>(data);

                    break;
            }

        }


        /// <summary>
        /// 画笔模块触发时调用
        /// </summary>
        /// <param name="back"></param>
        /// <param name="front"></param>
        public void SendMsgIn(bool back, bool front)
        {
            if (EBackFrontStatusHandler != null)
                EBackFrontStatusHandler(back, front);
        }

        /// <summary>
        /// 只有点击涂抹按钮的时候调用
        /// </summary>
        public void SendMsgIn(bool isShowSet = true)
        {
            // The bool is passed as the EventHandler sender (boxed), so subscribers must cast
            // sender back to bool.
            if (E_ShowColorSetHandler != null)
                E_ShowColorSetHandler(isShowSet, null);//用来刷新涂抹时的颜色控件
        }

        public void SendMsgIn(SubViewModel_Record pageStyle)
        {
            if (E_PageChangeHandler != null)
                E_PageChangeHandler(pageStyle);
        }

        public void SendMsg(ERCResult action, int StopEnd)
        {
            if (E_MicActionHandler != null)
                E_MicActionHandler(action, StopEnd);
        }

        public void SendMsg(UserAction userAction)
        {
            if (this.E_UserActionHandler != null)
                E_UserActionHandler(userAction);
        }
        #endregion


        #region 录制方法        
        public void StartRecord() { }

        public void StartAv() { }

        public void Finish() { }

        public void OpenPPt() { }


        public void BackEraseImg()
        {
            // Sent without a pathname, so the edit control receives a null pathname with this
            // command.
            this.SendMsgIn<string>
                (
                   new LKRecordPackage<string>() { type= TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.REBACK_ERASEIMG }
                );
        }
        #endregion

        #region 键鼠
        private void InitialMch()
        {

        }

        #endregion

        public event Del_PageCh E_PageChangeHandler;
        public event EventHandler E_ShowColorSetHandler;
        public event Del_UserAction E_UserActionHandler;
        public event Del_MicAction E_MicActionHandler;
        public event Del_BackFrontStatus EBackFrontStatusHandler;
        /// <summary>
        /// GetCtrl's img
        /// </summary>
        public event Del_GetImg E_GetCtrlImgHandler;
    }
}
