using System.ComponentModel;

namespace EvvoZa
{
    /// <summary>
    /// 服务器返回的消息码 (msgCode): member E_&lt;msgCode&gt;, Description = its message key in tbLanguage_Code_Message.
    /// Every member needs a Description (SeverResult pairs them by position).
    /// </summary>
    public enum ESeverResCode
    {
        /// 账号或密码错误 (login_0001-N: N failed tries)
        [Description("Src_Login_0001")]
        E_login_0001,
        /// 验证码错误或未发送
        [Description("Src_Login_0002")]
        E_login_0002,
        /// 登录已失效
        [Description("Src_Login_0003")]
        E_login_0003,
        /// 账号已锁定 (login_0010-N: minutes left)
        [Description("Src_Login_0010")]
        E_login_0010,
        /// 用户未激活
        [Description("Src_User_0001")]
        E_user_0001,
        /// 用户不存在
        [Description("Src_User_0002")]
        E_user_0002,
        /// 微课不存在
        [Description("Src_Wk_0001")]
        E_wk_0001,
    }
}
