/*
 * Declares the speech recognition contract: one call recognizes a whole WAV file into a subtitle
 * file, while streaming transcription is initialised, fed sound frames with a status, then closed.
 * Recognized text arrives through RecgResEvent.
 */
using EvvoZa.alivideo;
using System;

namespace EvreDor
{
    /// <summary>
    /// Cdecl lets native code call the delegate, and the text arrives as an ANSI char pointer.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int GetRst
    (
     [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string rest, Int32 beginTime, Int32 endTime,Int32 midOrEnd
    );
    public interface ISpeechRecgWords
    {
        LKSubttileCreateModelRst SpeechSyncRecognizer(String wkid, String wavFile, String SubtitleFile, ELANG elang);

        event GetRst RecgResEvent;

        void SpeechTranscriberInitial(ELANG elang, int sampleRate = 16000, int channel = 1, Boolean isTime = true);

        void SpeechTranscriberRecognizer(SoundFramePack data, int status, ELANG elang = ELANG.ENGLISH, int sampleRate = 16000, int channel = 1);

        void RecogClose();
    }
}
