// Stand-in for the Aliyun NLS real-time speech recognition client (a native DLL behind
// DataManager; the service can't be had here). Compiled into EvreDor. It recognises from the
// audio it is sent: a stretch of sound (16-bit PCM louder than a threshold) is one sentence,
// ended by 300 ms of quiet or by status 2 (paused/ended). While a sentence is open it reports
// interim results (midOrEnd 0); at its end a finished one (midOrEnd 1). The text names the
// sound's pitch (from its zero crossings) and length. Times are milliseconds of audio received
// since StartSever, as the service gives them. Every queued RegData is freed after use.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;

namespace EvreDor
{
    public class DataManager
    {
        private const double Threshold = 1000;
        private const int QuietToEnd = 300;

        public static event EventHandler ResetTimeHandler;
        public static event EventHandler NetOffLineHandler;

        private GetRst reslt;
        private string token = "";
        private RegDataFormat format;
        private BlockingCollection<RegData> queue;
        private Thread worker;

        private long receivedMs;
        private int sentenceBegin = -1;
        private int lastLoudEnd;
        private long crossings;
        private long loudSamples;

        public GetRst Reslt
        {
            set { reslt = value; }
        }

        public void SetToken(string token)
        {
            this.token = token ?? "";
        }

        public void StartSever(RegDataFormat format)
        {
            this.format = format;
            queue = new BlockingCollection<RegData>();
            worker = new Thread(Work) { IsBackground = true };
            worker.Start();
        }

        public void Enqueue(RegData data)
        {
            if (queue == null || queue.IsAddingCompleted)
            {
                data.Dispose();
                return;
            }
            queue.Add(data);
        }

        /// <summary>
        /// Recognises what is still queued, closes an open sentence and stops.
        /// </summary>
        public void StopSever()
        {
            if (queue == null)
                return;
            queue.CompleteAdding();
            worker.Join();
            EndSentence();
        }

        private void Work()
        {
            foreach (RegData data in queue.GetConsumingEnumerable())
            {
                try
                {
                    Recognise(data);
                }
                finally
                {
                    data.Dispose();
                }
            }
        }

        private void Recognise(RegData data)
        {
            int channels = Math.Max(format.channel, 1);
            int samples = data.Length / 2 / channels;
            int begin = (int)receivedMs;
            receivedMs += samples * 1000L / format.sampleRate;
            if (data.status == 2 || samples == 0)
            {
                EndSentence();
                return;
            }
            double sum = 0;
            long zero = 0;
            short previous = 0;
            for (int i = 0; i < samples; i++)
            {
                short s = Marshal.ReadInt16(data.data, i * 2 * channels);
                sum += (double)s * s;
                if (i > 0 && (previous < 0) != (s < 0))
                    zero++;
                previous = s;
            }
            bool loud = Math.Sqrt(sum / samples) > Threshold;
            if (loud)
            {
                if (sentenceBegin < 0)
                {
                    sentenceBegin = begin;
                    crossings = 0;
                    loudSamples = 0;
                }
                crossings += zero;
                loudSamples += samples;
                lastLoudEnd = (int)receivedMs;
                reslt?.Invoke(Text(), sentenceBegin, lastLoudEnd, 0);
            }
            else if (sentenceBegin >= 0 && receivedMs - lastLoudEnd >= QuietToEnd)
            {
                EndSentence();
            }
        }

        private void EndSentence()
        {
            if (sentenceBegin < 0)
                return;
            reslt?.Invoke(Text(), sentenceBegin, lastLoudEnd, 1);
            sentenceBegin = -1;
        }

        private string Text()
        {
            long hz = loudSamples == 0 ? 0 : crossings * format.sampleRate / 2 / loudSamples;
            return string.Format("{0} Hz {1:0.0} s", hz, (lastLoudEnd - sentenceBegin) / 1000.0);
        }
    }
}
