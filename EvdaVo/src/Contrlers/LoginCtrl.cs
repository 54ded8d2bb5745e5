/*
 * Keeps a single LoginCtrl that builds and initialises each login page view once and hands them
 * out by E_LOGIN key. SendMsg records a name and raises RecieveHandler with the chosen view and
 * that name.
 */
using Foundation;
using EvdaVo.Cotrols.LogPage;
using EvdaVo.Cotrols.LogPage.ModalBase;
using EvdaVo.UItool;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvdaVo.Contrlers
{
    public class LoginCtrl
    {
        /// <summary>
        /// Created when the class is first used; Current makes a new one only if this was set to
        /// null.
        /// </summary>
        static LoginCtrl loginCtrl = new LoginCtrl();
        Dictionary<E_LOGIN, LogPageBase> views = new Dictionary<E_LOGIN, LogPageBase>();
        FLogin _fLogin;
        string currentName;

        public FLogin fLogin
        {
            get { return _fLogin; }
            set { _fLogin = value; }
        }

        public event Del_Recieve RecieveHandler;

        public static LoginCtrl Current
        {
            get
            {
                if (loginCtrl==null)
                    loginCtrl = new LoginCtrl();
                return loginCtrl;
            }
            set
            {
                loginCtrl = value;
            }
        }

        private LoginCtrl()
        {
           
            // Dictionary.Add throws on a duplicate key, so adding the same page key twice fails
            // inside the constructor.
            views.Add(E_LOGIN.CODE, new CCodeView());
            views.Add(E_LOGIN.FGTPW,new CFgtPwView());
            views.Add(E_LOGIN.LOGON, new CLogonView());
            views.Add(E_LOGIN.LOGPW, new CLogPwView());
            views.Add(E_LOGIN.QRCODE_INVALID, new CQrCodeInvldView());
            views.Add(E_LOGIN.QRCODE_LOG, new CQrCodeLogView());
            views.Add(E_LOGIN.QRCODE_SEC, new CQrCodeSucView());
            // Initial runs only after all views are in the dictionary, in the dictionary's
            // enumeration order.
            foreach (KeyValuePair<E_LOGIN,LogPageBase> pair in views)
            {
                pair.Value.Initial();
            }
        }
        public LogPageBase this[E_LOGIN Logn]
        {
            get
            {
                // An E_LOGIN value with no view throws KeyNotFoundException.
                return views[Logn];
            }
        }

        public void SendMsg(E_LOGIN Logn, string name)
        {
            currentName = name;
            // With no subscriber the name is still stored and nothing is raised; views[Logn] is
            // read only when a subscriber exists.
            if (RecieveHandler!=null)
                RecieveHandler(views[Logn],name);
        }

    }
}
