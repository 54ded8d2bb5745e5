using EvvoZa.alivideo;
using System;

namespace EvreDor
{
    public delegate void DelReciveAudio(object obj);

    /// <summary>
    /// Raised with the pack describing a merge that is under way.
    /// </summary>
    public delegate void Del_MergAVD(AvdMergPack Path);
    public interface IRecorderAVD
    {
        SubtitleSrtHelper subtitleSrtHelper
        { set; get; }
        event EventHandler E_SubtitleHandler;
        event EventHandler E_MergAVDStHandler;
        event DelReciveAudio E_ReciveHandler;
        event Del_MergAVD E_MergAVDHandler;
        /// <summary>
        /// Raised once the merged final file has been written.
        /// </summary>
        event EventHandler E_MergAVDFiniHandler;
        /// <summary>
        /// Raised when the online recognizer becomes unavailable.
        /// </summary>
        event EventHandler E_AliOffLineHandler;

        string wordname { get; set; }

        System.Drawing.Size Size { get; set; }

        ELANG Elang { get; set; }

        /// <summary>
        /// Returns the name of the audio capture device.
        /// </summary>
        string GetAudDev();
        /// <summary>
        /// 进行初始化重设帧速率
        /// 设置输出名称
        /// 返回是否开启录制
        /// </summary>
        /// <returns></returns>
        bool Open(string outFilePath, double FrameRate,string audioDevice="");
        /// <summary>
        /// 写视频桢
        /// </summary>
        /// <param name="bitmap"></param>
        void writeVd(System.Drawing.Bitmap bitmap);
        /// <summary>
        /// 写音频
        /// </summary>
        /// <param name="frame"></param>
        void WriteAud(object frame);
        /// <summary>
        /// 无声音
        /// </summary>
        void WriteNoneAud();

        /// <summary>
        /// 暂停录制
        /// </summary>
        void Pause();
        /// <summary>
        /// 从暂停还原
        /// </summary>
        void ReStart();
        /// <summary>
        /// 关闭录制
        /// </summary>
        void CloseWaveIN();
        /// <summary>
        /// 重新开启录制
        /// </summary>
        bool ReInsert();
        /// <summary>
        /// 关闭
        /// </summary>
        void Close(bool isTime,int interval,bool issave);
        /// <summary>
        /// 绝对路径的文件名
        /// </summary>
        /// <returns></returns>
        string GetFileName();
        /// <summary>
        /// 返回毫秒时间
        /// </summary>
        /// <returns></returns>
        string getCurrentTime();

        /// <summary>
        /// 合成生成最终文件
        /// </summary>
        void MergeAvdFile(string avdfile, string subtitlefile);
        /// <summary>
        /// 在合成文件后改文件名
        /// </summary>
        /// <param name="newNmae"></param>
        void ModifyFileName(string newNmae);

        /// <summary>
        /// Start time of the recorded frames; the unit is set by the implementation.
        /// </summary>
        int GetFrameStartTime();
        int GetFrameEndTime();
    }
}
