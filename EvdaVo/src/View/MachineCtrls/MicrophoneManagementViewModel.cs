/*
 * Change-notifying models behind the microphone panel. The view model owns one text model and one
 * parameter model, both created with it and never replaced because the properties are get-only,
 * and it also holds the panel style. A binding to a nested path such as
 * MicrophonePropertyModel.VolumeValue is updated by the inner model's own PropertyChanged, since
 * the view model raises the event only for ViewStyleEnum. Every setter stores first and raises
 * second, and it raises even when the value is unchanged.
 */
using System.ComponentModel;

namespace EvdaVo.View.MachineCtrls
{
    /// <summary>
    /// 麦克风面板视图模型 (DataContext of MicrophoneManagement)
    /// </summary>
    public class MicrophoneManagementViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 界面文字
        /// </summary>
        public MicrophoneUIContentModel MicrophoneUIContentModel { get; } = new MicrophoneUIContentModel();

        /// <summary>
        /// 麦克风参数
        /// </summary>
        public MicrophonePropertyModel MicrophonePropertyModel { get; } = new MicrophonePropertyModel();

        private MicrophoneViewStyleModel.ViewStyle viewStyleEnum;
        public MicrophoneViewStyleModel.ViewStyle ViewStyleEnum
        {
            get { return viewStyleEnum; }
            set
            {
                viewStyleEnum = value;
                // The name is a literal, so renaming the property without changing this string
                // leaves bindings on the old name without updates.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ViewStyleEnum"));
            }
        }
    }

    /// <summary>
    /// 麦克风面板文字模型
    /// </summary>
    public class MicrophoneUIContentModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string lblMicrophone;
        public string LblMicrophone
        {
            get { return lblMicrophone; }
            set { lblMicrophone = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblMicrophone")); }
        }

        private string lblBattery;
        public string LblBattery
        {
            get { return lblBattery; }
            set { lblBattery = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblBattery")); }
        }

        private string lblVolume;
        public string LblVolume
        {
            get { return lblVolume; }
            set { lblVolume = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LblVolume")); }
        }
    }

    /// <summary>
    /// 麦克风参数模型
    /// </summary>
    public class MicrophonePropertyModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Volume and battery are kept as strings, so whatever text is set reaches the view as is,
        /// and nothing here parses it or checks a range.
        /// </summary>
        private string volumeValue;
        public string VolumeValue
        {
            get { return volumeValue; }
            set { volumeValue = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("VolumeValue")); }
        }

        private string batteryValue;
        public string BatteryValue
        {
            get { return batteryValue; }
            set { batteryValue = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BatteryValue")); }
        }
    }
}
