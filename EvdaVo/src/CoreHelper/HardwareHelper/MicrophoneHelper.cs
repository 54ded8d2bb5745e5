/*
 * Lazily created singleton that opens and closes the microphone device taken from CenterCtrl. Open
 * stores the device, opens it and routes its SendProperty event to MicrophoneManagement. Close
 * undoes these steps in reverse order and drops the reference, so a later Open fetches the device
 * again.
 */
using ObleFen;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.View.MachineCtrls;
using System;
using System.Windows.Controls;

namespace EvdaVo.CoreHelper.HardwareHelper
{
    /// <summary>
    /// 麦克风助手
    /// </summary>
    class MicrophoneHelper
    {
        /// <summary>
        /// Used only for the double-checked creation in Instance; the second null test inside the
        /// lock stops two threads that both saw null from each creating an instance.
        /// </summary>
        private static readonly object syncObj = new object();
        private static MicrophoneHelper _instance { get; set; }
        private Microphone CurInstance { get; set; }

        internal static MicrophoneHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new MicrophoneHelper();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 麦克风连接状态改变
        /// </summary>
        internal Action<object> MicrophoneConnectChange;

        private MicrophoneHelper()
        {
            
        }

        /// <summary>
        /// 打开
        /// </summary>
        internal void Open()
        {
            CurInstance =  CenterCtrl.Instance[VeldaVo.MachineType.Microphone] as Microphone;
            CurInstance.Open();
            CurInstance.SendProperty += MicrophoneManagement.Instance.SetMicrophoneProperty;

        }
        /// <summary>
        /// 关闭
        /// </summary>
        internal void Close()
        {
            // A Close before any Open, or a second Close, returns here without touching the
            // device.
            if (CurInstance == null)
                return;

            CurInstance.SendProperty -= MicrophoneManagement.Instance.SetMicrophoneProperty;
            CurInstance.Close();

            CurInstance = null;
        }


    }
}
