/*
 * Hosts the loading indicator view. It binds the view to the UcLoadingViewModel read from the
 * MicroCourseControl singleton when the control is created, and it sets the DataContext once,
 * after InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using LansaRix.Controllers;
using LansaRix.Model.MicroCourse;
using LansaRix.ViewModel.CommonSubCtrls;

namespace LansaRix.View.CommonSubCtrls
{
    /// <summary>
    /// UcLoading.xaml 的交互逻辑
    /// </summary>
    public partial class UcLoading : UserControl
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        UcLoadingViewModel ViewModel { get; set; } = MicroCourseControl.Instance.UcLoadingViewModel;

        public UcLoading()
        {
            InitializeComponent();
            base.DataContext = ViewModel;
        }
    }
}
