/*
 * Holds a DialogResult that starts at None; every assignment stores the value and then calls the
 * base class's Notify with the key "dialogResult", even when the value is unchanged.
 */
using System.Windows.Forms;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 视图业务逻辑模块
    /// </summary>
    public class IntelPenModal :modalBase 
    {
        private DialogResult dialogresult = DialogResult.None;
        /// <summary>
        /// 供用户给开放给外部的消息处理方法
        /// </summary>
        public DialogResult DialogResult
        {
            get { return dialogresult; }
            set
            {
                dialogresult = value;
                this.Notify("dialogResult");
            }
        }
    }

   

}
