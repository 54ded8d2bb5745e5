/*
 * A single shared panel showing a smart pen's name, MAC address and battery. The constructor loads
 * the label text for the current UI language and sets a scaled default size.
 * SetSmartPenPenProperty copies pen data into the view model and SetViewStyle switches its view
 * style, with DoEvents pumping the dispatcher after updates. HideForm and SendData are exposed for
 * listeners.
 */
using SytaRo;
using EvdaVo.Global;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VeldaVo;
using MibeRa.CoreHelper.SoftwareHelper;

namespace EvdaVo.Cotrols.MachineCtrls
{
    /// <summary>
    /// PenManagement.xaml 的交互逻辑
    /// </summary>
    public partial class PenManagement : UserControl
    {
        private static readonly object syncObj = new object();
        private static PenManagement _instance { get; set; }
        /// <summary>
        /// Same double-checked locking as the camera panel, on its own lock object.
        /// </summary>
        public static PenManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new PenManagement();
                    }
                }
                return _instance;
            }
        }
        private string PenName { get; set; } = string.Empty;
        private PenManagementViewModel PenManagementViewModel { get; set; } = new PenManagementViewModel();
        private DispatcherOperationCallback ExitFrameCallback { get; set; } = new DispatcherOperationCallback(ExitFrame);
        public double CtrlWidth { get; set; } = -1.0f;
        public double CtrlHeight { get; set; } = -1.0f;

        private PenManagement()
        {
            InitializeComponent();
            DataContext = PenManagementViewModel;
            // Labels are read once at construction, so later language changes do not reach this
            // instance.
            PenManagementViewModel.PenUIContentModel.LblSmartPen = DatabaseHelper.Instance.GetUILanguage("PenManagement_SmartPen", NormalConfig.Current.UILanguage);
            PenManagementViewModel.PenUIContentModel.LblName = DatabaseHelper.Instance.GetUILanguage("PenManagement_Name", NormalConfig.Current.UILanguage);
            PenManagementViewModel.PenUIContentModel.LblMac = DatabaseHelper.Instance.GetUILanguage("PenManagement_Mac", NormalConfig.Current.UILanguage);
            PenManagementViewModel.PenUIContentModel.LblBattery = DatabaseHelper.Instance.GetUILanguage("PenManagement_Battery", NormalConfig.Current.UILanguage);
            // At a scale of 1.0 the default size is 182 by 128.
            CtrlWidth = 182 * ProjectVariables.TxtScaleX;
            CtrlHeight = 128 * ProjectVariables.TxtScaleY;
            DoEvents();
        }
        internal void SetSmartPenPenProperty(VeldaVo.SmartPenHelper.PenProperty penProperty)
        {
            PenManagementViewModel.PenPropertyModel.Name = penProperty.Name;
            PenManagementViewModel.PenPropertyModel.MacAdress = penProperty.MacAdress;
            // A battery value of 80 is shown as "80%".
            PenManagementViewModel.PenPropertyModel.BatteryValue = penProperty.BatteryValue + "%";
            DoEvents();
        }
        internal void SetViewStyle(PenViewStyleModel.ViewStyle ViewStyleEnum)
        {
            PenManagementViewModel.ViewStyleEnum = ViewStyleEnum;
        }
        /// <summary>
        /// Pumps pending dispatcher work up to Background priority before returning. Unlike the
        /// camera panel's version, exceptions from the nested frame reach the caller.
        /// </summary>
        private void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperation Op = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, ExitFrameCallback, frame);
            Dispatcher.PushFrame(frame);
            if (Op.Status != DispatcherOperationStatus.Completed)
                Op.Abort();
        }

        private static Object ExitFrame(Object state)
        {
            DispatcherFrame frame = state as DispatcherFrame;
            // Ending the frame lets Dispatcher.PushFrame in DoEvents return.
            frame.Continue = false;
            return null;
        }
        public event Action HideForm;
        public event Action<VeldaVo.SmartPenHelper.SendDataEnum, object> SendData;
    }
}
