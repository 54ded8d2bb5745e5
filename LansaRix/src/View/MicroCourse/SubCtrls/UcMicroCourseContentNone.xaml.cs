/*
 * Binds to the UcMicroCourseContentNoneViewModel from the MicroCourseControl singleton and turns a
 * label click into a record-micro-course command sent to that singleton's ReceiveCommand.
 */
using LansaRix.Controllers;
using LansaRix.Model.MicroCourse;
using LansaRix.ViewModel.MicroCourse;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LansaRix.View.MicroCourse.SubCtrls
{
    /// <summary>
    /// UcMicroCourseContentNone.xaml 的交互逻辑
    /// </summary>
    public partial class UcMicroCourseContentNone : UserControl
    {
        internal event Action<MicroCourseEnum.MicroCourseCommand, Object> SendCommand;

        internal UcMicroCourseContentNoneViewModel NoneViewModel { get; set; } = MicroCourseControl.Instance.UcMicroCourseContentNoneViewModel;
        
        public UcMicroCourseContentNone()
        {
            InitializeComponent();
            base.DataContext = NoneViewModel;
            this.SendCommand += MicroCourseControl.Instance.ReceiveCommand;
        }

        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // This command carries no micro course ID, so the Object argument is null.
            SendCommand?.Invoke(MicroCourseEnum.MicroCourseCommand.SendCmdRecordMicroCourseFromView, null);
        }
    }
}
