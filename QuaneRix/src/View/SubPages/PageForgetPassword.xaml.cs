/*
 * Page that tells the user, in their UI language, to reset the password on the teacher website.
 * Its link opens that site's forgetPwd page, and its image returns to the earlier login page.
 */
#region << QuaneRix, PageForgetPassword.xaml.cs >>
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EvvoZa;
using MibeRa.CoreHelper.SoftwareHelper;
#endregion

namespace QuaneRix.View.SubPages
{
    /// <summary>
    /// PageForgetPassword.xaml 的交互逻辑：找回密码在教师网站上进行
    /// </summary>
    public partial class PageForgetPassword : Page
    {
        #region 构造函数 —— PageForgetPassword()
        public PageForgetPassword()
        {
            this.InitializeComponent();
            // The text comes from the UI language table under the current login user's language,
            // so CurLoginUserModel must be set before this page is built.
            this.RunForgetPassword.Text = DatabaseHelper.Instance.GetUILanguage("Login_UIForgetPasswordContent", LoginControl.Instance.CurLoginUserModel.UILanguage);
        }
        #endregion

        #region 找回密码 点击事件 —— LnkForgetPassword_Click(…)
        private void LnkForgetPassword_Click(object sender, RoutedEventArgs e)
        {
            // The teacherWeb address is joined to forgetPwd with no separator, so the setting has
            // to end with one.
            Process.Start(new ProcessStartInfo(SeverGlobal.Current["teacherWeb"] + "forgetPwd"));
        }
        #endregion

        #region 返回登录页 点击事件 —— Image_MouseLeftButtonUp(…)
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Goes back to the page kept in LastPageTab and passes this page's Title as the page
            // being left.
            LoginControl.Instance.PageNavigationCommand(this.Title, LoginControl.Instance.LastPageTab);
        }
        #endregion
    }
}
