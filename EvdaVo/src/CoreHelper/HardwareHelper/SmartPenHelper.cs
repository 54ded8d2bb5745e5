/*
 * Singleton that connects the smart pen device, fetched from CenterCtrl when the singleton is
 * created, to PenManagement and to the pen form action. SmartPenOpen subscribes the pen's dot,
 * connection and property events and feeds PenManagement's outgoing data into the pen, and
 * SmartPenClose removes the same handlers. TouchInital builds a touch pad window whose points go
 * to the pen, plus a timer that keeps the pad in front. GetSmartPenDotData either gives a touch
 * dot a stroke width or drops repeated dots, then hands the dot to FormPenAction if one is set.
 */
using LansaRix.View.Record;
using ObleFen;
using VeldaVo;
using EvdaVo.Contrlers;
using EvdaVo.Core;
using EvdaVo.Cotrols.MachineCtrls;
using EvdaVo.View.MachineCtrls;
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace EvdaVo.CoreHelper.HardwareHelper
{
    /// <summary>
    /// 数字笔助手
    /// </summary>
    class SmartPenHelper
    {
        #region 字段

        /// <summary>
        /// 默认值
        /// </summary>
        private const double DefaultValue = 1.2;

        /// <summary>
        /// 力度系数
        /// </summary>
        private const double ForceCoefficient = 0.01;

        /// <summary>
        /// 触点系数
        /// </summary>
        private const double TouchCoefficient = 1;

        /// <summary>
        /// 双锁
        /// </summary>
        private static readonly object syncObj = new object();

        #endregion 字段

        #region 属性

        private static SmartPenHelper _instance { get; set; }

        private VeldaVo.SmartPenHelper.DotData FirstData { get; set; }
        private VeldaVo.SmartPenHelper.DotData LastDotData { get; set; }

        private FrmTouchPad FrmTouchPad { get; set; }
        private DispatcherTimer TouchTimer { get; set; } = new DispatcherTimer();
        private SmartPen CurInstance { get; set; }

        internal EvdaVo.Core.Interface.LukeHelper.IFormPenAction FormPenAction { get; set; }

        internal bool IsKeepActivate { get; set; } = false;

        public static SmartPenHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new SmartPenHelper();
                    }
                }
                return _instance;
            }
        }
        #endregion 属性

        #region 构造函数

        private SmartPenHelper()
        {
            // The device is fetched once here, so every later open and close works on this same
            // SmartPen object.
            CurInstance = CenterCtrl.Instance[VeldaVo.MachineType.SmartPen] as SmartPen;
        }
        #endregion 构造函数

        #region 方法
        /// <summary>
        /// 数字笔初始化
        /// </summary>
        internal  void SmartPenOpen()
        {
            ObleFen.Logger.SystemDebugLog("SmartPenHelper.SmartPenOpen()");
            
            CurInstance.SendDotData += GetSmartPenDotData;
            CurInstance.ConnectChange += GetSmartPenConnectState;
            CurInstance.SendPenPropertyData += PenManagement.Instance.SetSmartPenPenProperty;
            PenManagement.Instance.SendData += CurInstance.ReceiveData;

            // Open is called only when the device is not yet connected, and Close later only when
            // it is.
            if (!CurInstance.IsConnect)
                CurInstance.Open();
        }

        /// <summary>
        /// 关闭笔
        /// </summary>
        internal  void SmartPenClose()
        {
            ObleFen.Logger.SystemDebugLog("SmartPenHelper.SmartPenClose()");
            CurInstance.SendDotData -= GetSmartPenDotData;
            CurInstance.ConnectChange -= GetSmartPenConnectState;
            CurInstance.SendPenPropertyData -= PenManagement.Instance.SetSmartPenPenProperty;
            PenManagement.Instance.SendData -= CurInstance.ReceiveData;

            if (CurInstance.IsConnect)
                CurInstance.Close();
        }

        /// <summary>
        /// 开启触控屏
        /// </summary>
        internal FrmTouchPad TouchInital()
        {
            FrmTouchPad = new FrmTouchPad();
            // Points from the touch pad are passed to the pen device's ReceiveDotData.
            FrmTouchPad.SendPoint += CurInstance.ReceiveDotData;

            FrmTouchPad.Activated += FrmTouchPad_Activated;
            FrmTouchPad.MouseEnter += FrmTouchPad_MouseEnter;

            // Every 500 ms the tick re-activates the pad while IsKeepActivate is true.
            TouchTimer.Interval = TimeSpan.FromMilliseconds(500);
            TouchTimer.Tick += TouchTimer_Tick;
            TouchTimer.Start();

            return FrmTouchPad;
        }

        /// <summary>
        /// 关闭触控屏
        /// </summary>
        internal  void TouchTerminal()
        {
            // Only the timer stops; the pad window and its event handlers stay attached.
            TouchTimer.Stop();
        }

        internal void GetSmartPenConnectState(bool obj)
        {
            FormPenAction?.SmartPenConnectChange(obj);
        }

        /// <summary>
        /// 获取数字笔or触控屏数据
        /// </summary>
        /// <param name="dot"></param>
        internal void GetSmartPenDotData(VeldaVo.SmartPenHelper.DotData dot)
        {
            if (dot == null && LastDotData != null)
            {
                if (dot.PenAction != VeldaVo.SmartPenHelper.E_PEN_ACTION.SWEEP && dot.MouseAction == VeldaVo.SmartPenHelper.DotAction.MOVE && dot.MouseAction == LastDotData.MouseAction)
                {
                    return;
                }
            }

            Console.WriteLine($"Point:{dot.PT.X},{dot.PT.Y} MouseAction:{ dot.MouseAction}");
            if(dot.Data!=null && dot.Data.PointDevice!=-1)
            {
                // The anchor dot is replaced on each touch Down, or when none is set yet, so the
                // angle below is measured from the start of the current stroke.
                if(FirstData == null||dot.Data.TouchType==VeldaVo.SmartPenHelper.TouchAction.Down)
                {
                    FirstData = dot;
                }
                //笔宽度计算
                double MinWidth=Math.Max(FirstData.Data.ForceScopeWidth/3,0.1);
                double MinHeight = Math.Max(FirstData.Data.ForceScopeHeight / 3, 1);

                // cita is the direction from the anchor to this dot in degrees; because the
                // differences are absolute, it stays within 0 to 90.
                double cita = Math.Atan2(Math.Abs(FirstData.PT.Y - dot.PT.Y), Math.Abs(FirstData.PT.X - dot.PT.X)) * 180 / Math.PI;
                // Width is the smaller side plus half the difference times |cos 2·cita|, rounded
                // to 2 places. Example: ForceScopeWidth 9 and ForceScopeHeight 3 give 3 and 1. At
                // 0° cos 0 = 1, so the width is 1 + 1 = 2. At 45° cos 90° rounds to 0, so the
                // width is 1. At 90° |cos 180°| = 1, so the width is 2 again. TouchCoefficient 1
                // leaves the result unchanged.
                dot.Width = (Math.Abs(Math.Abs(MinWidth - MinHeight) / 2 *Math.Round( Math.Cos((2 * cita) *Math.PI/180) ,2)) + Math.Min(MinWidth,MinHeight)) * TouchCoefficient;
                FormPenAction?.SmartPenCommand(dot);
            }
            else
            {
                // Other dots are forwarded only when there is no previous one, or when the
                // position, mouse action or pen action differs, so identical repeats are dropped.
                // LastDotData is updated only for dots that are forwarded.
                if ((LastDotData == null ||((dot.PT != LastDotData.PT || dot.MouseAction != LastDotData.MouseAction)||dot.PenAction!=LastDotData.PenAction)))
                {
                    if(dot.MouseAction== VeldaVo.SmartPenHelper.DotAction.MOVE)
                    {
                        System.Console.WriteLine($"PT:{ dot.PT}"); 
                    }
                    FormPenAction?.SmartPenCommand(dot);
                    LastDotData = dot;
                }
            }
        }

        #endregion 方法

        #region 触屏事件
        /// <summary>
        /// 抢占焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTouchPad_Activated(object sender, EventArgs e)
        {
            // Re-activating on activation, on mouse enter and on each timer tick keeps the pad in
            // front while IsKeepActivate is set; clearing it makes all three handlers do nothing.
            if (IsKeepActivate)
                  FrmTouchPad.Activate();
        }

        /// <summary>
        /// 鼠标移动抢占焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTouchPad_MouseEnter(object sender, MouseEventArgs e)
        {
            if (IsKeepActivate)
                    FrmTouchPad.Activate();
        }

        /// <summary>
        /// 触屏定时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TouchTimer_Tick(object sender, EventArgs e)
        {
            if (IsKeepActivate)
            {
                 FrmTouchPad.Activate();
            }
        }
        #endregion 触屏事件

        #region 拓展
        /// <summary>
        /// Positive force scales linearly from 1.2; force 30 gives 0.01 × 30 + 1.2 = 1.5. Zero or
        /// negative force gives the touch scale 1.
        /// </summary>
        internal static double GetSmartPenWidthScale(int force)
        {
            return force > 0 ? ForceCoefficient * force + DefaultValue : TouchCoefficient;
        }

        #endregion 拓展
    }
}
