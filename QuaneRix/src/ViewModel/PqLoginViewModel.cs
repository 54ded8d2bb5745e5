/*
 * Holds bindable state for a QR-code login view: the code image and a state image as strings, a
 * flag for showing the state image, the image's opacity, a tag text and several display texts. Six
 * properties raise PropertyChanged on every set. The last three are auto-properties that never
 * notify, so a view picks up their values when it reads them but not when they later change.
 */
using System.ComponentModel;

namespace QuaneRix.ViewModel
{
	public class PqLoginViewModel: INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

        #region Property
        /// <summary>
        /// Stored as a string with no check on its contents; it starts null.
        /// </summary>
        private string imgQRCodeState;
        /// <summary>
        /// ImgQRCodeState
        /// </summary>
        public string ImgQRCodeState
        {
            get { return imgQRCodeState; }
            set
            {
                imgQRCodeState = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ImgQRCodeState"));
            }
        }

        /// <summary>
        /// Defaults to false, so the state image reads as hidden until a caller sets it.
        /// </summary>
        private bool isVisibleImgQRCodeState;
        /// <summary>
        /// IsVisibleImgQRCodeState
        /// </summary>
        public bool IsVisibleImgQRCodeState
        {
            get { return isVisibleImgQRCodeState; }
            set
            {
                isVisibleImgQRCodeState = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVisibleImgQRCodeState"));
            }
        }

        /// <summary>
        /// Set independently of ImgQRCodeState; replacing one does not touch the other or the
        /// opacity.
        /// </summary>
        private string imgQRCode;
        /// <summary>
        /// ImgQRCode
        /// </summary>
        public string ImgQRCode
        {
            get { return imgQRCode; }
            set
            {
                imgQRCode = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ImgQRCode"));
            }
        }

        /// <summary>
        /// A double that defaults to 0.0 until assigned. No range is enforced, so any value,
        /// including a negative one or one above 1, is stored and notified.
        /// </summary>
        private double imgQRCodeOpacity;
        /// <summary>
        /// ImgQRCodeOpacity
        /// </summary>
        public double ImgQRCodeOpacity
        {
            get { return imgQRCodeOpacity; }
            set
            {
                imgQRCodeOpacity = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ImgQRCodeOpacity"));
            }
        }

        private string txtTag;
        /// <summary>
        /// TxtTag
        /// </summary>
        public string TxtTag
        {
            get { return txtTag; }
            set
            {
                txtTag = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("TxtTag"));
            }
        }

        /// <summary>
        /// The only notifying display text here; the three UISweepCodeInfoContent texts that follow
        /// do not raise PropertyChanged.
        /// </summary>
        private string uiSweepCodeLoginContent;
        /// <summary>
        /// UISweepCodeLoginContent
        /// </summary>
        public string UISweepCodeLoginContent
        {
            get { return uiSweepCodeLoginContent; }
            set
            {
                uiSweepCodeLoginContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UISweepCodeLoginContent"));
            }
        }

        /// <summary>
        /// UISweepCodeInfoContentSweep
        /// </summary>
        public string UISweepCodeInfoContentSweep { get; set; }

        /// <summary>
        /// UISweepCodeInfoContentSuccess
        /// </summary>
        public string UISweepCodeInfoContentSuccess { get; set; }

        /// <summary>
        /// UISweepCodeInfoContentInvalidation
        /// </summary>
        public string UISweepCodeInfoContentInvalidation { get; set; }
        #endregion
    }
}
