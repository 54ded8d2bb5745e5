using EvreDor.Core.Interface;
using EvreDor.Core.Model;
using EvvoZa.alivideo;
using SytaRo;
using System;
using System.Runtime.InteropServices;

namespace EvreDor.Aliyun.Client
{
    /// <summary>
    /// Aliyun real-time speech recognition for the recorder (IASRCommand) over DataManager:
    /// audio frames go in through VoiceEnqueue, sentences come back through SendResult.
    /// </summary>
    public class AliYunASR : IASRCommand
    {
        private readonly GetRst reslt;

        private DataManager manager;

        public event ASRResult SendResult;

        public ConnectServer ConnectServer { get; set; }

        public PauseTime PauseTime { get; set; }

        public AliYunASR()
        {
            // Kept in a field so the delegate handed to DataManager stays referenced.
            reslt = new GetRst(GetResult);
        }

        public LKSubttileCreateModelRst SpeechSyncRecognizer(string wkid, string wavFile, string SubtitleFile, ELANG elang)
        {
            return new AliYunSpeechRecg().SpeechSyncRecognizer(wkid, wavFile, SubtitleFile, elang);
        }

        public void ASRInitial(ELANG elang, string Topolect, bool isTime = true, int sampleRate = 16000, int channel = 1)
        {
            Start(new RegDataFormat(elang, sampleRate) { channel = channel }, isTime);
        }

        public void ASRInitial(string appKey, bool isTime = true, int sampleRate = 16000, int channel = 1)
        {
            Start(new RegDataFormat(ELANG.CHINESE, sampleRate) { appkey = appKey, channel = channel }, isTime);
        }

        /// <summary>
        /// Copies the frame for the recogniser, which frees it; a frame that comes before
        /// ASRInitial or after ASRTerminate is dropped.
        /// </summary>
        public void VoiceEnqueue(AudioFramePack data, int status, ELANG elang = ELANG.MANDARIN)
        {
            DataManager current = manager;
            if (current == null || data?.SoundData == null)
                return;
            IntPtr intptr = Marshal.AllocHGlobal(data.SoundData.Length);
            Marshal.Copy(data.SoundData, 0, intptr, data.SoundData.Length);
            current.Enqueue(new RegData() { data = intptr, status = status, BeginTime = data.StartTime, EndTime = data.EndTime, Length = data.SoundData.Length });
        }

        public void ASRTerminate()
        {
            DataManager.ResetTimeHandler -= DataManager_ResetTimeHandler;
            DataManager.NetOffLineHandler -= DataManager_NetOffLineHandler;
            manager?.StopSever();
            manager = null;
        }

        /// <summary>
        /// Replaces the recogniser; when isTime is false none is started, so frames are dropped.
        /// </summary>
        private void Start(RegDataFormat format, bool isTime)
        {
            ASRTerminate();
            if (!isTime)
                return;
            DataManager.ResetTimeHandler += DataManager_ResetTimeHandler;
            DataManager.NetOffLineHandler += DataManager_NetOffLineHandler;
            DataManager dataManager = new DataManager();
            dataManager.Reslt = reslt;
            dataManager.SetToken(ProjectConfig.Instance.AliToken);
            dataManager.StartSever(format);
            manager = dataManager;
        }

        private int GetResult(string rest, int beginTime, int endTime, int midOrEnd)
        {
            SendResult?.Invoke(rest, beginTime, endTime, midOrEnd);
            return 1;
        }

        private void DataManager_ResetTimeHandler(object sender, EventArgs e)
        {
            PauseTime?.Invoke(true);
        }

        private void DataManager_NetOffLineHandler(object sender, EventArgs e)
        {
            ConnectServer?.Invoke(true);
        }
    }
}
