/*
 * Wraps an ISpeechRecgWords engine. The constructor subscribes to the engine's results,
 * SpeechTranscriberInitial sets the language and audio format, SpeechTranscriberRecognizer streams
 * frames, and RecogClose ends recognition. Each engine result is converted to an SrtModel and
 * re-raised through RecgResEvent.
 */
using EvreDor;
using EvvoZa.alivideo;
using System;
using System.Collections.Generic;

namespace EvdaVo.LukeHelper
{
    public class SpeechRecgHelper
    {
        private ISpeechRecgWords speechRecg;
        /// <summary>
        /// These defaults of 16000 Hz mono are used for frames if SpeechTranscriberInitial is never
        /// called.
        /// </summary>
        private int sampleRate = 16000;
        private int channel = 1;
        public SpeechRecgHelper(ISpeechRecgWords speechRecg)
        {
            this.speechRecg = speechRecg;
            speechRecg.RecgResEvent += SpeechRecg_RecgResEvent;
        }
        public void SpeechTranscriberInitial(ELANG elang, bool isTime = true, int sampleRate = 16000, int channel = 1)
        {
            this.sampleRate = sampleRate;
            this.channel = channel;
            speechRecg.SpeechTranscriberInitial(elang, sampleRate, channel, isTime);
        }
        public void SpeechTranscriberRecognizer(SoundFramePack data, int status)
        {
            // Frames are sent with the sample rate and channel count given to
            // SpeechTranscriberInitial.
            speechRecg.SpeechTranscriberRecognizer(data, status, ELANG.LK_ELANG_NULL, sampleRate, channel);
        }
        public void RecogClose()
        {
            speechRecg.RecogClose();
        }
        /// <summary>
        /// Each partial or final text becomes an SrtModel that holds one string. Begin and end
        /// times are set only when midOrEnd is 1, marking a finished sentence.
        /// </summary>
        private int SpeechRecg_RecgResEvent(string result, int beginTime, int endTime, int midOrEnd)
        {
            SrtModel model = new SrtModel();
            model.SrtString = new List<string>();
            model.SrtString.Add(result);
            if (midOrEnd == 1)//一句话结束
            {
                model.IsSentenceEnd = true;
                model.BeginTime = beginTime;
                model.EndTime = endTime;
            }
            else
            {
                model.IsSentenceEnd = false;
            }
            // The model is passed as sender with null event args, so handlers must cast sender to
            // read it. The method always returns 0 to the engine.
            RecgResEvent?.Invoke(model, null);
            return 0;
        }
        public event EventHandler RecgResEvent;
        /// <summary>
        /// Multiplies two random values below 10000000, so the product has at most 14 digits. It is
        /// left-padded with zeros to 12 characters and cut to the first 12; for example, 0 becomes
        /// twelve zeros.
        /// </summary>
        private string getRand12()
        {
            Random ran = new Random();
            long l = ran.Next(10000000);
            long l2 = ran.Next(10000000);
            long l3 = l * l2;
            string uuid = l3.ToString().PadLeft(12, '0');
            uuid = uuid.Substring(0, 12);
            return uuid;
        }
    }
}
