/*
 * Runs one shared camera panel on top of a VideoCamera. Initialize opens a device and subscribes
 * to its frame and device-list events, and Terminate undoes that, sends null to SendVideoBit
 * listeners and closes a connected device. Each frame is resized to the control's scaled size,
 * forwarded through SendVideoBit and stored in the view model after the previous bitmap is
 * disposed. Picking another entry in the device list runs Terminate and then Initialize on the
 * same VideoCamera. Mouse drags on the surface and on the resize handles go out through SendPoint
 * and SendWinChange, and DoEvents pumps the dispatcher after each report.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using VeldaVo;
using EvdaVo.Global;
using System.Drawing;
using System.Globalization;
using System.Windows.Data;
using System.Threading;
using DalbedexUtility;
namespace EvdaVo.Cotrols.MachineCtrls
{
    /// <summary>
    /// CameraManagement.xaml 的交互逻辑
    /// </summary>
    public partial class CameraManagement : UserControl
    {
        /// <summary>
        /// Guards creation of the singleton and is also taken by TextBlock_MouseDown, so a device
        /// switch and the first read of Instance never overlap.
        /// </summary>
        private static readonly object syncObj = new object();
        private static CameraManagement _instance { get; set; }
        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the control exists, and the
        /// inner test stops two threads from each building one; the control belongs to whichever
        /// thread first reads this property.
        /// </summary>
        public static CameraManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new CameraManagement();
                        }
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// Null until Initialize runs; Terminate, ShowVideo, TextBlock_MouseDown,
        /// Rectangle_MatMirror and a non-empty UpdateVideoList all dereference it, so Initialize
        /// has to come first.
        /// </summary>
        private VideoCamera VidCam { get; set; }
        /// <summary>
        /// The last device list applied, kept so UpdateVideoList can skip rebuilding when an
        /// identical list arrives; it starts empty.
        /// </summary>
        private List<string> VideoNameList { get; set; } = new List<string>();
        /// <summary>
        /// One delegate is created here and reused by every DoEvents call instead of allocating one
        /// per frame.
        /// </summary>
        private DispatcherOperationCallback ExitFrameCallback { get; set; } = new DispatcherOperationCallback(ExitFrame);
        /// <summary>
        /// Stays -1 only until the constructor sets scaled defaults; ShowVideo then recomputes it
        /// from the actual size on every frame.
        /// </summary>
        public double CtrlWidth { get; set; } = -1.0f;
        public double CtrlHeight { get; set; } = -1.0f;
        public VideoViewModel VideoViewModel { get; set; } = new VideoViewModel();
        /// <summary>
        /// 定义窗口尺寸调整方向
        /// </summary>
        private enum ResizeDirection
        {
            /// <summary>
            /// The numbers 1 to 8 are what SendWinChange passes to listeners, and the names must
            /// equal the resize element names with "Resize" removed, because ResizePressed parses
            /// them.
            /// </summary>
            Left = 1,
            Right = 2,
            Top = 3,
            TopLeft = 4,
            TopRight = 5,
            Bottom = 6,
            BottomLeft = 7,
            BottomRight = 8,
        }

        /// <summary>
        /// 方向和光标的对应关系，改变窗口大小的时候要变回箭头
        /// </summary>
        private readonly Dictionary<ResizeDirection, Cursor> DirCursors = new Dictionary<ResizeDirection, Cursor>
        {
            {ResizeDirection.Top,Cursors.SizeNS},
            {ResizeDirection.Bottom,Cursors.SizeNS},
            {ResizeDirection.Left,Cursors.SizeWE},
            {ResizeDirection.Right,Cursors.SizeWE},
            {ResizeDirection.TopLeft,Cursors.SizeNWSE},
            {ResizeDirection.BottomRight,Cursors.SizeNWSE},
            {ResizeDirection.TopRight,Cursors.SizeNESW},
            {ResizeDirection.BottomLeft,Cursors.SizeNESW}
        };
        /// <summary>
        /// Private so that Instance is the only way in; at a scale of 1.5 the default size becomes
        /// 375 by 285.
        /// </summary>
        private CameraManagement()
        {
            InitializeComponent();
            DataContext = VideoViewModel;
            CtrlWidth = 250f * ProjectVariables.TxtScaleX;
            CtrlHeight = 190f * ProjectVariables.TxtScaleY;
        }
        /// <summary>
        /// The mirror setting is copied before Open, and the list is filled directly so it shows
        /// without waiting for the first device-list event. Each call adds handlers, so it must be
        /// paired with Terminate before it is called again, as TextBlock_MouseDown does.
        /// </summary>
        internal void Initialize(VideoCamera videoCamera, string devName = "")
        {
            VidCam = videoCamera;
            VidCam.IsOpenMatMirror = SytaRo.RecordConfig.Current.IsOpenMatMirror;
            VidCam.Open(devName);
            VidCam.SendLayDst += ShowVideo;
            VidCam.UpdateDeviceLst += UpdateVideoList;
            UpdateVideoList(VidCam.GetDeviceList);
        }
        internal void Terminate()
        {
            // Handlers are removed first so no frame reaches ShowVideo while the device is being
            // closed.
            VidCam.SendLayDst -= ShowVideo;
            VidCam.UpdateDeviceLst -= UpdateVideoList;
            SendVideoBit?.Invoke(null);
            if (VidCam.IsConnect) VidCam.Close();
        }
        /// <summary>
        /// Target size is the actual size times the scale, e.g. 200 pixels wide at a scale of 1.25
        /// gives a 250-pixel-wide bitmap.
        /// </summary>
        internal void ShowVideo(System.Drawing.Bitmap bit)
        {
            CtrlWidth = this.ActualWidth * Global.ProjectVariables.TxtScaleX;
            CtrlHeight = this.ActualHeight * Global.ProjectVariables.TxtScaleY;
            bit = DalbedexUtility.ImageOpt.ResizeBitmap(bit, (int)CtrlWidth, (int)CtrlHeight);
            SendVideoBit?.Invoke(bit);
            // Adds at least 20 ms to every frame on the thread that raised the frame event.
            Thread.Sleep(20);
            // The old Bitmap is disposed before it is replaced so its GDI resources are released
            // frame by frame.
            if (VideoViewModel.VideoModel.VideoCapture != null)
                VideoViewModel.VideoModel.VideoCapture.Dispose();
            VideoViewModel.VideoModel.VideoCapture = bit;
            // Pumps the dispatcher so the new frame can be bound and drawn before the next one
            // arrives.
            DoEvents();
        }
        internal void UpdateVideoList(List<string> VideoList)
        {
            try
            {
                // The no-device label is set before the equality check, so it stays correct even
                // when the list itself has not changed.
                if (VideoList.Count == 0)
                {
                    VideoViewModel.IsVisibleLblNoDevice = true;
                }
                else
                {
                    VideoViewModel.IsVisibleLblNoDevice = false;
                }
                // When CompareItem reports true, the displayed list is kept as it is.
                if (DalbedexUtility.ListHelperEx.CompareItem(VideoNameList, VideoList)) return;
                VideoNameList = VideoList;
                VideoViewModel.VideoLst.Clear();
                List<VideoListModel> VideoLst = new List<VideoListModel>();
                for (int i = 0; i < VideoList.Count; i++)
                {
                    FontWeight DevFW = FontWeights.Normal;
                    // The entry whose name equals the open device is bold; if two entries share
                    // that name, both become bold.
                    if (VideoList[i] == VidCam.CurDeviceName) DevFW = FontWeights.Bold;
                    VideoLst.Add(new VideoListModel()
                    {
                        VideoName = VideoList[i],
                        VideoIndex = i,
                        DevFontWeight = DevFW
                    });
                }
                VideoViewModel.VideoLst = VideoLst;

            }
            catch (Exception ex)
            {
                // Any failure, such as a null list, is logged and swallowed, so the displayed list
                // may stay stale.
                ObleFen.Logger.SystemInfoLog("CameraManagement.UpdateVideoList:" + ex.Message);
            }
        }
        public event Action<System.Windows.Point> SendPoint;
        private void Rectangle_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags count, and the position is relative to this control rather than its
            // parent.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //Get Mouse in Current Canvas Position
                System.Windows.Point MousePosition = e.GetPosition(this);
                SendPoint?.Invoke(MousePosition);
                DoEvents();
            }
        }
        public event Action<int> SendWinChange;
        /// <summary>
        /// 控件拉伸事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResizePressed(object sender, MouseEventArgs e)
        {
            // A sender named "ResizeTopLeft" yields "TopLeft", which is value 4. A name that
            // matches no member throws here, and that exception is not caught.
            var direction = (ResizeDirection)Enum.Parse(typeof(ResizeDirection), (sender as FrameworkElement).Name.Replace("Resize", ""));
            // The cursor changes on hover even with no button pressed; MouseRestore sets it back
            // on leave.
            this.Cursor = DirCursors[direction];
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                SendWinChange?.Invoke((int)direction);
                DoEvents();
            }
        }
        /// <summary>
        /// 当鼠标离开时恢复箭头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseRestore(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        private void BtnChangeCamera_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VideoViewModel.IsVisibleVideoList = !VideoViewModel.IsVisibleVideoList;
        }
        public event Action<System.Drawing.Bitmap> SendVideoBit;
       
        /// <summary>
        /// The list is disabled while a switch runs. Choosing the device already open re-enables it
        /// and returns with the list still open.
        /// </summary>
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            lock (syncObj)
            {
                VideoViewModel.IsEnabledLstVideoName = false;
                object text = (sender as TextBlock).DataContext;
                if (text is VideoListModel)
                {
                    VideoListModel VideoItem = text as VideoListModel;
                    if (VideoItem.VideoName == VidCam.CurDeviceName)
                    {
                        VideoViewModel.IsEnabledLstVideoName = true;
                        return;
                    }
                    // Index -1 means no device is open. Both lookups rely on VideoIndex matching
                    // list position, which UpdateVideoList guarantees by building the list in
                    // order.
                    if (VidCam.CurDeviceIndex != -1) VideoViewModel.VideoLst[VidCam.CurDeviceIndex].DevFontWeight = FontWeights.Normal;
                    VideoViewModel.VideoLst[VideoItem.VideoIndex].DevFontWeight = FontWeights.Bold;

                    // The camera is torn down and reopened under the chosen name, rebinding all
                    // handlers.
                    Terminate();
                    Initialize(VidCam, VideoItem.VideoName);
                }
                // A sender whose data is not a VideoListModel just closes the list.
                VideoViewModel.IsVisibleVideoList = false;
                VideoViewModel.IsEnabledLstVideoName = true;
            }
        }

        private void UcFocus(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        private void HideVideoList(object sender, MouseButtonEventArgs e)
        {
            VideoViewModel.IsVisibleVideoList = false;
        }

        private void HideVideoList(object sender, RoutedEventArgs e)
        {
            VideoViewModel.IsVisibleVideoList = false;
        }

        private void LstVideoName_MouseEnter(object sender, MouseEventArgs e)
        {
            // The list can take focus only while the pointer is over it.
            this.LstVideoName.Focusable = true;
        }
        private void LstVideoName_MouseLeave(object sender, MouseEventArgs e)
        {
            this.LstVideoName.Focusable = false;
        }

        private void TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as TextBlock).Focusable = true;

        }
        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as TextBlock).Focusable = false;
        }

        private void Rectangle_MatMirror(object sender, MouseButtonEventArgs e)
        {
            // Calls from other threads are marshalled to the control's own thread, because the
            // paths are UI elements.
            if (this.Dispatcher.Thread != Thread.CurrentThread)
            {
                this.Dispatcher.Invoke(new Action(() => { Rectangle_MatMirror(sender, e); }));
                return;
            }
            VidCam.IsOpenMatMirror = !VidCam.IsOpenMatMirror;
            // Mirroring on fills the right path white and clears the left; off does the reverse.
            if (VidCam.IsOpenMatMirror)
            {
                LeftPath.Fill = null;
                RightPath.Fill = System.Windows.Media.Brushes.White;
            }
            else
            {
                LeftPath.Fill = System.Windows.Media.Brushes.White;
                RightPath.Fill = null;
            }
        }

        /// <summary>
        /// Pushes a nested frame and queues ExitFrame at Background priority, so higher-priority
        /// work such as input and rendering runs before the frame ends. If the frame ended some
        /// other way, the queued call is aborted. It uses the calling thread's dispatcher, and any
        /// exception is ignored.
        /// </summary>
        private void DoEvents()
        {
            try
            {
                DispatcherFrame frame = new DispatcherFrame();
                DispatcherOperation Op = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, ExitFrameCallback, frame);
                Dispatcher.PushFrame(frame);
                if (Op.Status != DispatcherOperationStatus.Completed)
                    Op.Abort();
            }
            catch (Exception) { }
        }

        private static Object ExitFrame(Object state)
        {
            DispatcherFrame frame = state as DispatcherFrame;
            frame.Continue = false;
            return null;
        }
    }
    /// <summary>
    /// One-way only: Convert casts the value to Bitmap, and ConvertBack always returns null.
    /// </summary>
    [ValueConversion(typeof(Bitmap), typeof(BitmapImage))]
    public class BitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DalbedexUtility.WPFHelper.Instance.BitmapToBitmapImage((Bitmap)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
