/*
 * Speech recognizer contract: SpeechSyncRecognizer turns a wav file into a subtitle result in one
 * call, while a session opened by ASRInitial takes audio frames through VoiceEnqueue, reports
 * through SendResult and closes with ASRTerminate.
 */
using EvvoZa.alivideo;
using EvreDor.Core.Model;

namespace EvreDor.Core.Interface {
    
    public interface IASRCommand {
        event ASRResult SendResult;
        ConnectServer ConnectServer { get; set; }       //连接超时
        PauseTime PauseTime { get; set; }               //停顿时间
        LKSubttileCreateModelRst SpeechSyncRecognizer(string wkid, string wavFile, string SubtitleFile, ELANG elang);
        void ASRInitial(ELANG elang, string Topolect, bool isTime = true, int sampleRate = 16000, int channel = 1);
        void ASRInitial(string appKey, bool isTime = true, int sampleRate = 16000, int channel = 1);
        void VoiceEnqueue(AudioFramePack data, int status, ELANG elang = ELANG.MANDARIN);
        void ASRTerminate();
    }
}
