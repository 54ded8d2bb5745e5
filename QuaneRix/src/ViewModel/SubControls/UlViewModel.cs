/*
 * Holds two parallel selectable groups, one for language and one for district. Each group has the
 * current value as a string, the list of DataItem choices and a flag for whether the list is
 * shown. Strings start as string.Empty and the lists as empty, non-null lists, so bindings read no
 * nulls before anything is set. Every setter stores the value and raises PropertyChanged
 * unconditionally.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaneRix.ViewModel.SubControls
{
	public class UlViewModel: INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

        #region Property
        /// <summary>
        /// Nothing ties this string to LanguageDataItems, so a value that matches no item's
        /// DataCode or DataContent is stored as is.
        /// </summary>
        private string languageData = string.Empty;
        public string LanguageData
        {
            get { return languageData; }
            set
            {
                languageData = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("LanguageData"));
            }
        }

        /// <summary>
        /// Assigning a new list notifies, but Add or Remove on the existing List&lt;T&gt; raises no
        /// change event, so a bound list would not refresh.
        /// </summary>
        private List<DataItem> languageDataItems = new List<DataItem>();
        public List<DataItem> LanguageDataItems
        {
            get { return languageDataItems; }
            set
            {
                languageDataItems = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("LanguageDataItems"));
            }
        }

        /// <summary>
        /// Starts false. It is set independently of IsVisibleDistrictDataList, so both lists can be
        /// flagged visible together.
        /// </summary>
        private bool isVisibleLanguageDataList;
        public bool IsVisibleLanguageDataList
        {
            get { return isVisibleLanguageDataList; }
            set
            {
                isVisibleLanguageDataList = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVisibleLanguageDataList"));
            }
        }

        private string districtData = string.Empty;
        public string DistrictData
        {
            get { return districtData; }
            set
            {
                districtData = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DistrictData"));
            }
        }

        private List<DataItem> districtDataItems = new List<DataItem>();
        public List<DataItem> DistrictDataItems
        {
            get { return districtDataItems; }
            set
            {
                districtDataItems = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DistrictDataItems"));
            }
        }

        private bool isVisibleDistrictDataList;
        public bool IsVisibleDistrictDataList
        {
            get { return isVisibleDistrictDataList; }
            set
            {
                isVisibleDistrictDataList = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVisibleDistrictDataList"));
            }
        }
        #endregion
    }
}
