/*
 * Wraps an AliYunASR speech recognizer. The constructor wires up its result and connection
 * callbacks, VoiceEnqueue feeds it audio frames, and ASRTerminate stops it. Setup happens in two
 * steps. ASRInitial only stores the language and audio settings and starts an asynchronous
 * getKMLanguage request. HandlerVersion later reads those stored settings to pick an app key and
 * initialize the recognizer. Recognized text comes back through ReceiveResult, which wraps it in a
 * SubtitleModel and raises RecgResEvent.
 */
using EvreDor;
using EvreDor.Aliyun.Client;
using EvreDor.Core.Interface;
using DalbedexCommonModel;
using Foundation;
using EvvoZa.alivideo;
using System;
using System.Collections.Generic;
using System.Linq;
using EvreDor.Core.Model;

namespace EvdaVo.CoreHelper
{
    /// <summary>
    /// 阿里语音听写帮助
    /// </summary>
    public class ASRHelper
    {
        /// <summary>
        /// Raised for every result with a SubtitleModel as sender and null args; interim and
        /// finished results are told apart by IsSentence.
        /// </summary>
        public event EventHandler RecgResEvent;

        /// <summary>
        /// 语音识别接口
        /// </summary>
        private IASRCommand ASRCommand { get; set; }

        private ELANG LanguageType { get; set; }

        private string LanguageKey { get; set; }

        /// <summary>
        /// 是否返回时间戳
        /// </summary>
        private bool IsSync { get; set; } = true;

        /// <summary>
        /// 采样率
        /// </summary>
        private int SampleRate { get; set; } = 16000;

        /// <summary>
        /// 声道
        /// </summary>
        private int Channel { get; set; } = 1;




        /// <summary>
        /// 默认实例化语音识别对象
        /// </summary>
        public ASRHelper()
        {
            ASRCommand = new AliYunASR();
            // Results go to ReceiveResult and connection changes to ConnectServer; PauseTime is
            // read from the recorder once, at construction.
            ASRCommand.SendResult += ReceiveResult;
            ASRCommand.ConnectServer = ConnectServer;
            ASRCommand.PauseTime = EvdaVo.CoreHelper.HardwareHelper.VideoRecorder.Instance.PauseContinueTime;

        }

        /// <summary>
        /// 阿里语音重写
        /// </summary>
        /// <param name="elang"></param> 英语-》enu
        /// <param name="Topolect"> 普通话 》putonghua</param>
        public void ASRInitial(ELANG elang, string Topolect, bool isTime = true, int sampleRate = 16000, int channel = 1)
        {
            // Stored rather than used at once, because the recognizer is initialized later in
            // HandlerVersion, when the language list answers.
            LanguageType = elang;
            LanguageKey = Topolect;
            IsSync = isTime;
            SampleRate = sampleRate;
            Channel = channel;
            var tx = new COGetKMLanguage_InParam();
            handler<COGetKMLanguage_OutParam> h = HandlerVersion;
            DalbedexCommonAPI.getKMLanguage(tx, h);
        }

        private void HandlerVersion<T>(T result, Error error) where T : COGetKMLanguage_OutParam
        {
            // With no list returned, the recognizer is initialized from the language type and
            // dialect key instead of an app key chosen here.
            if (result == null)
            {
                ASRCommand.ASRInitial(LanguageType, LanguageKey, IsSync, SampleRate, Channel);
                return;
            }
            string appKey;
            switch (LanguageType)
            {
                case ELANG.EN:
                    appKey = AliData.appKey_EN;
                    break;
                case ELANG.ZH:
                    // Chinese takes the value paired with the user's km, read from the first
                    // sysUserConfig entry, so that entry must exist; with no exact, case-sensitive
                    // match the default AliData.appKey stays.
                    string km = MibeRa.CoreHelper.ApplictionHelper.UserInfoHelper.UserInfo.sysUserConfig[0].km;
                    appKey = AliData.appKey;
                    foreach (var el in result.list)
                    {
                        if (!el.key.Equals(km, StringComparison.InvariantCulture)) continue;
                        appKey = el.value;
                        break;
                    }
                    break;
                default:
                    // Other languages look up the dialect key in LanguageData.LanKeys, falling
                    // back to AliData.appKey.
                    appKey = LanguageData.LanKeys.Keys.Contains(LanguageKey) ? LanguageData.LanKeys[LanguageKey] : AliData.appKey;
                    break;
            }
            ASRCommand.ASRInitial(appKey, IsSync, SampleRate, Channel);
        }

        /// <summary>
        /// 结束
        /// </summary>
        public void ASRTerminate()
        {
            ASRCommand.ASRTerminate();
        }

        /// <summary>
        /// 处理当前数据流
        /// </summary>
        /// <param name="data"></param>
        public void VoiceEnqueue(AudioFramePack data, int status)
        {
            // The language passed on is always ELANG.ZH, whatever ASRInitial was given.
            ASRCommand.VoiceEnqueue(data, status, ELANG.ZH);
        }

        /// <summary>
        /// 处理语音识别的结果
        /// </summary>
        /// <param name="result"></param>
        private int ReceiveResult(string result, int beginTime, int endTime, int midOrEnd)
        {
            SubtitleModel model = new SubtitleModel()
            {
                SubtitleText = new List<string>() { result }
            };
            // A value of 1 marks a finished sentence, the only case carrying begin and end times;
            // any other value is an interim result.
            if (midOrEnd == 1)
            {
                model.IsSentence = true;
                model.StartTime = beginTime;
                model.EndTime = endTime;
                // One trailing full-width period is stripped from a finished sentence. For text of
                // length 5 ending in one, the index is 4 and the first 4 characters are kept.
                // Empty text gives -1 and is left alone.
                int length = model.SubtitleText[0].Length - 1;
                if (length >= 0 && model.SubtitleText[0].Substring(length, 1) == "。")
                {
                    model.SubtitleText[0] = model.SubtitleText[0].Remove(length);
                }
            }
            else
            { model.IsSentence = false; }
            // Copying the delegate first keeps a handler removed on another thread between the
            // check and the call from causing a null reference.
            var eh = RecgResEvent;
            eh?.Invoke(model,null);
            return 0;
        }

        /// <summary>
        /// 没有连接提示框
        /// </summary>
        /// <param name="isDisconnectServer"></param>
        private void ConnectServer(bool isDisconnectServer)
        {
            try
            {
                var newMsgForm = EvdaVo.MsgForms.FrmNetworkTag.Instance;
                // On disconnect the method returns without further action; on reconnect the
                // network notice form is hidden. Any exception is caught and written to the
                // console.
                if (isDisconnectServer)
                {
                    if (EvdaVo.Contrlers.CenterCtrl.Instance.FrmMain.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        return;
                    }
                }
                else
                {
                    newMsgForm.Hide();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
