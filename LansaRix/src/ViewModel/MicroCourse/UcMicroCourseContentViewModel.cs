using System.Collections.ObjectModel;
using System.ComponentModel;

namespace LansaRix.ViewModel.MicroCourse
{
    /// <summary>
    /// 微课内容视图模型
    /// </summary>
    public class UcMicroCourseContentViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Paging values are read by the controller and copied into the pager by
        /// UcPageControl.CalcPageNumList; nothing binds them.
        /// </summary>
        public int CurPageNum { get; set; } = 1;
        public int PageCount { get; set; } = 1;
        public int PageContentCount { get; set; }
        public int PageEachCount { get; set; } = 10;
        public int PageKeepCount { get; set; } = 2;

        /// <summary>
        /// The controller replaces the whole collection for each page, so only the setter
        /// notifies.
        /// </summary>
        private ObservableCollection<ContentItemViewModel> contentItems = new ObservableCollection<ContentItemViewModel>();
        public ObservableCollection<ContentItemViewModel> ContentItems
        {
            get { return contentItems; }
            set
            {
                contentItems = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ContentItems"));
            }
        }

        /// <summary>
        /// 鼠标悬停时标题与边框的颜色
        /// </summary>
        public string InitalSelectColor { get; set; } = "#FF1081FF";
        /// <summary>
        /// 边框颜色，空为透明
        /// </summary>
        public string InitalBorderBrush { get; set; } = string.Empty;
        /// <summary>
        /// 标题颜色
        /// </summary>
        public string InitalTitleForeground { get; set; } = "#FF000000";
    }
}
