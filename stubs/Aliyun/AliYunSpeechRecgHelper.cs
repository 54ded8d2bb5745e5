// Stand-in for the Aliyun machine translation client (the service can't be had here). Compiled
// into EvvoZa. GetTran "translates" a subtitle line from the recording language (RecordConfig's
// "Ch", "En", ...) into the other one by marking the text with the target language, and hands it
// back at once through ETRANS as an AliTransRes for the same line index.
using System;

namespace EvvoZa.alivideo
{
    public class AliYunSpeechRecgHelper
    {
        public static event EventHandler ETRANS;

        public static void GetTran(string text, bool isSentence, int index, string language)
        {
            string target = string.Equals(language, "Ch", StringComparison.OrdinalIgnoreCase) ? "en" : "zh";
            AliTransRes res = new AliTransRes() { TransRes = "(" + target + ") " + text, Index = index, IsSentenceEnd = isSentence };
            ETRANS?.Invoke(res, null);
        }
    }
}
