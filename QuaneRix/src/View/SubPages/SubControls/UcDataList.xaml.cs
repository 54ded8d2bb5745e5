/*
 * Shows a DataSet by making it the data context of lstData, so bindings on that element and its
 * children read from it.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace QuaneRix.View.SubPages.SubControls
{
    /// <summary>
    /// UcDataList.xaml 的交互逻辑
    /// </summary>
    public partial class UcDataList : UserControl
    {
        public UcDataList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces any earlier context; passing null clears it.
        /// </summary>
        internal void BindData(DataSet ds)
        {
            lstData.DataContext = ds;
        }
    }
}
