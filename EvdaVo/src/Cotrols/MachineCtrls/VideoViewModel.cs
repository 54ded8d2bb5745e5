/*
 * Holds the bindable state of the camera panel: the current frame, the list of cameras and flags
 * that show the list, the no-device label and whether the camera name list accepts input. Frame
 * and list items are separate INotifyPropertyChanged models, so a new bitmap or a renamed item
 * notifies through its own object, while the view model only notifies when one of its own
 * properties is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;

namespace EvdaVo.Cotrols.MachineCtrls
{
    /// <summary>
    /// 摄像头面板视图模型 (DataContext of CameraManagement)
    /// </summary>
    public class VideoViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 当前画面
        /// </summary>
        public VideoModel VideoModel { get; } = new VideoModel();

        /// <summary>
        /// Only assigning a new list raises VideoLst; adding or removing items on the existing list
        /// raises nothing, since List&lt;T&gt; has no change events.
        /// </summary>
        private List<VideoListModel> videoLst = new List<VideoListModel>();
        /// <summary>
        /// 摄像头列表
        /// </summary>
        public List<VideoListModel> VideoLst
        {
            get { return videoLst; }
            set { videoLst = value; OnPropertyChanged("VideoLst"); }
        }

        private bool isVisibleVideoList;
        public bool IsVisibleVideoList
        {
            get { return isVisibleVideoList; }
            set { isVisibleVideoList = value; OnPropertyChanged("IsVisibleVideoList"); }
        }

        private bool isVisibleLblNoDevice;
        public bool IsVisibleLblNoDevice
        {
            get { return isVisibleLblNoDevice; }
            set { isVisibleLblNoDevice = value; OnPropertyChanged("IsVisibleLblNoDevice"); }
        }

        /// <summary>
        /// Starts true, so the camera name list is usable until a caller disables it.
        /// </summary>
        private bool isEnabledLstVideoName = true;
        public bool IsEnabledLstVideoName
        {
            get { return isEnabledLstVideoName; }
            set { isEnabledLstVideoName = value; OnPropertyChanged("IsEnabledLstVideoName"); }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// 摄像头画面模型
    /// </summary>
    public class VideoModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private Bitmap videoCapture;
        public Bitmap VideoCapture
        {
            get { return videoCapture; }
            set { videoCapture = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VideoCapture")); }
        }
    }

    /// <summary>
    /// 摄像头列表项
    /// </summary>
    public class VideoListModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string videoName;
        public string VideoName
        {
            get { return videoName; }
            set { videoName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VideoName")); }
        }

        /// <summary>
        /// Plain auto-property with no notification, so a view bound to it does not see later
        /// changes.
        /// </summary>
        public int VideoIndex { get; set; }

        /// <summary>
        /// Defaults to FontWeights.Normal and notifies on change, unlike VideoIndex.
        /// </summary>
        private FontWeight devFontWeight = FontWeights.Normal;
        public FontWeight DevFontWeight
        {
            get { return devFontWeight; }
            set { devFontWeight = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DevFontWeight")); }
        }
    }
}
