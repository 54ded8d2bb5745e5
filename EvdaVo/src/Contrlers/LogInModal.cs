/*
 * Holds the login form's text fields and their error texts. Each setter stores the value, then
 * calls Notify with the property's own name. clearErr empties all four error texts through those
 * same setters.
 */
using EvdaVo.Tool;
using System.Windows.Forms;

namespace EvdaVo.Contrlers
{
    public class LogInModal : modalBase
    {
        private string phonenum = string.Empty;
        private string password = string.Empty;
        private string confirmPw = string.Empty;
        private string phonecode = string.Empty;
        private string phonenumErr = string.Empty;
        private string passwordErr = string.Empty;
        private string confirmPwErr = string.Empty;
        private string phonecodeErr = string.Empty;
        /// <summary>
        /// Stays DialogResult.None until a caller sets Dialog.
        /// </summary>
        private DialogResult dialog = DialogResult.None;

        public string PhoneNum
        {
            get { return phonenum; }
            // The value is stored before Notify runs, so any read of PhoneNum during the
            // notification sees the new text.
            set { phonenum = value; Notify("PhoneNum"); }
        }
        public string Password
        {
            get { return password; }
            set { password = value; Notify("Password"); }
        }
        public string ConfirmPw
        {
            get { return confirmPw; }
            set { confirmPw = value; Notify("ConfirmPw"); }
        }
        public string PhoneCode
        {
            get { return phonecode; }
            set { phonecode = value; Notify("PhoneCode"); }
        }
        public string PhonenumErr
        {
            get { return phonenumErr; }
            set { phonenumErr = value; Notify("PhonenumErr"); }
        }
        public string PasswordErr
        {
            get { return passwordErr; }
            set { passwordErr = value; Notify("PasswordErr"); }
        }
        public string ConfirmPwErr
        {
            get { return confirmPwErr; }
            set { confirmPwErr = value; Notify("ConfirmPwErr"); }
        }
        public string PhonecodeErr
        {
            get { return phonecodeErr; }
            set { phonecodeErr = value; Notify("PhonecodeErr"); }
        }

        public DialogResult Dialog
        {
            get { return dialog; }
            set { dialog = value; Notify("Dialog"); }
        }

        /// <summary>
        /// Each assignment goes through a setter, so all four error properties notify even when
        /// already empty. Controllers call this just before setting one error, so only that error
        /// remains.
        /// </summary>
        public void clearErr()
        {
            PhonenumErr = "";
            PasswordErr = "";
            ConfirmPwErr = "";
            PhonecodeErr = "";
        }
    }
}
