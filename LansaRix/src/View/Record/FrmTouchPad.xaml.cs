/*
 * Turns touches and mouse presses on the TouchPad element into TouchModel records and raises
 * SendPoint for each down, move and up. Touch handlers capture the touch device and set the static
 * IsTouching flag, which all instances share. Mouse handlers skip their work while that flag is
 * set, so mouse events that WPF promotes from a touch are not reported twice. Inital must be
 * called to give the window its view model as DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using VeldaVo.SmartPenHelper;
using LansaRix.ViewModel.Record;

namespace LansaRix.View.Record
{
    public partial class FrmTouchPad : Window
    {
        public FrmTouchPad()
        {
            InitializeComponent();
            // With manual placement, the window opens at its Left and Top values rather than at a
            // position the system chooses.
            this.WindowStartupLocation = WindowStartupLocation.Manual;
        }

        #region -- 属性 --

        static bool IsTouching { get; set; } = false;

        TouchPadViewModel TouchPadViewModel { get; set; }
        #endregion

        public event Action<TouchModel> SendPoint;

        #region 初始化

        public void Inital(TouchPadViewModel viewModel)
        {
            TouchPadViewModel = viewModel;
            this.DataContext = TouchPadViewModel;
        }

        #endregion

 
        private void TouchPad_TouchDown(object sender, TouchEventArgs e)
        {
            IsTouching = true;
            TouchPoint point = e.GetTouchPoint(TouchPad);
            // Capturing the touch keeps its move and up events coming to TouchPad even after the
            // finger leaves it.
            TouchPad.CaptureTouch(point.TouchDevice);
            SendPoint?.Invoke(GetModel(point));
        }

        private void TouchPad_TouchUp(object sender, TouchEventArgs e)
        {
            IsTouching = false;
            TouchPoint point = e.GetTouchPoint(TouchPad);
            TouchPad.ReleaseTouchCapture(point.TouchDevice);
            SendPoint?.Invoke(GetModel(point));
        }

        private void TouchPad_TouchMove(object sender, TouchEventArgs e)
        {
            // The flag is set again on every move, so with several fingers down, a move by one
            // finger restores it after another finger's TouchUp has cleared it.
            IsTouching = true;
            TouchPoint point = e.GetTouchPoint(TouchPad);
            SendPoint?.Invoke(GetModel(point));
        }

        private void TouchPad_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!IsTouching)
            {
                // Mouse capture keeps drag and release events coming to TouchPad when the pointer
                // leaves it.
                TouchPad.CaptureMouse();
                Point point = e.GetPosition(TouchPad);
                SendPoint?.Invoke(GetModel(point, System.Windows.Input.TouchAction.Down));
            }
        }

        private void TouchPad_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // A mouse-up promoted from a lifted finger arrives after TouchUp has cleared the flag,
            // so it is recognised by its touch device instead.
            if (!IsTouching && e.StylusDevice?.TabletDevice?.Type != TabletDeviceType.Touch)
            {
                TouchPad.ReleaseMouseCapture();
                Point point = e.GetPosition(TouchPad);
                SendPoint?.Invoke(GetModel(point, System.Windows.Input.TouchAction.Up));
            }
        }

        private void TouchPad_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves made without the left button held are hovering and are not sent.
            if(e.LeftButton == MouseButtonState.Pressed && !IsTouching)
            {
                Point point = e.GetPosition(TouchPad);
                SendPoint?.Invoke(GetModel(point, System.Windows.Input.TouchAction.Move));
            }
        }

        #region -- method --

        /// <summary>
        /// 基于TouchPoint转换为传输的Model
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private TouchModel GetModel(TouchPoint point)
        {
            // Touch records carry the contact's real bounds and device Id, and PointState is the
            // TouchAction name. For example, a move at (120.5, 40) gives PointX 120.5, PointY 40,
            // PointState "Move" and IsMouseDown false.
            TouchModel touchModel = new TouchModel()
            {
                PointHeight = point.Bounds.Height,
                PointWidth = point.Bounds.Width,
                PointX = point.Position.X,
                PointY = point.Position.Y,
                PointDevice = point.TouchDevice.Id,
                PointState = point.Action.ToString(),
                IsMouseDown = false
            };
            return touchModel;
        }

        /// <summary>
        /// 基于Point转换为传输的Model
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private TouchModel GetModel(Point point, System.Windows.Input.TouchAction touchAction)
        {
            // Mouse input has no contact size, so a fixed 2 by 14 box, device -2 and IsMouseDown
            // true are used. For example, a left press at (50, 60) gives PointX 50, PointY 60 and
            // PointState "Down".
            TouchModel touchModel = new TouchModel()
            {
                PointHeight = 14,
                PointWidth = 2,
                PointX = point.X,
                PointY = point.Y,
                PointDevice = -2,
                PointState = touchAction.ToString(),
                IsMouseDown = true
            };
            return touchModel;
        }


        #endregion

    }
}
