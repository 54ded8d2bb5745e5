/*
 * Holds an image and a label value for binding. Every assignment raises PropertyChanged with the
 * property's own name, so bound targets refresh, even when the new value equals the old.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace QuaneRix.View.SubPages.SubControls
{
    public class UcImageLabelVideoModel : INotifyPropertyChanged
    {
        public UcImageLabelVideoModel()
        {
        }

        private ImageSource imageSource;

        public event PropertyChangedEventHandler PropertyChanged;

        public ImageSource ImageSource
        {
            get { return imageSource; }
            set
            {
                imageSource = value;
                // The event is null until a binding or handler subscribes.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ImageSource"));
            }
        }

        private object labelText;

        public object LabelText
        {
            get { return labelText; }
            set
            {
                labelText = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("LabelText"));
            }
        }
    }
}
