/*
 * Contract for a recorder of captured view images: StartRecording fixes an output path, frame rate
 * and capture size, then callers push bitmaps through CreateVideoFrames and audio through
 * CreateAudioFrames, with pause, continue and end controls. The separately recorded video, audio
 * and subtitle files, whose temporary names are exposed as properties, are combined by the merge
 * methods, and merging is reported through events. Subtitle data and a cover image are carried as
 * settable properties.
 */
using System;
using System.Drawing;

namespace EvreDor.Core.Interface {
    // 开始录制的视频操作
    public interface IVideoRecorder {
        SubtitleHelper SubtitleSrtHelper { get; set; }      //字幕信息
        Bitmap VideoCover { get; set; }                     //视频封面

        // 视图截图时的位置信息
        Size CurCaptureSize { get; }
        // 临时文件的目录
        string CurTmpSubDirName { get; }
        // 临时文件的目录下视频和音频
        string CurTmpPathFileName { get; }
        // 临时目录下的视频和音频不带路径
        string CurTmpFileName { get; }
        // 临时目录下视频的名称
        string CurTmpVideoName { get; }
        // 临时目录下音频的名称
        string CurTmpAudioName { get; }
        // 临时目录下字幕的名称
        string CurTmpSubtitleName { get; }

        /// <summary>
        /// Merging has three notifications: a start signal, an end signal carrying an AvdMergPack,
        /// and a separate finish signal.
        /// </summary>
        event Action StartMergingVideo;                     //视频合并开始
        event Action<AvdMergPack> EndMergingVideo;          //视频合并结束
        event Action FinishMergingVideo;                    //视频合并完成
        event Action<object> E_ReciveHandler;               //获取语音(单线程方式)
        event EventHandler E_AliOffLineHandler;             //离线方式识别
        /// <summary>
        /// audioDevice defaults to an empty string and bitRate to -1, so implementations must
        /// accept these defaults.
        /// </summary>
        bool StartRecording(string outFilePath, double FrameRate, Size curCaptureSize, string audioDevice = "", int bitRate = -1);//开始录制
        void PauseRecording();                              //暂停
        void ContinueRecording();                           //继续
        void EndRecording(bool isTime, bool issave);                                 //结束
        void CreateVideoFrames(Bitmap bitmap);              //创建视频帧
        /// <summary>
        /// Audio frames are passed as object, matching the object payload of E_ReciveHandler.
        /// </summary>
        void CreateAudioFrames(object frame);               //创建音频帧
        void CreateFalseAudio();                            //创建假音频帧
        int GetFrameStartTime();                            //获取帧开始时间
        int GetFrameEndTime();                              //获取帧结束时间

        void MergeVideoAudioRecorder(string videoFile, string audionFile);  //合并视频与音频到输出目录
        void MergeVideoSubtitleFile(string avdfile, string subtitlefile);   //合并视频与字幕到输出目录
        bool InsertMicrophone();                        //插入麦克风
        bool ChangeMicrophone();                        //切换麦克风
        void CloseWindowAudion();                       //关闭调音台
    }
}
