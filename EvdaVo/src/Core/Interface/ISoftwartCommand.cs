using System;
using VeldaVo.SmartPenHelper;
using VeldaVo;

namespace EvdaVo.Core.Interface
{
    /// <summary>
    /// 智慧时代核心调用云笔的接口
    /// </summary>
    public interface ISoftwartCommand
    {       
        /// <summary>
        /// 实体笔触发事件
        /// </summary>
        /// <param name="action"></param>
        void MchAction(MchAction action);
        /// <summary>
        /// 实体笔动作
        /// </summary>
        /// <param name="action">实体笔动作</param>
        void MchAction(DotData action);
        /// <summary>
        /// 智能笔连接状态变化
        /// </summary>
        /// <param name="isConnenct"></param>
        void SwitchPen(bool isConnenct);

        /// <summary>
        /// 智慧笔打开前事件
        /// </summary>
        event EventHandler E_OpenBeforHandler;
        /// <summary>
        /// 智慧笔笔打开后事件
        /// </summary>
        event EventHandler E_OpenAfterHandler;


       
        /// <summary>
        /// 打开
        /// </summary>
        void Open();
        /// <summary>
        /// 关闭
        /// </summary>
        void Close();
    }
}
