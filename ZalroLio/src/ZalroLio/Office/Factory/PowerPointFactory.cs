/*
 * A lazily created singleton that returns a new slide-show controller for the Microsoft or
 * Kingsoft suite on each call.
 */
namespace ZalroLio.Office.Factory
{
    public sealed class PowerPointFactory : Factory
    {
        #region 单例

        private static readonly object syncObj = new object();

        private static PowerPointFactory _instance { get; set; }

        public static PowerPointFactory Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer one from
                // creating two instances.
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new PowerPointFactory();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only way to obtain the factory.
        /// </summary>
        private PowerPointFactory()
        {

        }

        #endregion 单例

        /// <summary>
        /// Each call builds a new controller rather than reusing an earlier one.
        /// </summary>
        public override PowerPointOperationFactory CreatMicrosoftFactory()
        {
            return new MicrosoftPowerPointOperationFactory();
        }

        public override PowerPointOperationFactory CreatKingsoftFactory()
        {
            return new KingsoftPowerPointOperationFactory();
        }
    }
}
