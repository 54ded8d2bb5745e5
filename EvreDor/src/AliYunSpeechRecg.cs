/*
 * Feeds audio to a DataManager-driven speech recogniser and passes its results either to a
 * subtitle file or to subscribers of RecgResEvent. The batch path, SpeechSyncRecognizer, reads a
 * wave file in 100 ms chunks, copies each into unmanaged memory, queues it, stops the manager and
 * saves the subtitles. The streaming path needs SpeechTranscriberInitial first, because it creates
 * the shared manager; SpeechTranscriberRecognizer then queues frames and RecogClose stops it.
 * Streaming results reach RecgResEvent through Getstring. RegDataFormat picks the app key by
 * language, and RegData carries the unmanaged buffer that its Dispose frees.
 */
using System;
using System.Runtime.InteropServices;
using EvvoZa.alivideo;
namespace EvreDor
{
    public class AliYunSpeechRecg : ISpeechRecgWords
    {
        /// <summary>
        /// Built once in the constructor, so each manager made by SpeechTranscriberInitial gets the
        /// same delegate that forwards to Getstring.
        /// </summary>
        GetRst reslt;
        DataManager manager;
       
        public AliYunSpeechRecg()
            : base()
        {
            reslt = new GetRst(Getstring);
           
        }
        public event GetRst RecgResEvent;

        /// <summary>
        /// Recognises the whole wave file and writes its finished sentences to SubtitleFile.
        /// </summary>
        public LKSubttileCreateModelRst SpeechSyncRecognizer(string wkid, string wavFile, string SubtitleFile, ELANG elang)
        {
            SubtitleSrtHelper subtitle = new SubtitleSrtHelper(SubtitleFile);
            // Keeps only results with midOrEnd == 1 and marks them as sentence ends, because
            // AddWord ignores every other entry; other midOrEnd values are dropped.
            GetRst collect = (rest, beginTime, endTime, midOrEnd) =>
            {
                if (midOrEnd == 1)
                    subtitle.AddWord(new SrtModel(rest, beginTime, endTime) { IsSentenceEnd = true });
                return 1;
            };
            // A separate local manager, so a batch run does not replace or stop the streaming
            // session held in the manager field.
            DataManager syncManager = new DataManager();
            syncManager.Reslt = collect;
            syncManager.SetToken(SytaRo.ProjectConfig.Instance.AliToken);
            using (NAudio.Wave.WaveFileReader reader = new NAudio.Wave.WaveFileReader(wavFile))
            {
                syncManager.StartSever(new RegDataFormat(elang, reader.WaveFormat.SampleRate) { channel = reader.WaveFormat.Channels });
                // One tenth of a second of audio per chunk; for example, 16 kHz mono 16-bit gives
                // 32000 bytes per second, so 3200 bytes.
                byte[] buffer = new byte[reader.WaveFormat.AverageBytesPerSecond / 10];
                int read;
                while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // A fresh block of exactly read bytes, since the last read can be shorter than
                    // the buffer; the pointer travels in RegData, whose Dispose frees it.
                    IntPtr intptr = Marshal.AllocHGlobal(read);
                    Marshal.Copy(buffer, 0, intptr, read);
                    syncManager.Enqueue(new RegData() { data = intptr, status = 1, Length = read });
                }
            }
            // The manager is stopped before saving, so results delivered through collect by then
            // are included in the file.
            syncManager.StopSever();
            subtitle.SaveFile();
            return new LKSubttileCreateModelRst();
        }


        /// <summary>
        /// With isTime false the manager is created and given the callback, but no token is set and
        /// no server is started.
        /// </summary>
        public void SpeechTranscriberInitial(ELANG elang, int sampleRate = 16000, int channel = 1, bool isTime = true)
        {
            manager = new DataManager();
            RegDataFormat format = new RegDataFormat(elang, sampleRate) { channel = channel };
            manager.Reslt = reslt;
            if (isTime)
            {
                manager.SetToken(SytaRo.ProjectConfig.Instance.AliToken);
                manager.StartSever(format);
            }
        }



        /// <summary>
        /// 数据输入
        /// </summary>
        unsafe public void SpeechTranscriberRecognizer(SoundFramePack data, int status, ELANG elang, int sampleRate = 16000, int channel = 1)
        {
            try
            {
                IntPtr intptr = Marshal.AllocHGlobal(data.datas.Length);
         
                
                // Byte-by-byte copy into the unmanaged block; status and the frame's StartTime are
                // passed on unchanged.
                byte* p = (byte*)intptr.ToPointer();
                for (int i = 0; i < data.datas.Length; i++)
                {
                    p[i] = data.datas[i];
                }
                RegData regdata = new RegData();
                regdata.data = intptr;
                regdata.status = status;
                regdata.BeginTime = data.StartTime;
                regdata.Length = data.datas.Length;
                manager.Enqueue(regdata);
             
            }
            catch (Exception)
            { 

            }
       
            
           
        }

        public void RecogClose()
        {
            // Null when SpeechTranscriberInitial was never called.
            if (manager != null)
            {
                manager.StopSever();
            }
        }
        /// <summary>
        /// Returns 1 whether or not anyone subscribed to RecgResEvent.
        /// </summary>
        public int Getstring(string rest, int beginTime, int endTime,int midOrEnd)
        {
            if (RecgResEvent != null)
            {
                RecgResEvent(rest, beginTime, endTime,midOrEnd);
            }

            return 1;
        }
    }

    public class RegDataFormat
    {
        public ELANG elang;
        public string appkey = "";
        public string g_akSecret1 = "";
        public string g_akId1 = "";
        public int sampleRate = 16000;
        public int channel = 1;



        public RegDataFormat(EvvoZa.alivideo.ELANG elang, int sampleRate = 16000)
        {

            // Any language other than CHINESE gets the English app key.
            if (elang == ELANG.CHINESE)
            {
                appkey = AliData.appKey;
            }
            else
            {
                appkey = AliData.appKey_EN;
            }
             g_akSecret1 = AliData.accessKeySecret;
             g_akId1 = AliData.accessKeyId;
             this.elang = elang;
             this.sampleRate = sampleRate;
        }
    }
    /// <summary>
    /// Being a struct, copies share one pointer, so Dispose must run on only one of them.
    /// </summary>
    public struct RegData : IDisposable
    {

        public IntPtr data;
        public int status;
        public int BeginTime;
        public int EndTime;
        public int Length;
        public void Dispose()
        {
            Marshal.FreeHGlobal(data);
        }
    }

}
