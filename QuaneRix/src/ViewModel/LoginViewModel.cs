/*
 * Carries the state a login form binds to: the current user entry, lists of known users and
 * district numbers with flags for showing those lists, the verification-code button's state,
 * display texts for labels and buttons, and error messages for the phone number, password and
 * verification code. Every property is a field plus a setter that stores the value and then raises
 * PropertyChanged with the property's name, so a bound view rereads it. No setter compares the old
 * and new values, so assigning the same value still notifies. Nothing here validates input or
 * fills the texts; callers set them.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaneRix.ViewModel
{
	/// <summary>
	/// Listeners subscribe through PropertyChanged. With no subscriber the event is null, so every
	/// setter checks it before invoking, because calling a null delegate throws
	/// NullReferenceException.
	/// </summary>
	public class LoginViewModel: INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

        #region Property
        /// <summary>
        /// Starts null until assigned. The selected user's details live in the UserInfoViewModel,
        /// whose own edits raise that object's PropertyChanged, not this class's.
        /// </summary>
        private UserInfoViewModel curUserNameInfoItem;
        public UserInfoViewModel CurUserNameInfoItem
        {
            get { return curUserNameInfoItem; }
            set
            {
                curUserNameInfoItem = value;
                // The string passed to PropertyChangedEventArgs must match the property name
                // exactly, or bindings to CurUserNameInfoItem keep showing the old value.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("CurUserNameInfoItem"));
            }
        }

        /// <summary>
        /// Initialised to an empty list so a view can bind to it and enumerate it before any
        /// districts are loaded. List&lt;T&gt; raises no collection-change events, so Add or Remove
        /// on this instance does not refresh a bound list. Assigning a new list through the setter
        /// does.
        /// </summary>
        private List<DistrictNumberViewModel> districtNumberItems = new List<DistrictNumberViewModel>();
        public List<DistrictNumberViewModel> DistrictNumberItems
        {
            get { return districtNumberItems; }
            set
            {
                // Null is stored as is, so later reads of DistrictNumberItems return null rather
                // than an empty list.
                districtNumberItems = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DistrictNumberItems"));
            }
        }

        /// <summary>
        /// Defaults to false, so the district list reads as not shown until a caller sets it.
        /// </summary>
        private bool isVisibleDistrictNumberList;
        public bool IsVisibleDistrictNumberList
        {
            get { return isVisibleDistrictNumberList; }
            set
            {
                isVisibleDistrictNumberList = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVisibleDistrictNumberList"));
            }
        }

        /// <summary>
        /// Follows the same pattern as DistrictNumberItems: it starts empty and non-null, and only
        /// a reassignment, not an in-place Add, notifies bound views.
        /// </summary>
        private List<UserInfoViewModel> userNameItems = new List<UserInfoViewModel>();
        public List<UserInfoViewModel> UserNameItems
        {
            get { return userNameItems; }
            set
            {
                userNameItems = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UserNameItems"));
            }
        }

        /// <summary>
        /// Defaults to false. It is independent of IsVisibleDistrictNumberList, so both lists can
        /// be flagged visible at once unless callers keep them exclusive.
        /// </summary>
        private bool isVisibleUserNameList;
        public bool IsVisibleUserNameList
        {
            get { return isVisibleUserNameList; }
            set
            {
                isVisibleUserNameList = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVisibleUserNameList"));
            }
        }

        /// <summary>
        /// Defaults to false, so the button reads as not enabled until a caller sets it.
        /// </summary>
        private bool lblVerificationCodeIsEnable;
        /// <summary>
        /// 验证码按钮是否可用
        /// </summary>
        public bool LblVerificationCodeIsEnable
        {
            get { return lblVerificationCodeIsEnable; }
            set
            {
                lblVerificationCodeIsEnable = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("LblVerificationCodeIsEnable"));
            }
        }

        /// <summary>
        /// Starts null. Each write raises its own notification, so frequent updates to the button
        /// text each make the view reread it.
        /// </summary>
        private string lblVerificationCodeContent;
        /// <summary>
        /// 验证码按钮的文本
        /// </summary>
        public string LblVerificationCodeContent
        {
            get { return lblVerificationCodeContent; }
            set
            {
                lblVerificationCodeContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("LblVerificationCodeContent"));
            }
        }

        /// <summary>
        /// The UI*Content strings from here on hold display texts supplied by callers. All start
        /// null, and this class never fills them in.
        /// </summary>
        private string uiAccountContent;
        /// <summary>
        /// UIAccountContent
        /// </summary>
        public string UIAccountContent
        {
            get { return uiAccountContent; }
            set
            {
                uiAccountContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIAccountContent"));
            }
        }

        private string uiPhoneContent;
        /// <summary>
        /// UIPhoneContent
        /// </summary>
        public string UIPhoneContent
        {
            get { return uiPhoneContent; }
            set
            {
                uiPhoneContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIPhoneContent"));
            }
        }

        private string uiPhoneNumberContent;
        /// <summary>
        /// UIPhoneNumberContent
        /// </summary>
        public string UIPhoneNumberContent
        {
            get { return uiPhoneNumberContent; }
            set
            {
                uiPhoneNumberContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIPhoneNumberContent"));
            }
        }

        /// <summary>
        /// The error texts start null. Clearing an error means setting null or an empty string,
        /// which still raises PropertyChanged.
        /// </summary>
        private string phoneNumberErrInfo;
        /// <summary>
        /// PhoneNumberErrInfo
        /// </summary>
        public string PhoneNumberErrInfo
        {
            get { return phoneNumberErrInfo; }
            set
            {
                phoneNumberErrInfo = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("PhoneNumberErrInfo"));
            }
        }

        private string uiPasswordContent;
        /// <summary>
        /// UIPasswordContent
        /// </summary>
        public string UIPasswordContent
        {
            get { return uiPasswordContent; }
            set
            {
                uiPasswordContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIPasswordContent"));
            }
        }

        /// <summary>
        /// Paired with PhoneNumberErrInfo and VerificationCodeErrInfo. The three are set
        /// independently, so showing one error does not clear the others.
        /// </summary>
        private string passwordErrInfo;
        /// <summary>
        /// PasswordErrInfo
        /// </summary>
        public string PasswordErrInfo
        {
            get { return passwordErrInfo; }
            set
            {
                passwordErrInfo = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("PasswordErrInfo"));
            }
        }

        private string uiVerificationCodeContent;
        /// <summary>
        /// UIVerificationCodeContent
        /// </summary>
        public string UIVerificationCodeContent
        {
            get { return uiVerificationCodeContent; }
            set
            {
                uiVerificationCodeContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIVerificationCodeContent"));
            }
        }

        private string uiSendVerificationCode;
        /// <summary>
        /// UISendVerificationCode
        /// </summary>
        public string UISendVerificationCode
        {
            get { return uiSendVerificationCode; }
            set
            {
                uiSendVerificationCode = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UISendVerificationCode"));
            }
        }

        /// <summary>
        /// As with the other error texts, nothing here resets it when UIVerificationCodeContent or
        /// the user's code changes, so callers must clear it.
        /// </summary>
        private string verificationCodeErrInfo;
        /// <summary>
        /// VerificationCodeErrInfo
        /// </summary>
        public string VerificationCodeErrInfo
        {
            get { return verificationCodeErrInfo; }
            set
            {
                verificationCodeErrInfo = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("VerificationCodeErrInfo"));
            }
        }

        private string uiLoginContent;
        /// <summary>
        /// UILoginContent
        /// </summary>
        public string UILoginContent
        {
            get { return uiLoginContent; }
            set
            {
                uiLoginContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UILoginContent"));
            }
        }

        private string uiRememberPasswordContent;
        /// <summary>
        /// UIRememberPasswordContent
        /// </summary>
        public string UIRememberPasswordContent
        {
            get { return uiRememberPasswordContent; }
            set
            {
                uiRememberPasswordContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIRememberPasswordContent"));
            }
        }

        private string uiForgetPasswordContent;
        /// <summary>
        /// UIForgetPasswordContent
        /// </summary>
        public string UIForgetPasswordContent
        {
            get { return uiForgetPasswordContent; }
            set
            {
                uiForgetPasswordContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIForgetPasswordContent"));
            }
        }

        /// <summary>
        /// Last of the display texts. Like the rest, it raises PropertyChanged on every set,
        /// including when the text is unchanged.
        /// </summary>
        private string uiRegisterContent;
        /// <summary>
        /// UIRegisterContent
        /// </summary>
        public string UIRegisterContent
        {
            get { return uiRegisterContent; }
            set
            {
                uiRegisterContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("UIRegisterContent"));
            }
        }
        #endregion
    }
}
