/*
 * Keeps records as string dictionaries in a per-user text file, lukeWkxx.txt, with one record per
 * line. The file sits in a folder named after a user id inside the startup folder. Static helpers
 * convert dictionaries to and from delimited text: records put '✡' between key and value and '☯'
 * between pairs, while nested values use '&' and '¿' with '✫' between list entries. insert,
 * delete, update and query each read the whole file through ReadTextFileToList, change the list in
 * memory and rewrite the whole file through WriteListToTextFile. delete, update and query accept
 * ids written as "user_id", which picks that user's folder; without '_' they use the current login
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace JalraTro
{
    public class SqlModel
    {
        string cjsj = "";
        Dictionary<string, string> dict = new Dictionary<string, string>();

        /// <summary>
        /// Creating an instance makes the current login id's folder under the startup path. The
        /// static methods never create it, and WriteListToTextFile needs it to exist before it can
        /// write lukeWkxx.txt.
        /// </summary>
        public SqlModel()
        {
            string dir = Path.Combine(Application.StartupPath, SytaRo.Config.Current.LoginID);
            if (!File.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// Splits on '✫' and reads each piece with stringToDictionary, so entries use the '✡'/'☯'
        /// record format; for example "a✡1☯b✡2✫c✡3" gives two dictionaries. An empty input gives an
        /// empty list, and an empty piece between two '✫' gives an empty dictionary.
        /// </summary>
        public static List<Dictionary<string, string>> stringToListForDictionary(string value)
        {
            if (value.Length < 1) return new List<Dictionary<string, string>>();
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            string[] vList = value.Split(new char[] { '✫' });
            foreach (string item in vList)
            {
                Dictionary<string, string> dict = stringToDictionary(item);
                list.Add(dict);
            }
            return list;
        }

        /// <summary>
        /// Splits on '✫' in the same way, but reads each piece with stringToChildDictionary, which
        /// makes it the reverse of dictionaryListToString: "a&amp;1✫b&amp;2" gives [{a:1}, {b:2}].
        /// </summary>
        public static List<Dictionary<string, string>> stringToSubListForDictionary(string value)
        {
            if (value.Length < 1) return new List<Dictionary<string, string>>();
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            string[] vList = value.Split(new char[] { '✫' });
            foreach (string item in vList)
            {
                Dictionary<string, string> dict = stringToChildDictionary(item);
                list.Add(dict);
            }
            return list;
        }

        /// <summary>
        /// Each '☯'-separated pair is split on '✡' into key and value, and any text after a second
        /// '✡' is dropped. A pair without '✡' makes list[1] throw, and a repeated key makes Add
        /// throw, so one malformed line makes ReadTextFileToList return null. Example: "id✡7☯ml✡x"
        /// gives {id:7, ml:x}.
        /// </summary>
        public static Dictionary<string, string> stringToDictionary(string value)
        {
            if (value.Length < 1) return new Dictionary<string, string>();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string[] vList = value.Split(new char[] { '☯' });
            foreach (string item in vList)
            {
                string[] list = item.Split(new char[] { '✡' });
                dict.Add(list[0], list[1]);
            }
            return dict;
        }

        /// <summary>
        /// Pairs are separated by '¿' and split on '&amp;'. A piece without '&amp;' is skipped
        /// rather than thrown on, but a repeated key still makes Add throw. A value containing
        /// '&amp;' keeps only the text before it.
        /// </summary>
        public static Dictionary<string, string> stringToChildDictionary(string value)
        {
            if (value.Length < 1) return new Dictionary<string, string>();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string[] vList = value.Split(new char[] { '¿' });
            foreach (string item in vList)
            {
                if (item.Contains('&'))
                {
                    string[] list = item.Split(new char[] { '&' });
                    dict.Add(list[0], list[1]);
                }

            }
            return dict;
        }

        /// <summary>
        /// Writes "key✡value" for each entry, each followed by '☯', then cuts the last '☯', so
        /// {a:1, b:2} becomes "a✡1☯b✡2". A key or value containing '✡', '☯' or a line break won't
        /// read back the same through stringToDictionary and ReadTextFileToList.
        /// </summary>
        public static string dictionaryToString(Dictionary<string, string> listInfo)
        {
            if (listInfo.Count == 0) return "";
            string jInfo = "";

            foreach (var key in listInfo.Keys)
            {
                jInfo += key + "✡" + listInfo[key];
                jInfo += "☯";
            }
            // Count is above zero here, so there is always exactly one trailing separator to
            // remove.
            jInfo = jInfo.Substring(0, jInfo.Length - 1);

            return jInfo;
        }

        /// <summary>
        /// Works like dictionaryToString but with '&amp;' and '¿': {id:1, title:A} becomes
        /// "id&amp;1¿title&amp;A", which stringToChildDictionary reads back.
        /// </summary>
        public static string dictionaryChildToString(Dictionary<string, string> listInfo)
        {
            if (listInfo.Count == 0) return "";
            string jInfo = "";

            foreach (var key in listInfo.Keys)
            {
                jInfo += key + "&" + listInfo[key];
                jInfo += "¿";
            }
            jInfo = jInfo.Substring(0, jInfo.Length - 1);

            return jInfo;
        }

        /// <summary>
        /// Joins each dictionary in the child format with '✫', so [{a:1}, {b:2}] becomes
        /// "a&amp;1✫b&amp;2". An empty dictionary adds an empty piece, which
        /// stringToSubListForDictionary reads back as an empty dictionary.
        /// </summary>
        public static string dictionaryListToString(List<Dictionary<string, string>> listInfo)
        {
            if (listInfo.Count == 0) return "";
            string jInfo = "";
            for (int i = 0; i < listInfo.Count; i++)
            {
                Dictionary<string, string> dict = listInfo[i];
                jInfo += SqlModel.dictionaryChildToString(dict);
                jInfo += "✫";
            }
            jInfo = jInfo.Substring(0, jInfo.Length - 1);

            return jInfo;
        }

        /// <summary>
        /// Replaces the whole file with one '✡'/'☯' line per record and echoes each line to debug
        /// output; an empty list leaves an empty file. The StreamWriter constructor creates or
        /// truncates the file, so the folder must already exist.
        /// </summary>
        public static void WriteListToTextFile(List<Dictionary<string, string>> list, string txtFile)
        {
            StreamWriter sw = new StreamWriter(txtFile);

            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            for (int i = 0; i < list.Count; i++)
            {
                string vContent = SqlModel.dictionaryToString(list[i]);
                Debug.WriteLine(vContent);
                sw.WriteLine(vContent);
            }
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// A missing file gives an empty list; a read or parse failure gives null.
        /// </summary>
        public static List<Dictionary<string, string>> ReadTextFileToList(string fileName)
        {
            // A missing file reads as no records, which lets the first insert create the file.
            if (!File.Exists(fileName))
            {
                return new List<Dictionary<string, string>>();
            }
            // The stream is opened before the try, so a file that exists but can't be opened
            // throws to the caller instead of returning null.
            var myStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();


                StreamReader sr = new StreamReader(myStream);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);

                // Each line becomes one dictionary. A blank line becomes an empty dictionary, and
                // a malformed one sends control to the catch, so the whole read returns null.
                string str = sr.ReadLine();
                while (str != null)
                {
                    list.Add(SqlModel.stringToDictionary(str));
                    str = sr.ReadLine();
                }
                sr.Close();
                myStream.Close();
                myStream.Dispose();
                return list;
            }
            catch
            {
                myStream.Close();
                myStream.Dispose();
                // Callers treat null as failure: insert, delete and update return without writing,
                // and query returns an empty list.
                return null;
            }
        }

        /// <summary>
        /// Appends a new record carrying all sql_zd keys; the id is the current time to the second,
        /// moved forward past any id already stored.
        /// </summary>
        public static void insert(Dictionary<string, string> dict)
        {

            Console.WriteLine("开始插入 数据 " + dict.ToString());

            // Inserts always go to the current login id's folder, while delete, update and query
            // may name another user with a "user_id" prefix.
            string fileName = Path.Combine(Application.StartupPath, SytaRo.Config.Current.LoginID, "lukeWkxx.txt");
            List<Dictionary<string, string>> list = ReadTextFileToList(fileName);
            if (list == null) return;
            Dictionary<string, string> ddict = new Dictionary<string, string>();
            // Building from sql_zd.getAll gives every new record every listed key, with "" for the
            // ones not supplied. Later code can therefore index keys such as ml, scwj or IniDir
            // without checks. Keys in dict outside that set are dropped.
            string[] keys = sql_zd.getAll();
            foreach (string key in keys)
            {
                if (dict.Keys.Contains(key))
                {
                    ddict[key] = dict[key];
                }
                else
                {
                    ddict[key] = "";
                }
            }
            // Example: if records already hold the ids for 10:00:00 and 10:00:01 and the clock
            // reads 10:00:00, the loop steps forward twice and the new id ends in 100002. Any id
            // passed in dict is overwritten.
            DateTime idTime = DateTime.Now;
            while (list.Any(r => r.ContainsKey(sql_zd.id) && r[sql_zd.id] == idTime.ToString("yyyyMMddHHmmss")))
                idTime = idTime.AddSeconds(1);
            ddict[sql_zd.id] = (idTime.ToString("yyyyMMddHHmmss"));
            list.Add(ddict);
            // The list is written back with the new record last.
            WriteListToTextFile(list, fileName);
        }
        /// <summary>
        /// Removes every record whose id equals the part after '_', or the whole id when there is
        /// no '_', then deletes that record's folder. For example, "u1_5" reads u1's file and
        /// removes id 5, while "5" uses the current login id. Only the first two '_' parts are
        /// read.
        /// </summary>
        public static void delete(string id)
        {
            string user = "";
            string id2 = "";
            string[] vList = id.Split(new char[] { '_' });
            if (vList.Length < 2)
            {
                user = SytaRo.Config.Current.LoginID;
                id2 = id;
            }
            else
            {
                user = vList[0];
                id2 = vList[1];
            }
            string fileName = Path.Combine(Application.StartupPath, user, "lukeWkxx.txt");
            List<Dictionary<string, string>> oldlist = ReadTextFileToList(fileName);
            if (oldlist == null)
            {
                return;
            }
            List<Dictionary<string, string>> newlist = new List<Dictionary<string, string>>();
            string ml = "";
            string dir = Application.StartupPath;
            for (int i = 0; i < oldlist.Count; i++)
            {
                // item[sql_zd.id] throws if a record lacks the id key; records created through
                // insert always have it.
                Dictionary<string, string> item = oldlist[i];
                // id 匹配必须使用 全匹配
                if (!item[sql_zd.id].Equals(id2))
                {
                    newlist.Add(item);
                }
                else
                {
                    // If several records match, ml and IniDir are taken from the last one.
                    ml = item[sql_zd.ml];
                    if (item.Keys.Contains(sql_zd.IniDir))
                    {
                        dir = item[sql_zd.IniDir];
                    }
                }
            }
            // The file is rewritten even when nothing matched.
            WriteListToTextFile(newlist, fileName);
            if (ml.Length > 0)
            {
                string path = Path.Combine(dir, user, ml);
                try
                {
                    Directory.Delete(path, true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Changes only the first record whose id matches, reading a "user_id" prefix the same way
        /// delete does. Only keys listed in sql_zd.getAll are copied from dict, and others are
        /// ignored. When nothing matches, the file is still rewritten unchanged.
        /// </summary>
        public static void update(string id, Dictionary<string, string> dict)
        {
            string user = "";
            string id2 = "";
            string[] vList = id.Split(new char[] { '_' });
            if (vList.Length < 2)
            {
                user = SytaRo.Config.Current.LoginID;
                id2 = id;
            }
            else
            {
                user = vList[0];
                id2 = vList[1];
            }

            string fileName = Path.Combine(Application.StartupPath, user, "lukeWkxx.txt");
            List<Dictionary<string, string>> list = ReadTextFileToList(fileName);
            if (list == null) return;
            Dictionary<string, string> sDict = null;
            for (int i = 0; i < list.Count; i++)
            {
                Dictionary<string, string> item = list[i];

                if (item[sql_zd.id].Equals(id2))
                {
                    sDict = item;
                    break;
                }
            }
            string[] keys = sql_zd.getAll();
            if (sDict != null)
            {
                foreach (var key in dict.Keys)
                {

                    if (keys.Contains(key))
                    {
                        // The matched dictionary is edited in place, so records keep their order
                        // in the file.
                        sDict[key] = dict[key];
                    }

                }
            }
            WriteListToTextFile(list, fileName);
        }

        /// <summary>
        /// When key equals sql_zd.id, value may carry a "user_" prefix and records match on the
        /// exact id; an empty value returns all of that user's records. Any other key searches the
        /// current login id's file for records whose wkmc contains value, and the key's own text
        /// isn't used to pick the field. Results are ordered by cjsj as strings, largest first.
        /// </summary>
        public static List<Dictionary<string, string>> query(string key, string value)
        {
            
            string user = "";
            string id = "";

            if (key == sql_zd.id)
            {
                string[] vList = value.Split(new char[] { '_' });
                if (vList.Length < 2)
                {
                    user = SytaRo.Config.Current.LoginID;
                    id = value;
                }
                else
                {
                    user = vList[0];
                    id = vList[1];
                }
            }
            else
            {
                user = SytaRo.Config.Current.LoginID;
            }

            string fileName = Path.Combine(Application.StartupPath, user, "lukeWkxx.txt");
            List<Dictionary<string, string>> list = ReadTextFileToList(fileName);
            List<Dictionary<string, string>> newlist = new List<Dictionary<string, string>>();
            // A read failure gives an empty list rather than null.
            if (list == null) return newlist;
            for (int i = 0; i < list.Count; i++)
            {
                Dictionary<string, string> item = list[i];
                if (key.Equals(sql_zd.id))
                {
                    if (value.Length > 0)
                    {
                        if (item[sql_zd.id].Equals(id))
                        {
                            newlist.Add(item);
                        }
                    }
                    else
                    {
                        newlist.Add(item);
                    }

                }
                else
                {
                    // item[sql_zd.wkmc] is indexed directly, so every record needs wkmc. An empty
                    // value matches every record, because Contains("") is true.
                    if (item[sql_zd.wkmc].Contains(value))
                    {
                        newlist.Add(item);
                    }
                }
            }
            // string.CompareTo is culture-aware; comparing b to a gives descending order.
            newlist.Sort((a, b) => {
                return (b[sql_zd.cjsj].CompareTo(a[sql_zd.cjsj]));
            });

            return newlist;
        }
    }
}
