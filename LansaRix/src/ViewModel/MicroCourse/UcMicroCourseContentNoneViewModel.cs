/*
 * Holds the caption and button text of the empty list view. Each setter stores the text and then
 * raises PropertyChanged with that property's name, even when the text is the same.
 */
using System.ComponentModel;

namespace LansaRix.ViewModel.MicroCourse
{
    /// <summary>
    /// 微课内容空视图模型
    /// </summary>
    public class UcMicroCourseContentNoneViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both captions start null, so a bound view shows nothing until they are set.
        /// </summary>
        private string txtCaption;
        public string TxtCaption
        {
            get { return txtCaption; }
            set
            {
                txtCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("TxtCaption"));
            }
        }

        private string btnCaption;
        public string BtnCaption
        {
            get { return btnCaption; }
            set
            {
                btnCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("BtnCaption"));
            }
        }
    }
}
