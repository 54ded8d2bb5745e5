/*
 * Message box results; None is zero, the enum's default value.
 */
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    /// <summary>
    /// 消息框返回结果
    /// </summary>
    public enum ERCResult
    {
        None=0,
        SAVE=1,
        GOON=2,
        ABORT=3,
        EDITE=4,
        EXIT=5,
       
    }
}
