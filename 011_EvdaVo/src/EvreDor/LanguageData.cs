using System.Collections.Generic;
using EvvoZa;

// Callers name these EvreDor.LanguageData / EvreDor.DialectsData; 002 holds no such class, so they
// stand here, in 011, under the namespace the callers use (hw-recview: to move into 002 if the lead says so).
namespace EvreDor
{
    /// <summary>
    /// 方言（语音识别语种）
    /// </summary>
    public class DialectsData
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// 授课语言数据：方言列表、语种代码到名称、方言到识别 appKey
    /// </summary>
    public static class LanguageData
    {
        public static List<DialectsData> Lans = new List<DialectsData>();

        public static Dictionary<string, string> LanNames = new Dictionary<string, string>();

        public static Dictionary<string, string> LanKeys = new Dictionary<string, string>();

        /// <summary>
        /// 重新装载方言列表（语音识别语种代码中除普通话、英语外的各项）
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
                Lans.Add(new DialectsData() { Code = code, Name = MB_YYSBYZDM.getText(code) });
                LanNames[code] = MB_YYSBYZDM.getText(code);
            }
        }
    }
}
