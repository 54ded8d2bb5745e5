/*
 * Holds the login form's state: credentials, verification code, chosen language and district,
 * remember-password and existing-user flags, and one error text per input.
 */
namespace QuaneRix.Model
{
    class LoginUserModel
    {
        #region 属性
        public bool IsRememberPassword { get; set; }
        public bool IsExistUser { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string UserPassword { get; set; } = string.Empty;
        public string UILanguage { get; set; } = string.Empty;
        public string BusinessDistrict { get; set; } = string.Empty;

        /// <summary>
        /// UcLanguages writes a code from ContentToCode into BusinessDistrict, not into this
        /// property.
        /// </summary>
        public string BusinessDistrictNumber { get; set; } = string.Empty;

        public string VerificationCode { get; set; } = string.Empty;
        public string UserNameErrInfo { get; set; } = string.Empty;
        public string UserPasswordErrInfo { get; set; } = string.Empty;
        public string VerificationCodeErrInfo { get; set; } = string.Empty;
        #endregion
    }
}
