/*
 * Keeps an append-only list of data items and a separate history list of indices into it, walked
 * by the cursor Index up to IndexMax. GetBack returns the entry at the cursor and then moves the
 * cursor down; GetFront returns it and then moves up. An Add made after stepping back first
 * appends the stepped-over part of the history in reverse, so earlier states stay reachable by
 * going back. isFirst makes GetFront return default until GetBack has been called after the last
 * Add.
 */
using System;
using System.Collections.Generic;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 操作历史记录
    /// </summary>
    [Serializable]
    public class OpterLogTmp<T>
    {
        /// <summary>
        /// 操作数据
        /// </summary>
        public List<T> OptDatas = new List<T>();
        /// <summary>
        /// 操作序号
        /// </summary>
        public List<int> HisOptIndexs = new List<int>();
        /// <summary>
        /// 记录索引位置
        /// </summary>
        public int Index = 0;
        /// <summary>
        /// 记录最大索引位置
        /// </summary>
        public int IndexMax = 0;

        public bool isFirst = true;

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="data"></param>
        public void Add(T data)
        {
            OptDatas.Add(data);
            // Example: the history is [0,1,2] and two GetBack calls leave Index at 0. Adding item
            // 3 appends the range from 0 to 2 reversed and then 3, giving [0,1,2,2,1,0,3], with
            // both Index and IndexMax set to 6.
            if (IndexMax > Index)
            {
                //状态退回以后,btn事件里面已经做了-1，所以index需要恒正
                if (Index < 0)
                {
                    Index = 0;
                }
                List<int> list = HisOptIndexs.GetRange(Index, IndexMax - Index + 1);
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    HisOptIndexs.Add(list[i]);
                }
            }
            HisOptIndexs.Add(OptDatas.Count - 1);
            IndexMax = HisOptIndexs.Count - 1;
            // isFirst is reset so GetFront returns default until GetBack is called again.
            isFirst = true;
            Index = IndexMax;

        }


        /// <summary>
        /// 向后取记录
        /// </summary>
        public T GetBack()
        {
            isFirst = false;
            if (Index >= 0 && (HisOptIndexs.Count > 0))
            {
                if (Index > IndexMax)
                {
                    Index = IndexMax;
                }
                // Post-decrement returns the entry at Index and leaves Index one lower. From 0 it
                // drops to -1, after which the else branch keeps returning the first history
                // entry.
                return OptDatas[HisOptIndexs[Index--]];
            }
            else
            {
                if (HisOptIndexs.Count > 0)
                {
                    return OptDatas[HisOptIndexs[0]];
                }
                else
                {
                    // An empty history gives default(T), which is null for reference types.
                    return default(T);
                }
            }
        }

        /// <summary>
        /// 向前取记录
        /// </summary>
        public T GetFront()
        {
            if (isFirst)
            {
                return default(T);
            }
            if (Index <= IndexMax && HisOptIndexs.Count > 0)
            {
                // Index is -1 after GetBack has run past the start, so moving forward resumes from
                // history entry 0.
                if (Index == -1)
                {
                    Index = 0;
                }
                // Post-increment: once Index passes IndexMax, the else branch keeps returning the
                // newest history entry.
                return OptDatas[HisOptIndexs[Index++]];
            }
            else
            {
                if (HisOptIndexs.Count > 0)
                {
                    return OptDatas[HisOptIndexs[IndexMax]];
                }
                else
                {
                    return default(T);
                }
            }
        }


    }
}
