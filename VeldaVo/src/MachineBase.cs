/*
 * Base contract for the device classes: open by device name, close, and a received-data hook, plus
 * a shared connected flag and a string dictionary for subclasses.
 */
using System.Collections.Generic;

namespace VeldaVo
{
    public abstract class MachineBase
    {
        public abstract int Open(string devname);
        public abstract void ReciveData(object sender);
        public abstract void Close();
        protected bool isconnect;

        public bool IsConnect
        {
            get { return isconnect; }
            set { isconnect = value; }
        }
        protected Dictionary<string, string> RecieveData = new Dictionary<string, string>();
    }
}
