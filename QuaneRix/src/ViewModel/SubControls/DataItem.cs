/*
 * Pairs a code with its display content for list entries. Both properties start as string.Empty
 * rather than null, and each set raises PropertyChanged with the property's name.
 */
using System.ComponentModel;

namespace QuaneRix.ViewModel.SubControls
{
    public class DataItem : INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

        #region Property
        /// <summary>
        /// The empty default covers only a fresh item; a setter can still store null.
        /// </summary>
        private string dataCode = string.Empty;
        public string DataCode
        {
            get { return dataCode; }
            set {
                dataCode = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataCode"));
            }
        }

        private string dataContent = string.Empty;
        public string DataContent
        {
            get { return dataContent; }
            set
            {
                dataContent = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataContent"));
            }
        }
        #endregion
    }
}
