/*
 * Keeps drawn strokes of a recorder page as pixel data that can be hit-tested, and records user
 * actions so they can be undone and redone. ScDrawData draws a clone of itself into a bitmap the
 * size of its region and keeps the resulting per-pixel arrays for hit tests and for erase and
 * repair steps. SCPageTmpData appends each UserActionObj to a history of indexes and moves a
 * cursor backwards and forwards through it. Each step returns a DrawDataAddDel saying which
 * entries of RecordCom.DrawNewDatas were shown, hidden, erased or repaired. Static events report
 * when the cursor reaches either end.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.Protocol;
using System.Drawing.Drawing2D;
namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder
{
    public class ScDrawData: DrawObject
    {
        /// <summary>
        /// Position of this stroke in RecordCom.DrawNewDatas; AddOpter appends the stroke only when
        /// this equals the list's current count.
        /// </summary>
        internal int Index { get; set; } = 0;
        /// <summary>
        /// Stays null when the rendered bitmap yielded no pixel arrays, which makes BackAOpt and
        /// FrontAOpt do nothing.
        /// </summary>
        internal DrawObjectEraseData DrawObjModifyData { get; set; } = null;
        /// <summary>
        /// Flipped by each plain undo or redo of an add or delete, so it tells whether the stroke
        /// is currently shown.
        /// </summary>
        internal bool IsExist { get; set; } = true;

        internal static event EventHandler E_DataBreakHandler;
        internal ImgData ImgData = null;
        /// <summary>
        /// Bounding region in page coordinates, set by GetData; IsHit uses it to move points into
        /// bitmap-local coordinates.
        /// </summary>
        internal Rectangle Rect = new Rectangle();
        public void GetData()
        {
            // Region and pixel arrays are rebuilt together, so call this again whenever the
            // stroke's geometry changes before hit-testing it.
            Rect = GetRegion();
            ModifyRegion(ref Rect);
            using (Bitmap bitmap = new Bitmap(Rect.Width, Rect.Height))
            {
                Graphics graphics = Graphics.FromImage(bitmap);
                ControlsStyle.SetGraphicsStyle(graphics);
                DrawObject djc = DeepClone();
                // The clone is shifted by minus the region origin so the stroke lands at (0,0) of
                // the bitmap; for example, a region starting at (100,50) moves a point at (105,52)
                // to (5,2).
                djc.ModifyData(new Point( -Rect.X, -Rect.Y));
                RecordCom.DrawElement(graphics, djc);                
                graphics.Dispose();
                DrawObjModifyData = new DrawObjectEraseData();
                DrawObjModifyData.GetIntialData(bitmap);
                bitmap.Dispose();
            }
            ImgData = new ImgData();
            // When no arrays come back, ImgData stays a fresh object with null arrays and the
            // erase data is dropped.
            if (DrawObjModifyData.DataErasesX!=null)
            {
                ImgData.DataErasesX = DrawObjModifyData.DataErasesX;
                ImgData.DataErasesY = DrawObjModifyData.DataErasesY;
                ImgData.Transport = DrawObjModifyData.Transport;
                // TransportBc keeps a separate copy of the initial Transport flags, so later erase
                // and repair steps on Transport don't change it.
                ImgData.TransportBc = (byte[])DrawObjModifyData.Transport.Clone();
            }else
            {
                DrawObjModifyData = null;
            }
        }

        public bool IsHit(Point point)
        {
            // A point outside the region is a miss; a point inside it counts only if a matching
            // pixel is found, since isInRect is reset to false.
            var isInRect = Rect.Contains(point);
            if (isInRect)
            {
                isInRect = false;
                point.X -= Rect.X;
                point.Y -= Rect.Y;
                // Pens narrower than 6 get a 3-pixel tolerance on each axis; wider pens need an
                // exact pixel match.
                if (PenWidth<6)
                {
                    if (ImgData.DataErasesX == null) return false;
                    unsafe
                    {
                        fixed (short* pdatx = ImgData.DataErasesX)
                        {
                            fixed (short* pdaty = ImgData.DataErasesY)
                            {
                                fixed (byte* ptransport = ImgData.Transport)
                                {
                                    for (int i = 0; i < ImgData.DataErasesX.Length; i++)
                                    {
                                        // The scan stops at the first entry more than 3 rows below
                                        // the point, which relies on the entries being in
                                        // ascending Y order.
                                        int tmp = pdaty[i] - point.Y;
                                        if (tmp>3)
                                        {
                                            break;
                                        }
                                        // Only entries whose Transport flag is non-zero count, so
                                        // pixels cleared by an erase step can no longer be hit.
                                        if (ptransport[i] != 0)
                                        {
                                            tmp = Math.Abs(tmp);
                                            tmp = Math.Abs(tmp);
                                            if (tmp <= 3)
                                            {
                                                // Example: local point (5,2) and entry (7,4) give
                                                // differences of 2 and 2, both within 3, so it is a
                                                // hit.
                                                int tmpx = Math.Abs(pdatx[i] - point.X);
                                                if (tmpx <= 3)
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }else
                {
                    if (ImgData.DataErasesX == null) return false;
                    unsafe
                    {
                        fixed (short* pdatx = ImgData.DataErasesX)
                        {
                            fixed (short* pdaty = ImgData.DataErasesY)
                            {
                                fixed (byte* ptransport = ImgData.Transport)
                                {
                                    for (int i = 0; i < ImgData.DataErasesX.Length; i++)
                                    {
                                        if (pdaty[i] - point.Y > 3)
                                        {
                                            break;
                                        }
                                        // The same early stop on Y applies here, but the entry
                                        // must sit exactly on the point.
                                        if (ptransport[i] != 0 && pdatx[i] == point.X && pdaty[i] == point.Y)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                            
            }
            return isInRect;
        }

        /// <summary>
        /// Undo step for a modification: only MODIFY_DRAW_ELE is handled, and it repairs the pixels
        /// from the erase data's back step.
        /// </summary>
        public void BackAOpt(MODIFYPROP modifyprop)        
        {
            if (DrawObjModifyData!=null)
            {
                OnceEraseData onceEraseData;
                switch (modifyprop)
                {
                    case MODIFYPROP.MODIFY_DRAW_ELE:
                        onceEraseData = DrawObjModifyData.GetBackEraseData();
                        ModifyDrawData(onceEraseData);
                        break;
                    default:break;
                }
            }
        }
        /// <summary>
        /// Redo step for a modification: only MODIFY_DRAW_ELE is handled, and it erases again using
        /// the erase data's front step.
        /// </summary>
        public void FrontAOpt(MODIFYPROP modifyprop)
        {
            if (DrawObjModifyData != null)
            {
                OnceEraseData onceEraseData;                
                switch (modifyprop)
                {
                    case MODIFYPROP.MODIFY_DRAW_ELE:
                        onceEraseData = DrawObjModifyData.GetFrontEraseData();
                        ModifyDrawData(onceEraseData, true);
                        break;
                    default:break;
                }
            }
        }

        /// <summary>
        /// A null step does nothing; when repairing, marker strokes are flagged so the repair can
        /// treat them differently.
        /// </summary>
        public void ModifyDrawData(OnceEraseData onceerasedata, bool isErase = false)
        {
            if (isErase)
            {
                onceerasedata?.ModifyImgErase(ref ImgData);
            }else
            {
                bool isMarker = false;
                if (DrawTypeNum == DrawPointerType.DrawMarker)
                {
                    isMarker = true;
                }
                onceerasedata?.ModifyImgRepair(ref ImgData,isMarker);
            }            
        }
        /// <summary>
        /// Raises the shared static event with the given object as sender and null event arguments.
        /// </summary>
        public static void EraseDataAPT(object obj)
        {
            E_DataBreakHandler?.Invoke(obj, null);
        }
    }

   
    /// <summary>
    /// One history entry: UAction is the requested action, and CtrlAction is the effective one
    /// after undo inverts it.
    /// </summary>
    internal class UserActionObj
    {
        public int ActionIndexi = 0;
        public E_UserAction UAction;
        public E_UserAction CtrlAction;
        /// <summary>
        /// Indexes into RecordCom.DrawNewDatas that this entry acts on; undo and redo entries share
        /// this same list object.
        /// </summary>
        public List<int> PointToDrawDataIndexs = new List<int>();
        public ScDrawData dobj = null;
        public MODIFYPROP ModifyProp = MODIFYPROP.NONE;
        public UserActionObj(E_UserAction action, ScDrawData dobj = null)
        {
            UAction = action;
            this.dobj = dobj;
        }
    }
    /// <summary>
    /// Result of one undo or redo: Del_Add is 1 when the strokes are now shown, 0 when hidden, and
    /// 2 for a modification.
    /// </summary>
    internal class DrawDataAddDel
    {
        public int Del_Add = 0;
        public MODIFYPROP ModifyProp = MODIFYPROP.NONE;
        /// <summary>
        /// True for an undo of a modification and false for a redo.
        /// </summary>
        public bool IsBackOrFront=false;
        public List<ScDrawData> Controls = new List<ScDrawData>();
    }

    internal class SCPageTmpData
    {
        /// <summary>
        /// Every action ever added, including the undo and redo records made while stepping;
        /// HisOptIndexs refers into it.
        /// </summary>
        private List<UserActionObj> UserActions { get; } = new List<UserActionObj>();
        private readonly List<int> HisOptIndexs = new List<int>();
        /// <summary>
        /// Running sequence number for ActionIndexi; ClearAll does not reset it.
        /// </summary>
        public int currentIndex = 0;
        public int IndexMax = -1;
        /// <summary>
        /// Cursor into HisOptIndexs: the last applied entry, -1 when all are undone, or the list's
        /// count right after an add.
        /// </summary>
        public int Index = -1;
        /// <summary>
        /// True right after an add, so the next undo first moves Index from the count back to the
        /// last slot.
        /// </summary>
        private bool isFirst = true;        
        private UserActionObj lastAction = null;
        public static Action<object, EventArgs> BackEndEvent;
        public static Action<object, EventArgs> ForwordEndEvent;
        public static Action<object, EventArgs> MidEvent;
        public void AddOpter(UserActionObj userAction)
        {
            // The clamp below moves Index from the past-the-end value an earlier add left back
            // onto the last slot.
            userAction.ActionIndexi = currentIndex++;
            if (userAction.UAction == E_UserAction.ADD)
            {
                int count = RecordCom.DrawNewDatas.Count;
                if (userAction.dobj.Index == count)
                {
                    RecordCom.DrawNewDatas.Add(userAction.dobj);
                }
            }
            Index = Math.Min(HisOptIndexs.Count - 1, Index);
            // When undone steps lie beyond Index, they are appended again in reverse order, so the
            // undo and its later redo stay replayable in the history. For example, with Index 2
            // and 5 slots, slots 3 and 4 are copied and added as 4 then 3.
            if (Index!=-1&& IndexMax> HisOptIndexs[Index])
            {
                List<int> tmpindex = HisOptIndexs.GetRange(Index + 1, HisOptIndexs.Count - 1 - Index);
                for (int i = tmpindex.Count -  1; i >= 0; i-- )
                {
                    HisOptIndexs.Add(tmpindex[i]);
                }
            }
            userAction.CtrlAction = userAction.UAction;
            UserActions.Add(userAction);
            lastAction = userAction;
            BreakOpt();
            HisOptIndexs.Add(UserActions.Count - 1);
            // Index is set one past the end, meaning nothing has been undone since this add.
            IndexMax = UserActions.Count - 1;
            isFirst = true;
            Index = HisOptIndexs.Count;
        }
        public DrawDataAddDel BackAOpter()
        {
            // With no recorded action, as after ClearAll, undo returns null and raises no event.
            if (lastAction != null)
            {
                DrawDataAddDel controlAddDel = new DrawDataAddDel();
                if (isFirst)
                {
                    UserActionObj userAction = new UserActionObj(E_UserAction.UNDO, null);
                    if (Index == HisOptIndexs.Count)
                    {
                        Index = HisOptIndexs.Count - 1;
                    }
                    TransformAction(userAction, HisOptIndexs[Index], out controlAddDel);
                    isFirst = false;
                    // If this first undo empties the history, MidEvent fires; BackEndEvent fires
                    // only on the next call, which returns null.
                    Index--;
                }
                else
                {
                    if (Index < 0)
                    {
                        // The count of DrawNewDatas is passed as the event sender.
                        BackEndEvent?.Invoke(RecordCom.DrawNewDatas.Count, null);
                        return null;
                    }
                    UserActionObj userAction = new UserActionObj(E_UserAction.UNDO, null);
                    TransformAction(userAction, HisOptIndexs[Index], out controlAddDel);
                    Index--;
                    // When this step reaches the start, the end event fires and the change just
                    // applied is returned.
                    if (Index == -1)
                    {
                        BackEndEvent?.Invoke(RecordCom.DrawNewDatas.Count, null);                        
                        return controlAddDel;
                    }
                }
                MidEvent?.Invoke(null, null);               
                return controlAddDel;
            }
            return null;
        }
        public DrawDataAddDel FrontAOpter()
        {
            if (lastAction != null)
            {
                // IndexMax is -1 only after ClearAll, so there is nothing to redo.
                if (IndexMax == -1)
                {
                    return null;
                }else
                if (Index < HisOptIndexs.Count - 1)
                {                    
                    // Index points at the last applied entry, so the entry to redo is the next
                    // one.
                    Index++;
                    DrawDataAddDel controlAddDel = new DrawDataAddDel();
                    UserActionObj userAction = new UserActionObj(E_UserAction.REDO, null);
                    TransformAction(userAction, HisOptIndexs[Index], out controlAddDel);
                    if (Index < HisOptIndexs.Count - 1)
                        MidEvent?.Invoke(null, null);
                    else
                        ForwordEndEvent?.Invoke((RecordCom.DrawNewDatas.Count), null);                    
                    
                    return controlAddDel;
                }else
                {
                    // Reached when no undo is pending, including right after an add when Index
                    // equals the count.
                    ForwordEndEvent?.Invoke((RecordCom.DrawNewDatas.Count), null);
                    return null;
                }
            }
            return null;
        }

        public void ClearAll()
        {
            // Only the history is reset; RecordCom.DrawNewDatas and the strokes' IsExist flags are
            // left as they are.
            UserActions.Clear();
            HisOptIndexs.Clear();
            lastAction = null;
            Index = -1;
            IndexMax = -1;
            isFirst = true;
        }

        private void BreakOpt()
        {
            // Index is -1 only when everything was undone before this add.
            if ( Index == -1)
            {
                IndexMax = -1;
                Index = -1;
            }
            isFirst = true;
        }
        //对点到的action进行相对的操作，并且进行记录
        private void TransformAction(UserActionObj uaction, int PointToIndex, out DrawDataAddDel controlAddDel)
        {            
            // Both undo and redo are logged as new actions pointing at the same strokes;
            // modifications switch pixels and other actions switch visibility.
            UserActionObj pointToAction = GetIndexiOpt(PointToIndex);
            controlAddDel = new DrawDataAddDel();
            if (pointToAction.ModifyProp != MODIFYPROP.NONE)
            {
                controlAddDel.Del_Add = 2;
                controlAddDel.ModifyProp = pointToAction.ModifyProp;
                if (uaction.UAction == E_UserAction.REDO)
                {
                    controlAddDel.IsBackOrFront = false;
                }else
                if (uaction.UAction == E_UserAction.UNDO)
                {
                    controlAddDel.IsBackOrFront = true;
                }                
                // Modifications keep CtrlAction as UNDO or REDO; only the index list and sequence
                // number are copied.
                AntiModifyPropsOpter(uaction,pointToAction);
                controlAddDel.Controls = GetAntiOptContrls(uaction);

                if (controlAddDel.IsBackOrFront)
                {
                    foreach (ScDrawData scdrawdata in controlAddDel.Controls)
                    {
                        scdrawdata.BackAOpt(controlAddDel.ModifyProp);
                    }
                    Console.WriteLine("controlAddDel.Controls. =" + controlAddDel.Controls.Count.ToString());
                }else
                {
                    foreach (ScDrawData scdrawdata in controlAddDel.Controls)
                    {
                        scdrawdata.FrontAOpt(controlAddDel.ModifyProp);
                    }
                }
            }else
            {
                AntiOpter(uaction, pointToAction);
                // This value stays only if no stroke is found; otherwise the loop sets it from the
                // last stroke it toggles.
                controlAddDel.Del_Add = (int)uaction.CtrlAction;
                controlAddDel.Controls = GetAntiOptContrls(uaction);
                foreach (ScDrawData scdrawdata in controlAddDel.Controls)
                {
                    // Visibility is flipped rather than set from CtrlAction, so undoing and
                    // redoing the same entry each reverse the current state.
                    scdrawdata.IsExist = !scdrawdata.IsExist;
                    if (scdrawdata.IsExist)
                        controlAddDel.Del_Add = 1;
                    else
                        controlAddDel.Del_Add = 0;
                }                
            }
        }

        private UserActionObj GetIndexiOpt(int indexi)
        {
            // Out-of-range indexes throw ArgumentOutOfRangeException from the List indexer.
            return UserActions[indexi];
        }
        //对UserActionObj进行操作
        private void AntiOpter(UserActionObj uaction, UserActionObj pointToAction)
        {
            // Redo repeats the target's effective action, while undo computes 1 minus its value,
            // swapping the two actions stored as 0 and 1.
            if (uaction.UAction == E_UserAction.REDO)
            {
                uaction.CtrlAction = pointToAction.CtrlAction;
            }else
            if (uaction.UAction == E_UserAction.UNDO)
            {
                uaction.CtrlAction = (E_UserAction)(1 - (int)pointToAction.CtrlAction);
            }
            AntiModifyPropsOpter(uaction, pointToAction);
        }
        private void AntiModifyPropsOpter(UserActionObj uaction, UserActionObj pointToAction)
        {
            // The undo or redo record becomes lastAction, so undo stays possible once any action
            // has been recorded.
            uaction.ActionIndexi = currentIndex++;
            uaction.PointToDrawDataIndexs = pointToAction.PointToDrawDataIndexs;
            lastAction = uaction;
        }        
        private static List<ScDrawData> GetAntiOptContrls(UserActionObj uaction)
        {
            List<ScDrawData> controls = new List<ScDrawData>();
            int redoctrlcount = RecordCom.DrawNewDatas.Count;
            foreach (int index in uaction.PointToDrawDataIndexs)
            {
                // Indexes at or past the end of DrawNewDatas are skipped; for example, with 2
                // strokes, indexes {0, 3} give only stroke 0.
                if (index < redoctrlcount)
                    controls.Add(RecordCom.DrawNewDatas[index]);
            }
            return controls;
        }
    }
}
