/*
 * Base for the login controllers. Execude runs the empty-field check and then the phone range
 * check. Only if both pass does it call FormData and then ServerWork, which subclasses override to
 * build lKModel and send it.
 */
using Foundation;
using EvdaVo.Cotrols.LogPage;
using EvdaVo.Cotrols.LogPage.ModalBase;
using System;

namespace EvdaVo.Contrlers
{
    public abstract class SubLogCtrlBase
    {
        public LogInModal logInModal = new LogInModal();
        protected LKModel lKModel = null;
        public CLogPwView uiView = null;
        /// <summary>
        /// Replaces logInModal with a new instance, so any earlier password or error text is
        /// dropped.
        /// </summary>
        public void Initial(string name)
        {
            logInModal = new LogInModal();
            logInModal.PhoneNum = name;
        }
        public void Execude(object sender, EventArgs e)
        {
            Console.WriteLine("-------------");
            if (JudgeData())
            {
                FormData();
                ServerWork();
            }
        }
        public void getUserInfo(object sender, EventArgs e)
        {

        }
        private bool JudgeData()
        {
            if (judgeTextEmpty())
                return judgePhoneName();
            return false;
        }
        protected virtual void FormData()
        {

        }
        protected virtual void ServerWork()
        {

        }
        protected bool judgePhoneName()
        {
            bool bl = false;
            long num = 0;
            if (long.TryParse(logInModal.PhoneNum, out num))
            {
                // Both bounds are exclusive: 13800000000 passes, while 13000000000, 21000000000
                // and text that does not parse as a long, such as "138abc", fail.
                if (num>13000000000 && num <21000000000)
                    bl = true;
            }
            if (!bl)
            {
                logInModal.clearErr();
                logInModal.PhonenumErr = "输入手机号有误";
            }
                
            return bl;
        }
        protected virtual bool judgeTextEmpty()
        {
            return true;
        }

    }
}
