/*
 * Holds one user's login details as bindable properties: name, password, a remember-password flag,
 * a working district with its number, an interface language and a verification code. Each setter
 * stores its value and raises PropertyChanged with the matching name, whether or not the value
 * changed. All strings start null and the flag starts false.
 */
using System.ComponentModel;

namespace QuaneRix.ViewModel
{
	public class UserInfoViewModel: INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

        #region Property
        private string userName;
        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UserName"));
            }
        }

        /// <summary>
        /// Stored as given. The event args carry only the property name, so a subscriber that wants
        /// the new value reads it back from this property.
        /// </summary>
        private string userPassword;
        /// <summary>
        /// UserPassword
        /// </summary>
        public string UserPassword
        {
            get { return userPassword; }
            set
            {
                userPassword = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UserPassword"));
            }
        }

        /// <summary>
        /// Defaults to false. This class only stores the flag; it does not keep or clear
        /// UserPassword based on it.
        /// </summary>
        private bool isRememberPassword;
        /// <summary>
        /// IsRememberPassword
        /// </summary>
        public bool IsRememberPassword
        {
            get { return isRememberPassword; }
            set
            {
                isRememberPassword = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsRememberPassword"));
            }
        }

        /// <summary>
        /// BusinessDistrict and BusinessDistrictNumber are set separately, and nothing keeps them
        /// consistent, so changing one leaves the other as it was.
        /// </summary>
        private string businessDistrict;
        /// <summary>
        /// 工作区域
        /// </summary>
        public string BusinessDistrict
        {
            get { return businessDistrict; }
            set
            {
                businessDistrict = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("BusinessDistrict"));
            }
        }

        /// <summary>
        /// 工作区域编号
        /// </summary>
        private string businessDistrictNumber;
        /// <summary>
        /// 工作区域编号
        /// </summary>
        public string BusinessDistrictNumber
        {
            // Reads return null until a number is assigned.
            get { return businessDistrictNumber; }
            set
            {
                businessDistrictNumber = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("BusinessDistrictNumber"));
            }
        }

        /// <summary>
        /// Stored as any string; no check limits it to known languages.
        /// </summary>
        private string uiLanguage;
        /// <summary>
        /// UILanguage
        /// </summary>
        public string UILanguage
        {
            get { return uiLanguage; }
            set
            {
                uiLanguage = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UILanguage"));
            }
        }

        /// <summary>
        /// Starts null and keeps its last value. This class never resets it, so an old code stays
        /// until a caller overwrites it.
        /// </summary>
        private string verificationCode;
        /// <summary>
        /// 验证码
        /// </summary>
        public string VerificationCode
        {
            get { return verificationCode; }
            set
            {
                verificationCode = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("VerificationCode"));
            }
        }
        #endregion
    }
}
