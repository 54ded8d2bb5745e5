/*
 * Hosts the micro-course view. Its DataContext is the view model held by the MicroCourseControl
 * singleton. Each user action becomes a MicroCourseCommand sent through SendCommand, which the
 * constructor wires to that controller's ReceiveCommand. Only the first instance built registers
 * itself as the controller's UcMicroCourseView. Storyboards fade a loading overlay in or out,
 * picked from the view model's ViewLoadingVisible flag.
 */
using LansaRix.Controllers;
using LansaRix.Model.MicroCourse;
using LansaRix.Properties;
using LansaRix.View.MicroCourse.SubCtrls;
using LansaRix.ViewModel.MicroCourse;
using DalbedexUtility.CoreHelper;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace LansaRix.View.MicroCourse
{
    /// <summary>
    /// UcMicroCourseView.xaml 的交互逻辑
    /// </summary>
    public partial class UcMicroCourseView : UserControl
    {
        public UcMicroCourseView()
        {
            InitializeComponent();
            // The ViewModel property initializer runs before this body, so the shared view model
            // is what gets bound here.
            this.DataContext = ViewModel;
            SendCommand += MicroCourseControl.Instance.ReceiveCommand;
            if (MicroCourseControl.Instance.UcMicroCourseView == null)
                MicroCourseControl.Instance.UcMicroCourseView = this;
        }

        #region ---- 属性 ----
        internal UcMicroCourseViewViewModel ViewModel { get; set; } = MicroCourseControl.Instance.UcMicroCourseViewViewModel;
        #endregion

        #region --page--
        internal Action<MicroCourseEnum.MicroCourseCommand, object> SendCommand;
        private void Page_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The clicked element's Tag must hold the exact name of a MicroCourseCommand member;
            // any other text makes Enum.Parse throw, and a null Tag fails on ToString.
            MicroCourseEnum.MicroCourseCommand microCourseCommand =(MicroCourseEnum.MicroCourseCommand)Enum.Parse(typeof(MicroCourseEnum.MicroCourseCommand),
                (sender as FrameworkElement).Tag.ToString());
            SendCommand?.Invoke(microCourseCommand, null);
        }
        #endregion

        #region --searchMicroCourse--

        private void Label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdFilterMicroCourseFromView, ViewModel.SeachMicroCourseText);
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var text = (sender as TextBox)?.Text;
            // The hint label is shown only while the box is empty, so it acts as a placeholder.
            lblTxtDescription.Visibility =
                (string.IsNullOrEmpty(text) ? Visibility.Visible : Visibility.Hidden);
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return raises the same filter command as the search label, using the bound
            // SeachMicroCourseText rather than the TextBox's own text.
            if (e.Key == Key.Return)
                SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdFilterMicroCourseFromView, ViewModel.SeachMicroCourseText);
        }

        #endregion

        #region --GrdLoading--
        private void GrdLoading_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // When the event is raised off the UI thread, the handler runs itself again
            // synchronously through Dispatcher.Invoke, because the resources and storyboards
            // belong to the control's thread.
            if (!this.Dispatcher.Thread.Equals(Thread.CurrentThread))
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.GrdLoading_IsVisibleChanged(sender, e);
                }));
            }
            else
            {
                // The storyboard is chosen from the view model flag, not from e.NewValue.
                if (ViewModel.ViewLoadingVisible)
                {
                    var loadingBeginStoryboard = this.Resources["VisibleStoryboard"] as Storyboard;
                    loadingBeginStoryboard.Begin();
                }
                else
                {
                    var loadingEndStoryboard = this.Resources["HiddenStoryboard"] as Storyboard;
                    loadingEndStoryboard.Completed += (a, ao) =>
                    {
                        ViewModel.ViewLoadingVisible = false;
                    };
                    loadingEndStoryboard.Begin();
                }
            }
        }
        #endregion
    }
}
