using System.Collections.Generic;
using EvvoZa;

namespace EvreDor
{
    /// <summary>
    /// The teaching languages the recorder offers: Mandarin ("Ch"), regional Mandarin ("Chs", with
    /// the dialects of MB_YYSBYZDM under it) and English ("En"). LanNames gives each code's name;
    /// LanKeys holds the speech-service key of a dialect where one was given (ASRHelper falls back
    /// to the Mandarin key).
    /// </summary>
    public static class LanguageData
    {
        public static List<DialectsData> Lans { get; } = new List<DialectsData>();

        public static Dictionary<string, string> LanNames { get; } = new Dictionary<string, string>();

        public static Dictionary<string, string> LanKeys { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Fills Lans and LanNames again from the code table.
        /// </summary>
        public static void GetData()
        {
            Lans.Clear();
            LanNames.Clear();
            LanNames["Ch"] = "中文(普通话)";
            LanNames["Chs"] = "中文(地方普通话)";
            LanNames["En"] = "English";
            foreach (string code in MB_YYSBYZDM.getAll())
            {
                if (code == MB_YYSBYZDM.m_ZhongWenPuTongHua || code == MB_YYSBYZDM.m_YingYu) continue;
                Lans.Add(new DialectsData { Code = code, Name = MB_YYSBYZDM.getText(code) });
                LanNames[code] = MB_YYSBYZDM.getText(code);
            }
        }
    }
}
