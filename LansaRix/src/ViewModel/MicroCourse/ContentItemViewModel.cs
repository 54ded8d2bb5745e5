/*
 * Holds everything one course tile shows: button states and captions, the course data and its
 * permission rows. These are plain auto-properties that raise no notice, so setting them after the
 * tile is bound leaves the view showing the old value. Five values do notify bindings: the preview
 * URL, the width, the title and border brushes, and the pop-list flag. Each of their setters
 * stores the value first and then raises PropertyChanged with the property's literal name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace LansaRix.ViewModel.MicroCourse
{
    /// <summary>
    /// 微课内容项视图模型
    /// </summary>
    public class ContentItemViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until a binding subscribes; each notifying setter checks it, so values can be set
        /// before the tile is bound.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // Filled once by MicroCourseControl before the item is put in the shown collection.
        public bool EditEnable { get; set; }
        public bool EditVisible { get; set; }
        public bool EditInfoEnable { get; set; }
        public bool EditInfoVisible { get; set; }
        public bool EditSubtitleEnable { get; set; }
        public bool EditSubtitleVisible { get; set; }
        public bool SyncEnable { get; set; }
        public bool SyncVisible { get; set; }
        public bool SyncStateVisible { get; set; }
        public bool ShareEnable { get; set; }
        public bool ShareVisible { get; set; }
        public bool DeleteEnable { get; set; }
        public bool DeleteVisible { get; set; }
        public bool DownloadEnable { get; set; }
        public bool DownloadVisible { get; set; }
        public bool ItemTagVisible { get; set; }
        public bool PlayVisible { get; set; }
        public bool KeyPointLayout { get; set; }
        public string EditCaption { get; set; }
        public string EditInfoCaption { get; set; }
        public string EditSubtitleCaption { get; set; }
        public string SyncStateCaption { get; set; }
        public string SyncCaption { get; set; }
        public string ShareCaption { get; set; }
        public string DeleteCaption { get; set; }
        public string DownloadCaption { get; set; }
        public string ItemTagContent { get; set; }
        public string MicroCourseID { get; set; }
        public string VideoTime { get; set; }
        public string ItemTypeBrush { get; set; }
        public string ItemTypeContent { get; set; }
        public string TitleContent { get; set; }
        /// <summary>
        /// A single string here, where ItemData keeps grade and subject as two separate fields.
        /// </summary>
        public string GradeSubjectContent { get; set; }
        public string SectionContent { get; set; }
        public string KeyPointContent { get; set; }
        public string TagContent { get; set; }
        public string PublishDate { get; set; }
        public string PermissionCaption { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until filled, unlike ItemData's list, which starts
        /// empty.
        /// </summary>
        public List<ContentItemPermissionViewModel> PermissionItems { get; set; }

        // Changed while the item is shown: the preview link arrives later, the width follows the
        // control, and hover and the edit list change the colours and the pop-list.
        private string videoPreviewUrl;
        public string VideoPreviewUrl
        {
            get { return videoPreviewUrl; }
            set
            {
                // The field is set before the event so a handler reading VideoPreviewUrl sees the
                // new link. The event fires even when the value is unchanged.
                videoPreviewUrl = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("VideoPreviewUrl"));
            }
        }

        /// <summary>
        /// The width is not limited: zero or negative values are stored and announced as given.
        /// </summary>
        private double itemWidth;
        public double ItemWidth
        {
            get { return itemWidth; }
            set
            {
                itemWidth = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ItemWidth"));
            }
        }

        /// <summary>
        /// Held as a Brush, while the starting colours in UcMicroCourseContentViewModel are strings
        /// such as "#FF1081FF", so a conversion is needed between the two.
        /// </summary>
        private Brush itemTitleForeground;
        public Brush ItemTitleForeground
        {
            get { return itemTitleForeground; }
            set
            {
                itemTitleForeground = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ItemTitleForeground"));
            }
        }

        private Brush itemBorderBrush;
        public Brush ItemBorderBrush
        {
            get { return itemBorderBrush; }
            set
            {
                itemBorderBrush = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ItemBorderBrush"));
            }
        }

        private bool isVisibleEditList;
        public bool IsVisibleEditList
        {
            get { return isVisibleEditList; }
            set
            {
                isVisibleEditList = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVisibleEditList"));
            }
        }
    }

    /// <summary>
    /// 微课内容项公开范围视图模型
    /// </summary>
    public class ContentItemPermissionViewModel
    {
        public string PermissionContent { get; set; }
        public string PermissionState { get; set; }
        public string PermissionStateForecolor { get; set; }
        /// <summary>
        /// Unlike PermissionItem, this has no default of true, so a row starts hidden until the
        /// flag is copied in.
        /// </summary>
        public bool PermissionVisible { get; set; }
    }
}
