/*
 * Holds one district number as a bindable string. Each assignment raises PropertyChanged for
 * DistrictNumber, even when the new value equals the old one.
 */
using System.ComponentModel;

namespace QuaneRix.ViewModel
{
	public class DistrictNumberViewModel: INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

        #region Property
        private string districtNumber;
        public string DistrictNumber
        {
            get { return districtNumber; }
            set
            {
                districtNumber = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DistrictNumber"));
            }
        }
        #endregion
    }
}
