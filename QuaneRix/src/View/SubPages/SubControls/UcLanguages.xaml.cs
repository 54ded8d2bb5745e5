/*
 * Runs a login-screen control with two drop-down lists, one for languages and one for districts.
 * UpdateDataItems fills the view model's item lists from DataTables, and the XAML binds to that
 * view model through DataContext. Clicking a header toggles its list and highlights the header,
 * and leaving a list hides it and restores the header. Picking an entry maps its shown text back
 * to a code with ContentToCode, stores the code on the LoginControl models and reports the change
 * through SendCommand. ImageSourceConvertor turns a string path into a bitmap for bindings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using QuaneRix.ViewModel.SubControls;
using MibeRa;
using DalbedexCommon;
using SytaRo;
using QuaneRix.Model;

namespace QuaneRix.View.SubPages.SubControls
{
    /// <summary>
    /// UcLanguages.xaml 的交互逻辑
    /// </summary>
    public partial class UcLanguages
    {
        #region 变量
        /// <summary>
        /// Table selectors: any value other than LanguageCode is treated as the district table by
        /// the update and lookup methods.
        /// </summary>
        internal const string LanguageCode = "LanguageCode";
        internal const string DistrictCode = "DistrictCode";
        /// <summary>
        /// Messages passed to SendCommand: the Update pair when a header is clicked, the Change
        /// pair after an entry is picked.
        /// </summary>
        internal const string LanguageChange = "LanguageChange";
        internal const string DistrictChange = "DistrictChange";
        internal const string LanguageUpdate = "LanguageUpdate";
        internal const string DistrictUpdate = "DistrictUpdate";
        #endregion

        #region 属性
        /// <summary>
        /// 界面样式模型类
        /// </summary>
        internal UlViewModel UlDistrictViewModel = new UlViewModel();
        /// <summary>
        /// Supplied by the host and invoked with the null-conditional operator, so with no handler
        /// the messages are dropped.
        /// </summary>
        internal Action<string> SendCommand;
        #endregion

        #region 构造函数
        public UcLanguages()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this view model.
            DataContext = UlDistrictViewModel;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 更新语言或区域列表数据集及界面显示列表
        /// </summary>
        /// <param name="tableCode">数据表编码</param>
        /// <param name="Data">数据集源</param>
        internal void UpdateDataItems(string tableCode, DataTable Data)
        {
            // Each row must hold string Code and Content columns, and a DBNull value fails the
            // cast and throws; a row with Code "A1" and Content "Alpha" becomes a DataItem
            // A1/Alpha.
            var dataItems = new List<DataItem>();
            foreach (DataRow dr in Data.Rows)
            {
                dataItems.Add(new DataItem { DataCode = (string)dr["Code"], DataContent = (string)dr["Content"] });
            }
            // The list is replaced as a whole rather than merged, so a repeated call discards
            // earlier items.
            if (tableCode.Equals(LanguageCode))
                UlDistrictViewModel.LanguageDataItems = dataItems;
            else
                UlDistrictViewModel.DistrictDataItems = dataItems;
        }

        /// <summary>
        /// 数据表编码转数据名称
        /// </summary>
        /// <param name="tableCode">数据表编码</param>
        /// <param name="code">数据项代码</param>
        /// <returns>数据表数据项数据名称</returns>
        internal string CodeToContent(string tableCode, string code)
        {
            var dataItems = tableCode.Equals(LanguageCode) ? UlDistrictViewModel.LanguageDataItems : UlDistrictViewModel.DistrictDataItems;
            var Content = string.Empty;
            // Every match is visited, so with duplicate codes the last match wins; with no match
            // the result stays empty.
            foreach (var temp in dataItems.Cast<DataItem>().Where(item => item.DataCode.Equals(code)))
            {
                Content = temp.DataContent;
            }
            return Content;
        }

        /// <summary>
        /// 数据表名称转数据编码
        /// </summary>
        /// <param name="tableCode">数据表编码</param>
        /// <param name="content">数据项内容</param>
        /// <returns>数据表内容编码</returns>
        internal string ContentToCode(string tableCode, string content)
        {
            var dataItems = tableCode.Equals(LanguageCode) ? UlDistrictViewModel.LanguageDataItems : UlDistrictViewModel.DistrictDataItems;
            var Code = string.Empty;
            // Reverse of CodeToContent: it matches on the shown text, the last match wins, and the
            // result is empty when nothing matches.
            foreach (var temp in dataItems.Cast<DataItem>().Where(item => item.DataContent.Equals(content)))
            {
                Code = temp.DataCode;
            }
            return Code;
        }

        /// <summary>
        /// Closes both lists but, unlike the MouseLeave handlers, leaves the header icons and
        /// colours as they are.
        /// </summary>
        internal void HideDataList()
        {
            UlDistrictViewModel.IsVisibleLanguageDataList = false;
            UlDistrictViewModel.IsVisibleDistrictDataList = false;
        }
        #endregion

        #region 事件

        private void UilDistrict_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only one list is open at a time: the language list is closed before the district
            // list is toggled.
            UlDistrictViewModel.IsVisibleLanguageDataList = false;
            UlDistrictViewModel.IsVisibleDistrictDataList = !UlDistrictViewModel.IsVisibleDistrictDataList;
            UilDistrict.ImgSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/QuaneRix;component/Resources/FrmLogin_ImgDistrict_Select.png", System.UriKind.Absolute));
            UilDistrict.LblForeground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#6492FF"));
            // The host is notified after the list state and header look have changed.
            SendCommand?.Invoke(DistrictUpdate);
        }

        private void UilLanguage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Mirror of the district handler with the roles swapped.
            UlDistrictViewModel.IsVisibleDistrictDataList = false;
            UlDistrictViewModel.IsVisibleLanguageDataList = !UlDistrictViewModel.IsVisibleLanguageDataList;
            UilLanguage.ImgSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/QuaneRix;component/Resources/FrmLogin_ImgLanguage_Select.png", System.UriKind.Absolute));
            UilLanguage.LblForeground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#6492FF"));
            SendCommand?.Invoke(LanguageUpdate);
        }

        private void LstDistrict_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hides the list and returns the header to its unselected icon and grey text;
            // TxtDistrict_MouseDown also calls it to close the list after a pick.
            UlDistrictViewModel.IsVisibleDistrictDataList = false;
            UilDistrict.ImgSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/QuaneRix;component/Resources/FrmLogin_ImgDistrict.png", System.UriKind.Absolute));
            UilDistrict.LblForeground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FFB7B7B7"));
        }

        private void LstLanguage_MouseLeave(object sender, MouseEventArgs e)
        {
            UlDistrictViewModel.IsVisibleLanguageDataList = false;
            UilLanguage.ImgSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/QuaneRix;component/Resources/FrmLogin_ImgLanguage.png", System.UriKind.Absolute));
            UilLanguage.LblForeground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FFB7B7B7"));
        }

        private void TxtDistrict_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DistrictData must be set first because both ContentToCode calls below read it to
            // find the code for the clicked text.
            UlDistrictViewModel.DistrictData = (sender as TextBlock).Text;
            LstDistrict_MouseLeave(UilDistrict, e);
            // The same code goes to the current user-name item of the login view model and to the
            // login user model before the host is told.
            LoginControl.Instance.CurLoginViewModel.CurUserNameInfoItem.BusinessDistrict = ContentToCode(DistrictCode, UlDistrictViewModel.DistrictData);
            LoginControl.Instance.CurLoginUserModel.BusinessDistrict = ContentToCode(DistrictCode, UlDistrictViewModel.DistrictData);
            SendCommand?.Invoke(DistrictChange);
        }

        private void TxtLanguage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same steps as TxtDistrict_MouseDown, for the language list and UILanguage.
            UlDistrictViewModel.LanguageData = (sender as TextBlock).Text;
            LstLanguage_MouseLeave(UilLanguage, e);
            LoginControl.Instance.CurLoginViewModel.CurUserNameInfoItem.UILanguage = ContentToCode(LanguageCode, UlDistrictViewModel.LanguageData);
            LoginControl.Instance.CurLoginUserModel.UILanguage = ContentToCode(LanguageCode, UlDistrictViewModel.LanguageData);
            SendCommand?.Invoke(LanguageChange);
        }

        /// <summary>
        /// The text block can take focus only while the pointer is over it; TextBlock_MouseLeave
        /// turns this off again.
        /// </summary>
        private void TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as TextBlock).Focusable = true;
        }

        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as TextBlock).Focusable = false;
        }
        #endregion
    }

    /// <summary>
    /// Binding converter: a null path gives null, and any other string is read as a relative or
    /// absolute URI and loaded as a BitmapImage.
    /// </summary>
    [ValueConversion(typeof(string), typeof(System.Windows.Media.Imaging.BitmapImage))]
    public class ImageSourceConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            return new System.Windows.Media.Imaging.BitmapImage(new Uri((string)value, UriKind.RelativeOrAbsolute));

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the image's source URI as text; the value must be a BitmapImage or the cast
            // throws.
            return ((System.Windows.Media.Imaging.BitmapImage)value).UriSource.ToString();
        }
    }
}
