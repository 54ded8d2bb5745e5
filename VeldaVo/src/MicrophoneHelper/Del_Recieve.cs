/*
 * Callback type that hands a received code as a string.
 */
namespace VeldaVo.MicrophoneHelper
{
    public delegate void Del_Recieve(string code);
}
