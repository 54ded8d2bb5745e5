/*
 * Login window that hosts the login pages in its FrmContent frame and switches between them by
 * URI.
 */
#region << QuaneRix, FrmLogin.xaml.cs >>
using System;
using System.Windows;
#endregion

namespace QuaneRix.View
{
    /// <summary>
    /// FrmLogin.xaml 的交互逻辑：登录窗口，承载各登录页面
    /// </summary>
    public partial class FrmLogin : Window
    {
        #region ● 构造函数 —— FrmLogin()
        public FrmLogin()
        {
            this.InitializeComponent();
        }
        #endregion

        #region ● 页面切换 —— PageNavigation(Uri uri)
        /// <summary>
        /// 页面切换
        /// </summary>
        /// <param name="uri">页面地址</param>
        internal void PageNavigation(Uri uri)
        {
            // Other code calls PageNavigation to load the page at this URI into the frame.
            this.FrmContent.Navigate(uri);
        }
        #endregion
    }
}
