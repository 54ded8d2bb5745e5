/*
 * Contract for an outside document process: open with before/after events, forward actions, expose
 * its window handle, version check, close; plus an EnumWindows-style callback.
 */
using System;

namespace EvdaVo.LukeHelper
{
    public delegate bool NetEnumWindows(IntPtr p_Handle, int p_Param);

    public interface IRecordMchCom
    {
        event EventHandler E_OpenBeforHandler;
        event EventHandler E_OpenAfterHandler;
        // 创建PPT外部进程打开PPT

        IntPtr PPt_Handle
        {
            get;

        }

        void Open(VeldaVo.MachineBase machine, string path);

        //发送消息事件
        void mchAction(VeldaVo.MchAction action);
      

        bool isVerBig2013();

     void Close();

    }


}
