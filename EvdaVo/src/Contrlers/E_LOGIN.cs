namespace EvdaVo.Contrlers
{
    /// <summary>
    /// 最大登录模块的顺序
    /// 根据枚举
    /// </summary>
    public enum E_LOGIN
    {
        /// <summary>
        /// Values are implicit, 0 to 6 in this order, so reordering renumbers them.
        /// </summary>
        LOGPW,
        LOGON,
        CODE,
        FGTPW,
        QRCODE_LOG,//扫码登录
        QRCODE_INVALID,//扫码无效
        QRCODE_SEC,//扫码成功
    }
}
