/*
 * A WPF user control that shows a microphone pen's volume and battery level, used through one
 * shared instance created on first access. The constructor binds the control to a view model,
 * fills the label texts from the localized UI strings and sizes the control by the text scale
 * factors. SetMicrophoneProperty copies new values into the model and then pumps the dispatcher,
 * so the screen redraws before the method returns. SetViewStyle only switches the model's view
 * style.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using VeldaVo;
using VeldaVo.MicrophoneHelper;
using EvdaVo.Global;

namespace EvdaVo.View.MachineCtrls
{
    /// <summary>
    ///MicrophoneManagement.xaml 的交互逻辑
    /// </summary>
    public partial class MicrophoneManagement : UserControl
    {
        #region 单例
        private static readonly Object syncObj = new Object();
        private static MicrophoneManagement _instance
        {
            get;
            set;
        }

        public static MicrophoneManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The null check is repeated inside the lock, so two threads that both pass
                    // the outer check create only one control.
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new MicrophoneManagement();
                    }
                }
                return _instance;
            }
        }
        #endregion
        /// <summary>
        /// 麦克笔名称
        /// </summary>
        private string PenName
        {
            get;
            set;
        } = string.Empty;
        /// <summary>
        /// 麦克笔参数模型
        /// </summary>
        private MicrophoneManagementViewModel MicrophonePropertyModel
        {
            get;
            set;
        } = new MicrophoneManagementViewModel();

        /// <summary>
        /// ExitFrame is static so this field initializer can refer to it; every DoEvents call
        /// reuses this one delegate.
        /// </summary>
        private DispatcherOperationCallback ExitFrameCallback
        {
            get;
            set;
        } = new DispatcherOperationCallback(ExitFrame);

        /// <summary>
        /// 控件的宽
        /// </summary>
        public Double CtrlWidth
        {
            get;
            set;
        } = -1;

        /// <summary>
        /// 控件的高
        /// </summary>
        public Double CtrlHeight
        {
            get;
            set;
        } = -1;

        private MicrophoneManagement()
        {
            InitializeComponent();

            this.DataContext = this.MicrophonePropertyModel;

            this.MicrophonePropertyModel.MicrophoneUIContentModel.LblMicrophone = DatabaseHelper.Instance.GetUILanguage("MicrophoneManagement_Microphone", NormalConfig.Current.UILanguage);
            this.MicrophonePropertyModel.MicrophoneUIContentModel.LblBattery = DatabaseHelper.Instance.GetUILanguage("MicrophoneManagement_Battery", NormalConfig.Current.UILanguage);
            this.MicrophonePropertyModel.MicrophoneUIContentModel.LblVolume = DatabaseHelper.Instance.GetUILanguage("MicrophoneManagement_Volume", NormalConfig.Current.UILanguage);

            // Base size 182 by 128 is scaled per axis; for example, a TxtScaleX of 1.5 gives a
            // width of 273.
            CtrlWidth = 182 * ProjectVariables.TxtScaleX;
            CtrlHeight = 128 * ProjectVariables.TxtScaleY;

            DoEvents();    

        }
        internal void SetMicrophoneProperty(VeldaVo.MicrophoneHelper.MicrophoneProperty microphoneProperty)
        {
            this.MicrophonePropertyModel.MicrophonePropertyModel.VolumeValue = microphoneProperty.VolumeValue;
            // Battery is shown as text with a percent sign, so 80 becomes "80%".
            this.MicrophonePropertyModel.MicrophonePropertyModel.BatteryValue = microphoneProperty.BatteryValue + "%";
            DoEvents();
        }

        internal void SetViewStyle(MicrophoneViewStyleModel.ViewStyle ViewStyleEnum)
        {
            this.MicrophonePropertyModel.ViewStyleEnum = ViewStyleEnum;
        }

        /// <summary>
        /// 立刻更新界面
        /// </summary>
        private void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();

            // Background priority is lower than data binding and rendering, so pending UI work
            // runs in the nested loop before ExitFrame ends it.
            DispatcherOperation dispatcherOp = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, ExitFrameCallback, frame);

            // Blocks here in a nested message loop on the calling thread's dispatcher until
            // ExitFrame sets Continue to false.
            Dispatcher.PushFrame(frame);

            // If the frame ended without the queued callback running, it is aborted so it cannot
            // run later.
            if (dispatcherOp.Status != DispatcherOperationStatus.Completed)
            {
                dispatcherOp.Abort();
            }
        }

        private static Object ExitFrame(Object state)
        {
            DispatcherFrame frame = state as DispatcherFrame;
            frame.Continue = false;
            return null;
        }
      
    }
}
