namespace EvvoZa.alivideo
{
    /// <summary>
    /// A translated subtitle line: the translation, the index of the line it belongs to, and
    /// whether that line is a finished sentence.
    /// </summary>
    public class AliTransRes
    {
        public string TransRes { get; set; }

        public int Index { get; set; }

        public bool IsSentenceEnd { get; set; }
    }
}
