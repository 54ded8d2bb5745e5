/*
 * Builds a lookup once, from each ESeverResCode member name to the text of its Description
 * attribute. An indexer reads it and also handles codes that carry a suffix after a dash; a
 * missing key or bad input gives an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvvoZa
{
    /// <summary>
    /// 错误信息返回结果
    /// </summary>
    public class SeverResult
    {
        static SeverResult severResult = new SeverResult();
        private SeverResult()
        {
            List<string> keList = new List<string>();
            List<string> valueList = new List<string>();
            Type type = typeof(ESeverResCode);
            // Collects the names first; the second loop reads each member's Description by that
            // name, and the two lists are then paired by index.
            foreach (ESeverResCode eSeverResCode in Enum.GetValues(type))
            {
                keList.Add(eSeverResCode.ToString());
            }
            foreach (string enumItem in keList)
            {
                System.Reflection.MemberInfo[] info = type.GetMember(enumItem);
                if (info != null && info.Length > 0)
                {
                    // 获取描述属性
                    object[] objs = info[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                    if (objs != null && objs.Length > 0)
                        valueList.Add(((System.ComponentModel.DescriptionAttribute)objs[0]).Description);
                }
                else
                {
                    valueList.Add("");
                }
            }
            for (int i = 0; i < keList.Count; i++)
            {
                // Any name that contains E_ loses its first two characters, so a member named
                // E_abc is stored under abc.
                if (keList[i].Contains("E_"))
                {
                    keList[i] = keList[i].Substring(2, keList[i].Length-2);
                }
                Results.Add(keList[i], valueList[i]);
            }
        }
        readonly Dictionary<string, string> Results = new Dictionary<string, string>();
        public static SeverResult Current
        {
            get
            {
                if (severResult == null)
                {
                    severResult = new SeverResult();
                }
                return severResult;
            }
        }
        public string this[string str]
        {
            get
            {
                try
                {
                    // With exactly one dash, the part after it is a parameter; with more dashes,
                    // only the part before the first dash is looked up.
                    if (str.Contains("-"))
                    {
                        string[] strList = str.Split('-');
                        if (strList.Length == 2)
                        {
                            // For "login_0001-6" the count parses to 6, which is at least 5, so
                            // the literal "Src_Login_0010_5" is returned without a lookup.
                            // "login_0001-3", or a count that fails to parse (TryParse leaves 0),
                            // returns the stored text.
                            if (strList[0] == "login_0001")
                            {
                                int count;
                                int.TryParse(strList[1], out count);
                                return count >= 5 ? "Src_Login_0010_5" : Results[strList[0]];
                            }
                            // The stored text is a format string whose {0} is replaced by the part
                            // after the dash.
                            return string.Format(Results[strList[0]], strList[1]);
                        }
                        else
                        {
                            return Results[strList[0]];
                        }
                    }
                    else
                    {
                        return Results[str];
                    }
                }
                catch
                {
                    return string.Empty;
                }
            }

        }


    }
}
