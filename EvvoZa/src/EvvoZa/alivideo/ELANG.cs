namespace EvvoZa.alivideo
{
    /// <summary>
    /// Recognition language. The recorder parts name Chinese and English CHINESE/ENGLISH, the
    /// recording screens ZH/EN and Chinese/English: those names stand for the same two values.
    /// </summary>
    public enum ELANG
    {
        CHINESE,
        ENGLISH,
        MANDARIN,
        LK_ELANG_NULL,
        LangEnd,
        ZH = CHINESE,
        Chinese = CHINESE,
        EN = ENGLISH,
        English = ENGLISH
    }
}
