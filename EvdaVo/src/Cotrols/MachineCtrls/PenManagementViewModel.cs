/*
 * Holds the bindable state of the digital pen panel: one view model exposes two fixed child
 * models, one for the panel's caption texts and one for the connected pen's name, MAC address and
 * battery value, plus the panel's visual style. Each class implements INotifyPropertyChanged on
 * its own, so a binding to a nested path such as PenPropertyModel.Name listens to the child model,
 * not to the view model. The child models are created once and exposed through getter-only
 * properties, so callers change their fields rather than replacing them.
 */
using System.ComponentModel;

namespace EvdaVo.Cotrols.MachineCtrls
{
    /// <summary>
    /// 数字笔面板视图模型 (DataContext of PenManagement)
    /// </summary>
    public class PenManagementViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 界面文字
        /// </summary>
        public PenUIContentModel PenUIContentModel { get; } = new PenUIContentModel();

        /// <summary>
        /// 笔参数
        /// </summary>
        public PenPropertyModel PenPropertyModel { get; } = new PenPropertyModel();

        /// <summary>
        /// Backing field of the panel style; it starts at Dark, the enum's first value, until a
        /// caller assigns Tint.
        /// </summary>
        private PenViewStyleModel.ViewStyle viewStyleEnum;
        public PenViewStyleModel.ViewStyle ViewStyleEnum
        {
            get { return viewStyleEnum; }
            set
            {
                viewStyleEnum = value;
                // Raises the change on every assignment, even when the value is the same; the
                // string must match the property name exactly or bound views miss it.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ViewStyleEnum"));
            }
        }
    }

    /// <summary>
    /// 数字笔面板文字模型
    /// </summary>
    public class PenUIContentModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string lblSmartPen;
        public string LblSmartPen
        {
            get { return lblSmartPen; }
            set { lblSmartPen = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblSmartPen")); }
        }

        private string lblName;
        public string LblName
        {
            get { return lblName; }
            set { lblName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblName")); }
        }

        private string lblMac;
        public string LblMac
        {
            get { return lblMac; }
            set { lblMac = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblMac")); }
        }

        private string lblBattery;
        public string LblBattery
        {
            get { return lblBattery; }
            set { lblBattery = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblBattery")); }
        }
    }

    /// <summary>
    /// 数字笔参数模型
    /// </summary>
    public class PenPropertyModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name")); }
        }

        private string macAdress;
        public string MacAdress
        {
            get { return macAdress; }
            set { macAdress = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MacAdress")); }
        }

        private string batteryValue;
        public string BatteryValue
        {
            get { return batteryValue; }
            set { batteryValue = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BatteryValue")); }
        }
    }
}
