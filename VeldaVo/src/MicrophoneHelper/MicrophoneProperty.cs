/*
 * Holds one shared instance, created on first use, with the last battery and volume values as
 * strings.
 */
namespace VeldaVo.MicrophoneHelper
{
    /// <summary>
    /// Last battery (percent) and volume the microphone remote reported.
    /// </summary>
    public class MicrophoneProperty
    {
        private static readonly object syncObj = new object();
        private static MicrophoneProperty _instance;
        public static MicrophoneProperty Instance
        {
            get
            {
                // The second null check inside the lock keeps two threads that both saw null from
                // creating two instances.
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                            _instance = new MicrophoneProperty();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only way to reach an object.
        /// </summary>
        private MicrophoneProperty() { }

        public string BatteryValue { get; set; }
        public string VolumeValue { get; set; }
    }
}
