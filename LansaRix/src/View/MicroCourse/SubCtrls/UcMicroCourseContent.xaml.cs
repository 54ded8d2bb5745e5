/*
 * Displays the micro course list, where each item's DataContext is a ContentItemViewModel and
 * clicks on an item's buttons become commands carrying that item's MicroCourseID. Commands and
 * page turns leave through SendCommand and TurnPage, which the constructor wires to the
 * MicroCourseControl singleton. The singleton sends commands back through SendViewCommand into
 * ReceiveCommand. Hover handlers recolour items and show or hide an edit list by setting item view
 * model properties directly.
 */
using LansaRix.Controllers;
using LansaRix.Model.MicroCourse;
using LansaRix.View.CommonSubCtrls;
using LansaRix.ViewModel.MicroCourse;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LansaRix.View.MicroCourse.SubCtrls
{
    /// <summary>
    /// UcMicroCourseContent.xaml 的交互逻辑
    /// </summary>
    public partial class UcMicroCourseContent : UserControl
    {
        /// <summary>
        /// 命令事件
        /// </summary>
        internal event Action<MicroCourseEnum.MicroCourseCommand, Object> SendCommand;

        /// <summary>
        /// 翻页
        /// </summary>
        internal event Action<int> TurnPage;

        /// <summary>
        /// 主页面ViewModel
        /// </summary>
        internal UcMicroCourseContentViewModel ViewModel { get; set; } = MicroCourseControl.Instance.UcMicroCourseContentViewModel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcMicroCourseContent()
        {
            // InitializeComponent builds the XAML tree first; the DataContext is then set to the
            // view model taken from the singleton when the property initializer ran.
            InitializeComponent();
            base.DataContext = ViewModel;
            //绑定微课命令事件
            this.SendCommand += MicroCourseControl.Instance.ReceiveCommand;
            // SendCommand and TurnPage belong to this instance, so each control forwards only its
            // own clicks and page changes to the singleton.
            this.TurnPage += MicroCourseControl.Instance.ReceiveTurnPage;
            // Clearing SendViewCommand before subscribing drops any handler left by an earlier
            // instance, so view commands from the singleton reach only the most recently
            // constructed control.
            MicroCourseControl.Instance.SendViewCommand = null;
            MicroCourseControl.Instance.SendViewCommand += ReceiveCommand;
        }

        #region 事件回调

        /// <summary>
        /// 加载初始化
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the same item-width pass the singleton can request, now that the control is
            // loaded and ActualWidth holds its rendered width.
            ReceiveCommand(MicroCourseEnum.MicroCourseCommand.ItemLoadFinish);
        }

        /// <summary>
        /// 翻页码时
        /// </summary>
        /// <param name="obj">页码参数</param>
        private void PageConctrl_PageChanged(PageChangedEventArgs obj)
        {
            // Passes only the page number on; the constructor routes it to
            // MicroCourseControl.ReceiveTurnPage.
            TurnPage?.Invoke(obj.Page);
        }

        #endregion

        /// <summary>
        /// 接收命令
        /// </summary>
        /// <param name="cmd">指令</param>
        public void ReceiveCommand(MicroCourseEnum.MicroCourseCommand cmd)
        {
            // Commands other than the two cases below are ignored.
            switch (cmd)
            {
                case MicroCourseEnum.MicroCourseCommand.ReCalculatePage: //重定位页码
                    // Asks the pager control to rebuild its list of page numbers.
                    PageConctrl.CalcPageNumList();
                    break;
                case MicroCourseEnum.MicroCourseCommand.ItemLoadFinish:  //微课加载完成
                    // With no item collection there is nothing to size, so the method returns
                    // early.
                    if (ViewModel.ContentItems == null) return;
                    // Every item is sized to the control's width less a fixed 478; a control 1278
                    // wide gives items 800 wide.
                    foreach (ContentItemViewModel cvm in ViewModel.ContentItems)
                        cvm.ItemWidth = ActualWidth - 478;
                    break;
            }
        }

        #region 项按钮事件
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked element's DataContext is the item it belongs to; anything other than a
            // ContentItemViewModel yields a null ID.
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            // A null or empty ID stops here, so no command is sent without a course to act on.
            if (string.IsNullOrEmpty(microCourseId))
                return;

            // The ID travels as the Object argument to MicroCourseControl.ReceiveCommand.
            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdPlayMicroCourseFromView, microCourseId);
        }

        /// <summary>
        /// Same lookup and empty-ID guard as Image_MouseDown, but sends the edit-info command.
        /// </summary>
        private void TxtEditInfo_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            if (string.IsNullOrEmpty(microCourseId))
                return;

            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdEditInfoFromView, microCourseId);
        }

        /// <summary>
        /// Same pattern, sending the edit-subtitle command.
        /// </summary>
        private void TxtEditSubtitle_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            if (string.IsNullOrEmpty(microCourseId))
                return;

            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdEditSubtitleFromView, microCourseId);
        }

        /// <summary>
        /// Same pattern, sending the sync command.
        /// </summary>
        private void UcImgLblSync_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            if (string.IsNullOrEmpty(microCourseId))
                return;

            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdSyncFromView, microCourseId);
        }

        /// <summary>
        /// Same pattern, sending the share command.
        /// </summary>
        private void UcImgLblShare_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            if (string.IsNullOrEmpty(microCourseId))
                return;

            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdShareFromView, microCourseId);
        }

        /// <summary>
        /// Same pattern, sending the delete command.
        /// </summary>
        private void UcImgLblDelete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            if (string.IsNullOrEmpty(microCourseId))
                return;

            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdDeleteFromView, microCourseId);
        }

        /// <summary>
        /// Same pattern, sending the download command.
        /// </summary>
        private void UcImgLblDownload_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string microCourseId = ((FrameworkElement)sender).DataContext is ContentItemViewModel itemViewModel ? itemViewModel.MicroCourseID : null;
            if (string.IsNullOrEmpty(microCourseId))
                return;

            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdDownloadFromView, microCourseId);
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            // Unlike the click handlers, the hover handlers change the item view model directly
            // instead of sending a command.
            ContentItemViewModel itemViewModel = ((FrameworkElement)sender).DataContext is ContentItemViewModel ? ((FrameworkElement)sender).DataContext as ContentItemViewModel : null;
            if (itemViewModel == null)
                return;

            // The colour string is parsed with ColorConverter on each entry, and the title and
            // border share the same selection colour.
            itemViewModel.ItemTitleForeground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ViewModel.InitalSelectColor));
            itemViewModel.ItemBorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ViewModel.InitalSelectColor));

        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            ContentItemViewModel itemViewModel = ((FrameworkElement)sender).DataContext is ContentItemViewModel ? ((FrameworkElement)sender).DataContext as ContentItemViewModel : null;
            if (itemViewModel == null)
                return;

            // An empty InitalBorderBrush gives a default SolidColorBrush, so leaving an item with
            // no configured border colour still replaces the selection border.
            itemViewModel.ItemBorderBrush = string.IsNullOrEmpty(ViewModel.InitalBorderBrush) ? new SolidColorBrush() : new SolidColorBrush((Color)ColorConverter.ConvertFromString(ViewModel.InitalBorderBrush));
            itemViewModel.ItemTitleForeground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ViewModel.InitalTitleForeground));

        }

        /// <summary>
        /// A mouse button press sets IsVisibleEditList and LstEditHide clears it, so the pair
        /// toggles the item's edit list.
        /// </summary>
        private void LstEditVisible(object sender, MouseButtonEventArgs e)
        {
            ContentItemViewModel itemViewModel = ((FrameworkElement)sender).DataContext is ContentItemViewModel ? ((FrameworkElement)sender).DataContext as ContentItemViewModel : null;
            if (itemViewModel != null)
                itemViewModel.IsVisibleEditList = true;
        }

        private void LstEditHide(object sender, MouseEventArgs e)
        {
            ContentItemViewModel itemViewModel = ((FrameworkElement)sender).DataContext is ContentItemViewModel ? ((FrameworkElement)sender).DataContext as ContentItemViewModel : null;
            if (itemViewModel != null)
                itemViewModel.IsVisibleEditList = false;
        }
        #endregion

        private void ListBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives the element focus as soon as the pointer enters, skipping the call when it
            // already has focus.
            if (((FrameworkElement)sender) != null)
                if (!((FrameworkElement)sender).IsFocused)
                    ((FrameworkElement)sender).Focus();
        }
    }
}
