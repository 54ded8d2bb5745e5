/*
 * Holds the caption text of a loading view and raises PropertyChanged with the property's name on
 * every set, even when the text is the same.
 */
using System.ComponentModel;

namespace LansaRix.ViewModel.CommonSubCtrls
{
    /// <summary>
    /// 通用加载视图模型
    /// </summary>
    public class UcLoadingViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string txtLoadingCaption;
        public string TxtLoadingCaption
        {
            get { return txtLoadingCaption; }
            set
            {
                txtLoadingCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("TxtLoadingCaption"));
            }
        }
    }
}
