/*
 * Content kinds shown during playback; NONE is -1, the others 0 to 2.
 */
namespace EvdaVo.Contrlers
{
    public enum EPlayShowData
    {
        NONE = -1,
        SUBTITLE = 0,
        RELEVANTLUKE = 1,
        COMMENT = 2
    }
}
