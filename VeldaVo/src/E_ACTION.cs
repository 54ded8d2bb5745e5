namespace VeldaVo
{
    /// <summary>
    /// Slide commands a device sends. PageDown and PageUp (the microphone remote's buttons) are the
    /// same commands as ANIM_NEXT and ANIM_PREV, which PowerPointHelper turns into slides.
    /// </summary>
    public enum E_ACTION
    {
        ANIM_NEXT,
        ANIM_PREV,
        PageDown = ANIM_NEXT,
        PageUp = ANIM_PREV
    }
}
