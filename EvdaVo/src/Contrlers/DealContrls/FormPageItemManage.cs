/*
 * Keeps undo and redo history for the controls on each page. PageTmpData stores every recorded
 * action in userActions. HisOptIndexs holds the sequence of indexes into userActions that undo
 * walks backwards and redo walks forwards, and Index marks the current position in it. Undo and
 * redo build a new UNDO or REDO action from the history entry, then either tell the controls to
 * reverse a property change or flip IsExist on them, and return the affected controls. Controls
 * are looked up by name in the shared EditCtrl.SubCtrlNames. AllPageTmpData maps page names to
 * their histories and stores an empty name as "0".
 */
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;


namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 单页控件时操作操作数据临时存储
    /// </summary>
    internal class PageTmpData
    {
        /// <summary>
        /// 当前页控件操作的编号
        /// </summary>
        public int currentIndex = 0;
        /// <summary>
        /// 当前页控件操作的最大值
        /// </summary>
        public int IndexMax = -1;
        /// <summary>
        /// 当前页控件操作的序号，主要用来控制控件回退时的数据显示
        /// </summary>
        public int Index = -1;
        /// <summary>
        /// 是否是一次回退操作，主要处理回退和回退套回退操作数据的问题
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// 最后一个操作
        /// </summary>
        private UserActionCtrl lastAction = null;
        /// <summary>
        /// 用户单个操作集合
        /// </summary>
        private List<UserActionCtrl> userActions = new List<UserActionCtrl>();
        /// <summary>
        /// 用户的历史的操作序号
        /// </summary>
        internal List<int> HisOptIndexs = new List<int>();
        /// <summary>
        /// 回退按钮状态改变事件，控件个数，0表示开始，1表示中间可回退，2表示结束
        /// </summary>
        public static EventHandler BackEndEvent;
        /// <summary>
        /// 前进按钮状态改变事件，
        /// </summary>
        public static EventHandler ForwordEndEvent;
        /// <summary>
        /// Fires with a null sender when an undo leaves steps on both sides, or when a redo stops
        /// before the last history entry.
        /// </summary>
        public static EventHandler MidEvent;


        #region 增加操作
        /// <summary>
        /// 添加删除单个控件操作记录
        /// </summary>
        /// <param name="userAction"></param>
        public void AddOpter(UserActionCtrl userAction)
        {
            // currentIndex also advances for every undo and redo, so ActionIndexi values stay
            // unique across all actions on the page.
            userAction.ActionIndexi = currentIndex++;
            if (userAction.UAction == E_UserAction.ADD)
            {
                // Only ADD actions register their control, so a DEL action expects its control to
                // be in SubCtrlNames already.
                if (!EditCtrl.SubCtrlNames.ContainsKey(userAction.Ctrol.Name))
                {
                    EditCtrl.SubCtrlNames.Add(userAction.Ctrol.Name, userAction.Ctrol);
                }             
            }      

            

            //是否回退套回退
            Index = Math.Min(HisOptIndexs.Count - 1, Index);
            // After undos, entries past Index have been undone, and they are appended again in
            // reverse as new history steps. Example: history [0,1,2] with two undos leaves Index
            // 0, so [1,2] becomes [0,1,2,2,1], and a new action 3 gives [0,1,2,2,1,3].
            if (Index != -1 && IndexMax > HisOptIndexs[Index])
            {
                List<int> rmindex = HisOptIndexs.GetRange(Index + 1, HisOptIndexs.Count - 1 - Index);
                for (int i = rmindex.Count - 1; i >= 0; i--)
                {
                    HisOptIndexs.Add(rmindex[i]);
                }
            }
            userAction.CtrlAction = userAction.UAction;
            userActions.Add(userAction);
            lastAction = userAction;
            BreakOpt();//操作打断
            // The new action goes at the end of the history, and Index is set past the end, so
            // redo reports the end and the next undo restarts from the last entry.
            HisOptIndexs.Add(userActions.Count - 1);
            IndexMax = userActions.Count - 1;
            isFirst = true;
            Index = HisOptIndexs.Count;
        }
        #endregion


        #region 其他操作


        /// <summary>
        /// 后退操作
        /// </summary>
        public ControlAddDel BackAOpter()
        {
            if (lastAction != null)
            {
                ControlAddDel controlAddDel = new ControlAddDel();
                //重新按下撤销按钮
                if (isFirst)
                {

                    // The first undo after a new action starts from the last history entry. This
                    // branch fires MidEvent, not BackEndEvent, even when it uses the only entry.
                    UserActionCtrl frontCst = new UserActionCtrl(E_UserAction.UNDO);
                    Index = HisOptIndexs.Count - 1;
                    // Index is moved down after each undo, so it always points at the next entry
                    // to undo. Example: with 3 entries, successive undos use entries 2, 1 and 0.
                    TransformAction(frontCst, HisOptIndexs[Index], ref controlAddDel);
                    isFirst = false;
                    Index--;
                }
                else
                {
                    //已经到底
                    if (Index < 0)
                    {
                        //通知页面不允许回退
                        BackEndEvent?.Invoke(EditCtrl.SubCtrlNames.Count, null);
                        // The sender passed with BackEndEvent is the current number of controls in
                        // SubCtrlNames, not this object.
                        return null;
                    }
                    UserActionCtrl frontCst = new UserActionCtrl(E_UserAction.UNDO);
                    TransformAction(frontCst, HisOptIndexs[Index], ref controlAddDel);
                    Index--;
                    // When this undo used the first entry, the end event fires and the result is
                    // still returned.
                    if (Index == -1)
                    {
                        //通知页面不允许回退
                        BackEndEvent?.Invoke(EditCtrl.SubCtrlNames.Count, null);
                        return controlAddDel;
                    }
                }
                MidEvent?.Invoke(null, null);
                return controlAddDel;
            }
            return null;

          
        }
        /// <summary>
        /// 前进操作
        /// </summary>
        public ControlAddDel FrontAOpter()
        {

            if (lastAction != null)
            {
                //一次都没有回退
                if (IndexMax == -1) { return null; }
                else
                {
                    //到达最大值
                    if(Index < HisOptIndexs.Count - 1)
                    {
                        // Index is moved up before applying, so redo repeats the entry just above
                        // the last one undone. Example: after undos leave Index 0, redo applies
                        // entry 1.
                        Index++;
                        ControlAddDel controlAddDel = new ControlAddDel();
                        UserActionCtrl frontCst = new UserActionCtrl(E_UserAction.REDO);
                        TransformAction(frontCst, HisOptIndexs[Index], ref controlAddDel);
                        if (Index< HisOptIndexs.Count-1)
                        {
                            MidEvent?.Invoke(null, null);
                        }
                        else
                        {
                            ForwordEndEvent?.Invoke(EditCtrl.SubCtrlNames.Count, null);
                        }
                        return controlAddDel;

                    }
                    else
                    {
                        //通知界面更新前进的按钮状态    
                        ForwordEndEvent?.Invoke(EditCtrl.SubCtrlNames.Count, null);
                        return null;
                    }
                }
            }
            return null;
        }
        #endregion
        #region 工具操作

        /// <summary>
        /// 清空整页记录
        /// </summary>
        public void ClearAll()
        {
            // Index, IndexMax, lastAction and currentIndex are left unchanged;
            // AllPageTmpData.ClearAll removes the page right after calling this.
            userActions.Clear();
            HisOptIndexs.Clear();
        }

         
        /// <summary>
        /// 打断所有回退的记录
        /// </summary>
        private void BreakOpt()
        {
            // At the bottom of the history, the redo range is discarded by resetting IndexMax;
            // AddOpter then sets IndexMax again from the action count.
            if (Index == -1)
            {
                IndexMax = -1;
                Index = -1;
            }
            isFirst = true;
        }
        /// <summary>
        /// 操作转换
        /// </summary>
        /// <param name="uaction"></param>
        /// <param name="PointToIndex"></param>
        /// <param name="controlAddDel"></param>
        private void TransformAction(UserActionCtrl uaction, int PointToIndex, ref ControlAddDel controlAddDel)
        {
            UserActionCtrl pointToAction = GetIndexiOpt(PointToIndex);
            // A step that changed a property is reversed by the controls themselves; add and
            // delete steps are reversed by toggling their presence.
            if (pointToAction.ModifyProp!= MODIFYPROP.NONE)
            {
                // Del_Add 2 marks a property change, as opposed to 0 for removed and 1 for
                // present.
                controlAddDel.Del_Add = 2;
                controlAddDel.ModifyProp = pointToAction.ModifyProp;
                if (uaction.UAction == E_UserAction.REDO)
                {
                    controlAddDel.IsBackOrFront = false;
                }
                else if (uaction.UAction == E_UserAction.UNDO)
                {
                    controlAddDel.IsBackOrFront = true;
                }
                AntiModifyPropsOpter(uaction, pointToAction);
                controlAddDel.Controls = GetAntiOptContrls(uaction);
                if (controlAddDel.IsBackOrFront)
                {
                    //回退
                    foreach (Control item in controlAddDel.Controls)
                    {
                        CEditbase cp = item as CEditbase;
                        // The cast assumes every listed control is a CEditbase, as SubCtrlNames
                        // only holds those.
                        cp.BackAOpt(controlAddDel.ModifyProp);
                    }
                }
                else
                {
                    foreach (Control item in controlAddDel.Controls)
                    {
                        CEditbase cp = item as CEditbase;
                        cp.FrontAOpt(controlAddDel.ModifyProp);
                    }
                }
            }
            else
            {
                AntiOpter(uaction, pointToAction);
                // This starting value is kept only when no control is found; otherwise each
                // control below overwrites it.
                controlAddDel.Del_Add = (int)uaction.CtrlAction;          
                controlAddDel.Controls = GetAntiOptContrls(uaction);

                foreach (CEditbase item in controlAddDel.Controls)
                {
                    // Both undo and redo flip IsExist, so correct state depends on undo and redo
                    // alternating along the history. With several controls, Del_Add ends up
                    // showing the last one's state.
                    item.IsExist = !item.IsExist;
                    controlAddDel.Del_Add = item.IsExist ? 1 : 0;
                }



            }
        }

        /// <summary>
        /// 获取指定索引的控件操作
        /// </summary>
        /// <param name="indexi"></param>
        /// <returns></returns>
        private UserActionCtrl GetIndexiOpt(int indexi)
        {
            // An out-of-range index throws; AllPageTmpData's BackAOpter and FrontAOpter catch this
            // and return null.
            return userActions[indexi];
        }
        /// <summary>
        /// 相反的操作，d,d,u,u,d,d序列操作
        /// </summary>
        /// <param name="uaction"></param>
        /// <param name="pointToAction"></param>
        private void AntiOpter(UserActionCtrl uaction, UserActionCtrl pointToAction)
        {

            if (uaction.UAction == E_UserAction.REDO)
            {
                uaction.CtrlAction = pointToAction.CtrlAction;
            }
            else if (uaction.UAction == E_UserAction.UNDO)
            {
                //d变成u
                uaction.CtrlAction = (E_UserAction)(1 - (int)pointToAction.CtrlAction);
            }          

            AntiModifyPropsOpter(uaction, pointToAction);

        }
        /// <summary>
        /// ModifyProp  存在时的反向操作
        /// </summary>
        /// <param name="uaction"></param>
        /// <param name="pointToAction"></param>
        private void AntiModifyPropsOpter(UserActionCtrl uaction, UserActionCtrl pointToAction)
        {
            uaction.ActionIndexi = currentIndex++;
            // The new action targets the same controls as the step it reverses, so
            // GetAntiOptContrls finds them by the same names.
            uaction.PointToCtrlNames =  pointToAction.PointToCtrlNames;
            // After any undo or redo, lastAction is no longer null, so later undo and redo calls
            // go ahead.
            lastAction = uaction;
        }


        /// <summary>
        /// 获取操作后的控件
        /// </summary>
        /// <param name="uaction"></param>
        private List<Control> GetAntiOptContrls(UserActionCtrl uaction)
        {
            List<Control> controls = new List<Control>();
            foreach (string item in uaction.PointToCtrlNames)
            {
                // Names no longer in SubCtrlNames are skipped, so the list can be shorter than the
                // number of names.
                if(EditCtrl.SubCtrlNames.ContainsKey(item))
                    controls.Add(EditCtrl.SubCtrlNames[item]);
            }
            return controls;
        }
        #endregion

    }

    /// <summary>
    /// 页面上控件操作的管理，前进后退
    /// </summary>
    internal class AllPageTmpData
    {
        /// <summary>
        /// 所有的页的操作数据集合
        /// </summary>
        private Dictionary<string, PageTmpData> AllTmpData = new Dictionary<string, PageTmpData>();

        public AllPageTmpData() { }

        /// <summary>
        /// 添加新的页面
        /// </summary>
        /// <param name="pageName"></param>
        public void AddNewPage(string pageName)
        {
            //存在判断
            if (!AllTmpData.Keys.Contains(pageName))
                AllTmpData.Add(pageName, new PageTmpData());        
        }
        /// <summary>
        /// 删除旧的页面
        /// </summary>
        /// <param name="pageName"></param>
        public void DelOldPage(string pageName)
        {          
            if (AllTmpData.Keys.Contains(pageName))
                AllTmpData.Remove(pageName);          
        }

        /// <summary>
        /// 增加操作
        /// </summary>
        /// <param name="pageName">页面名字</param>
        /// <param name="userAction">控件操作对象</param>
        public void AddAOpter(string pageName, UserActionCtrl userAction)
        {
            // An empty page name is stored under "0", and BackAOpter and FrontAOpter map it the
            // same way so that they find these steps.
            if (pageName == "")
                pageName = "0";
            //是否存在
            if (AllTmpData.ContainsKey(pageName))
            {
                AllTmpData[pageName].AddOpter(userAction);
            }
            else {
                // A page is created on its first action, so AddNewPage does not have to be called
                // first.
                AllTmpData.Add(pageName, new PageTmpData());
                AllTmpData[pageName].AddOpter(userAction);
            }
        }
        /// <summary>
        /// 回退
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public ControlAddDel BackAOpter(string pageName)
        {
            try
            {
                if (pageName == "") pageName = "0"; // where AddAOpter keeps an unnamed page's steps
                // An unknown page gives null, the same result as an empty history.
                return AllTmpData.ContainsKey(pageName) ? AllTmpData[pageName].BackAOpter() : null;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message.ToString());
                return null;

            }
          

        }
        /// <summary>
        ///前进
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public ControlAddDel FrontAOpter(string pageName)
        {
            try
            {
                if (pageName == "") pageName = "0"; // where AddAOpter keeps an unnamed page's steps
                return AllTmpData.ContainsKey(pageName) ? AllTmpData[pageName].FrontAOpter() : null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 清空整页记录
        /// </summary>
        /// <param name="pageName"></param>
        public void ClearAll(string pageName)
        {
            if (AllTmpData.ContainsKey(pageName))
            {
                AllTmpData[pageName].ClearAll();
                AllTmpData.Remove(pageName);
            }
           
        }
        
        /// <summary>
        /// 获取页面后退状态
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public bool GetBackStatus(string pageName)
        {
            if (AllTmpData.Keys.Contains(pageName))
            {
                // Right after AddOpter, Index equals the history count, so this is true; after
                // undoing every entry it is -1, so this is false.
                var p = AllTmpData[pageName];
                // True when Index >= 0, meaning at least one history entry remains to undo.
                return p.Index >= 0;
            }
            return false;
        }
        /// <summary>
        /// 获取页面前进状态
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public bool GetFrontStatus(string pageName)
        {
            if (AllTmpData.Keys.Contains(pageName))
            {
                var p = AllTmpData[pageName];
                // Redo is on, as in FrontAOpter, while Index lies before the last history entry.
                return p.IndexMax != -1 && p.Index < p.HisOptIndexs.Count - 1;
            }
            return false;
        }
    }
}
