/*
 * Static hub. Setting Reststr forwards the string to ECodeEventHandler only while OtherAction is
 * true and a handler is attached; it also holds one shared Microphone.
 */
using VeldaVo.MicrophoneHelper;

namespace VeldaVo
{
    public class UIAcionHelper
    {
        public static event Del_Recieve ECodeEventHandler;

        public static volatile bool OtherAction = false;

        public static string Reststr
        {
            set
            {
                if (ECodeEventHandler != null && OtherAction)
                {
                    ECodeEventHandler(value);
                }
            }
        }

        public static Microphone microphone = new Microphone();

    }
}
