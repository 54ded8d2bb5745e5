// Stand-in for Accord.Video.FFMPEG.VideoCodec (Accord is not served): the codecs the code names.
namespace Accord.Video.FFMPEG
{
    public enum VideoCodec
    {
        Default,
        H264
    }
}
