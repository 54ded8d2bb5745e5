/*
 * Plain data holder for one device action; type defaults to Microphone unless set.
 */
using System;

namespace VeldaVo
{
    public class MchAction
    {
        public String in_type;
        public int battery;
        public int volume;
        public E_ACTION action;
        public MachineType type = MachineType.Microphone;
    }
}
