/*
 * Implements a WPF pager that shows the first page, a window of pages around the current one, and
 * the last page, with ellipsis entries filling any gaps, plus previous and next buttons.
 * Dependency properties hold the current page, the item totals and the window width.
 * CalcPageNumList derives PageCount from the totals, rebuilds the entry list and copies it into an
 * ObservableCollection bound to the items control. The click handlers change CurPageNum, rebuild
 * the list and then raise PageChanged with the new page. Changing a dependency property does not
 * rebuild the list by itself, so CalcPageNumList must run after the values change.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.ObjectModel;
namespace LansaRix.View.CommonSubCtrls
{
    /// <summary>
    /// PageControl.xaml 的交互逻辑
    /// </summary>
    public partial class UcPageControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region 依赖属性

        /// <summary>
        /// 页码对应的依赖属性
        /// </summary>
        public static readonly DependencyProperty CurPageNumProperty =
            DependencyProperty.Register("CurPageNum", typeof(int), typeof(UcPageControl),
                new PropertyMetadata(1, (obj, e) =>
                    {
                    }));

        /// <summary>
        /// 总页数对应的依赖属性
        /// </summary>
        public static readonly DependencyProperty PageCountProperty =
            DependencyProperty.Register("PageCount", typeof(int), typeof(UcPageControl),
            new PropertyMetadata(30, (obj, e) =>
                {
                }));

        /// <summary>
        /// 分页中内容总数对应的依赖属性
        /// </summary>
        public static readonly DependencyProperty PageContentCountProperty =
            DependencyProperty.Register("PageContentCount", typeof(int), typeof(UcPageControl),
            new PropertyMetadata(300, (obj, e) =>
            {
            }));

        /// <summary>
        /// 每页要显示的内容数量
        /// </summary>
        public static readonly DependencyProperty PageEachCountProperty =
            DependencyProperty.Register("PageEachCount", typeof(int), typeof(UcPageControl),
            new PropertyMetadata(10, (obj, e) =>
            {
            }));

        /// <summary>
        /// 当前页码附近要显示的数量
        /// </summary>
        public static readonly DependencyProperty PageKeepCountProperty =
            DependencyProperty.Register("PageKeepCount", typeof(int), typeof(UcPageControl),
            new PropertyMetadata(2, (obj, e) =>
            {
            }));

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An int property that raises PropertyChanged on every set, so XAML bindings on this
        /// control pick up the new size.
        /// </summary>
        public int FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("FontSize"));
                }
            }
        }
        private int fontSize = 12;
        #region 公共属性

        /// <summary>
        /// 根据依赖属性的值更新的属性
        /// </summary>
        [Category("扩展")]
        public int CurPageNum
        {
            get
            {
                return (int)GetValue(CurPageNumProperty);
            }
            set
            {
                SetValue(CurPageNumProperty, value);
            }
        }
        [Category("扩展")]
        public int PageCount
        {
            get
            {
                return (int)GetValue(PageCountProperty);
            }
            set
            {
                SetValue(PageCountProperty, value);
            }
        }
        [Category("扩展")]
        public int PageContentCount
        {
            get
            {
                return (int)GetValue(PageContentCountProperty);
            }
            set
            {
                SetValue(PageContentCountProperty, value);
            }
        }
        [Category("扩展")]
        public int PageEachCount
        {
            get
            {
                return (int)GetValue(PageEachCountProperty);
            }
            set
            {
                SetValue(PageEachCountProperty, value);
            }
        }
        [Category("扩展")]
        public int PageKeepCount
        {
            get
            {
                return (int)GetValue(PageKeepCountProperty);
            }
            set
            {
                SetValue(PageKeepCountProperty, value);
            }
        }
        /// <summary>
        /// Raised only after CurPageNum and the entry list have been updated, and only when the
        /// page actually changes.
        /// </summary>
        public event Action<PageChangedEventArgs> PageChanged;
        public UcPageControl()
        {
            InitializeComponent();
            // The control binds to one collection instance for its lifetime, and CalcPageNumList
            // refills it in place rather than replacing it.
            itemsControl.ItemsSource = Collection;
        }
        private ObservableCollection<PageControlItemViewModel> Collection { get; set; } = new ObservableCollection<PageControlItemViewModel>();
        #endregion
        
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // CalcPageNumList divides by PageEachCount, so a zero value is replaced with 10 before
            // the first build.
            if (PageEachCount == 0)
                PageEachCount = 10;
            CalcPageNumList();
        }
        private void BtnNumPage_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            // The clicked entry's view model is read from the button's CommandParameter. Clicking
            // the page already shown does nothing and raises no event.
            PageControlItemViewModel item = button.CommandParameter as PageControlItemViewModel;
            if (item.Page == CurPageNum)
                return;
            CurPageNum = item.Page;
            CalcPageNumList();
            
            PageChangedEventArgs args = new PageChangedEventArgs(item.Page);
            PageChanged?.Invoke(args);
        }

        private void BtnPrePage_Click(object sender, RoutedEventArgs e)
        {
            // The target is clamped to page 1. On the first page the target equals the current
            // page, so the handler returns without rebuilding or raising PageChanged.
            int num = CurPageNum - 1;
            if (num < 1)
                num = 1;
            if (num == CurPageNum)
                return;
            CurPageNum = num;
            CalcPageNumList();
            PageChangedEventArgs args = new PageChangedEventArgs(num);
            PageChanged?.Invoke(args);
        }
        private void BtnNextPage_Click(object sender, RoutedEventArgs e)
        {
            int num = CurPageNum + 1;
            // The target is clamped to PageCount, so on the last page the handler returns just
            // like the previous-button handler does on page 1.
            if (num > PageCount)
                num = PageCount;
            if (num == CurPageNum)
                return;
            CurPageNum = num;
            CalcPageNumList();
            PageChangedEventArgs args = new PageChangedEventArgs(num);
            PageChanged?.Invoke(args);
        }
        /// <summary>
        /// Builds the ordered entries first page, pages CurPageNum±PageKeepCount, last page, then
        /// puts an ellipsis into every gap. It must run on the UI thread because it sets button
        /// state and modifies the bound collection.
        /// </summary>
        internal void CalcPageNumList()
        {
            if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                // When called from another thread, the method copies the totals and the current
                // page from the DataContext view model, then calls itself through the Dispatcher.
                // That second call runs on the UI thread and takes the normal path.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    LansaRix.ViewModel.MicroCourse.UcMicroCourseContentViewModel vm = DataContext as LansaRix.ViewModel.MicroCourse.UcMicroCourseContentViewModel;
                    PageContentCount = vm.PageContentCount;
                    PageEachCount = vm.PageEachCount;
                    CurPageNum = vm.CurPageNum;
                    
                    CalcPageNumList();
                }));
                return;
            }
            // A ceiling division. With 300 items and 10 per page, 299/10+1 = 30. With 0 items,
            // -1/10 truncates to 0, which gives 1 page.
            PageCount = (PageContentCount - 1) / PageEachCount + 1;
            LstItem = new List<PageControlItemViewModel>();
            // Page 1 always comes first. Each entry is marked as current by comparing its page
            // with CurPageNum.
            PageControlItemViewModel item = new PageControlItemViewModel(1, CurPageNum);
            LstItem.Add(item);
            for (int i = CurPageNum - PageKeepCount; i <= CurPageNum + PageKeepCount; i++)
            {
                // Pages below 1 are skipped, and so is PageCount itself, because the last page is
                // added separately below. The Exists check stops page 1 from being added twice.
                if (i <= 0 || i >= PageCount)
                    continue;
                item = new PageControlItemViewModel(i, CurPageNum);
                if (!LstItem.Exists(a => a.Page == item.Page))
                {
                    LstItem.Add(item);
                }
            }
            item = new PageControlItemViewModel(PageCount, CurPageNum);
            // When PageCount is 1, the last page equals the first page and is not added again.
            if (!LstItem.Exists(a => a.Page == item.Page))
            {
                LstItem.Add(item);
            }
            // The loop walks backward so that an insertion at i does not shift the entries that
            // are still unchecked. For CurPageNum 5, PageKeepCount 2 and 30 pages, the list
            // 1,3,4,5,6,7,30 becomes 1,…,3,4,5,6,7,…,30.
            for (int i = LstItem.Count - 1; i > 0; i--)
            {
                if (LstItem[i].Page - LstItem[i-1].Page > 1)
                {
                    // An ellipsis entry has page 0 and type 2, and it goes between entries whose
                    // page numbers differ by more than 1.
                    LstItem.Insert(i, new PageControlItemViewModel(0, CurPageNum, 2));
                }
            }
            // The previous button is disabled on page 1 and the next button on the last page,
            // which matches the clamping in their click handlers.
            BtnPrePage.IsEnabled = CurPageNum != 1;
            BtnNextPage.IsEnabled = CurPageNum != PageCount;
            // The collection is cleared and then filled entry by entry, so the items control
            // receives one reset notification followed by one add notification per entry.
            Collection.Clear();
            LstItem.ForEach(a =>
            {
                Collection.Add(a);
            });
        }
        private List<PageControlItemViewModel> LstItem { get; set; } = null;
    }

    /// <summary>
    /// The view model of one pager entry. Type decides whether the entry shows a number or an
    /// ellipsis, and IsCurrentPage decides its text brush.
    /// </summary>
    public class PageControlItemViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private int type = 1;
        /// <summary>
        /// 设置类型，1表示数字，2表示省略号
        /// </summary>
        public int Type
        {
            get { return type; }
            set
            {
                type = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Type"));
                }
                // Type 1 shows the number and hides the ellipsis. Any other value does the
                // reverse, so the two visibilities are always opposite after a set.
                if (type == 1)
                {
                    NumVisible = Visibility.Visible;
                    OmitVisible = Visibility.Collapsed;
                }
                else
                {
                    NumVisible = Visibility.Collapsed;
                    OmitVisible = Visibility.Visible;
                }
            }
        }
        private bool _IsCurrentPage;
        public bool IsCurrentPage
        {
            get { return _IsCurrentPage; }
            set
            {
                _IsCurrentPage = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("IsCurrentPage"));
                }
                // The current page gets the brush parsed from the hex string, and every other
                // entry gets black. A new brush is created on each set.
                CurrentPageColor = _IsCurrentPage ? new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF1081FF")): new SolidColorBrush(Colors.Black);
            }
        }
        public System.Windows.Media.SolidColorBrush CurrentPageColor
        {
            get
            {
                return _CurrentPageColor;
            }
            set
            {
                _CurrentPageColor = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("CurrentPageColor"));
                }
            }
        }
        /// <summary>
        /// The constructor always sets IsCurrentPage, which replaces this initial white brush.
        /// </summary>
        System.Windows.Media.SolidColorBrush _CurrentPageColor = new SolidColorBrush(Colors.White);
        private int _Page;
        public int Page
        {
            get { return _Page; }
            set
            {
                _Page = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Page"));
                }
            }
        }
        private Visibility _NumVisible = Visibility.Visible;
        public Visibility NumVisible
        {
            get { return _NumVisible; }
            set
            {
                _NumVisible = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("NumVisible"));
                }
            }
        }
        private Visibility _OmitVisible = Visibility.Collapsed;
        /// <summary>
        /// 是否是省略号
        /// </summary>
        public Visibility OmitVisible
        {
            get { return _OmitVisible; }
            set
            {
                _OmitVisible = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("OmitVisible"));
                }
            }
        }
        public PageControlItemViewModel(int page, int currentPage, int type = 1)
        {
            // Type is set first so that the visibilities are correct before Page and IsCurrentPage
            // raise their notifications.
            Type = type;
            Page = page;
            IsCurrentPage = page == currentPage;
        }
    }
}
