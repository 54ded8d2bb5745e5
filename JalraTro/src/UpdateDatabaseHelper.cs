/*
 * Keeps a per-user list of records in a text file, one record per line, and lets callers insert,
 * delete, update and query them through static methods. Each public operation finds the folder
 * from the login settings or from a composite id parsed by GetUserID. It then reads the whole file
 * with ReadTextFileToList and pads each record with FieldsVerify so any Sql_zd key can be indexed.
 * The list is changed in memory and the whole file is rewritten with WriteListToTextFile. Records
 * use ✡ between key and value and ☯ between pairs, while a second format with & and ¿, plus ✫
 * between records, handles nested lists. After each rewrite SQLDataOperation is raised.
 */
using SytaRo;
using DalbedexUtility.CoreHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalraTro
{
    public class UpdateDatabaseHelper
    {
        /// <summary>
        /// Serializes file rewrites across all threads in this process; reads do not take it, so a
        /// read can overlap a write.
        /// </summary>
        private static readonly object SyncObj = new object();

        /// <summary>
        /// Raised after the file is rewritten; the payload is the new record's id for Inserte, the
        /// 1-based newest-first position for Delete, and the id as passed in (possibly composite)
        /// for Update.
        /// </summary>
        public static event Action<DatabaseOperationType, Object> SQLDataOperation;

        Dictionary<string, string> Dict { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Evaluated per instance from the current LoginID, giving a folder named after that id
        /// beside the executable; the static record methods build their own paths instead.
        /// </summary>
        string UserDirectory { get; set; } = Application.StartupPath + "\\" + ProjectConfig.Instance.LoginID;

        private static string DalbedexWkxxFile { get; set; } = "dalbedexWkxx.txt";

        /// <summary>
        /// Creates the per-login folder on construction; CreateDirectory is only reached when it is
        /// missing.
        /// </summary>
        public UpdateDatabaseHelper()
        {
            if (!Directory.Exists(UserDirectory))
            {
                Directory.CreateDirectory(UserDirectory);
            }
        }

        /// <summary>
        /// 插入数据库
        /// </summary>
        /// <param name="curSQLData"></param>
        public static void InsertSQLData(Dictionary<string, string> curSQLData)
        {
            // Inserts always target the current LoginPhone folder; no composite id is parsed here.
            var sqlDataPath = Path.Combine(Application.StartupPath, ProjectConfig.Instance.LoginPhone, DalbedexWkxxFile);

            var dicList = ReadTextFileToList(sqlDataPath);

            // A file that cannot be read is left as it is, not overwritten with this one record.
            if (dicList == null)
            {
                return;
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Only keys listed in GetAll are kept: any other key in curSQLData is dropped, and
            // each listed key missing from it is stored as an empty string.
            foreach (var item in Sql_zd.GetAll())
            {
                dic[item] = curSQLData.Keys.Contains(item) ? curSQLData[item] : string.Empty;
            }

            FieldsVerify(dic);

            dicList.Add(dic);

            // The folder may not exist yet, because a missing file reads as an empty list; the
            // write would fail without it.
            Directory.CreateDirectory(Path.GetDirectoryName(sqlDataPath));
            // The whole list, old records plus the new one, is rewritten, so the cost grows with
            // the file size.
            WriteListToTextFile(dicList, sqlDataPath);
            // dic[Sql_zd.id] exists because GetAll includes id; it is empty when the caller gave
            // no id.
            SQLDataOperation?.Invoke(DatabaseOperationType.Inserte, dic[Sql_zd.id]);
        }

        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSQLData(string id)
        {
            string loginID = string.Empty;
            string loginPhone = string.Empty;
            string sqlID = string.Empty;
            // Accepts a plain id or a composite one; GetUserID decides which parts pick the folder
            // and which is the record id.
            GetUserID(Sql_zd.id, id, ref loginID, ref loginPhone, ref sqlID);

            var sqlDataPath = Path.Combine(Application.StartupPath, loginPhone, DalbedexWkxxFile);

            var dicList = ReadTextFileToList(sqlDataPath);

            if (dicList == null)
            {
                return;
            }

            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            string ml = string.Empty;
            var LocalDirectory = Application.StartupPath;
            // This is the 1-based position of the removed record in the list as queried (newest
            // first), or -1 when no record matched. It is passed to subscribers as the event
            // payload, not the id.
            var index = -1;
            // The copy holds the same dictionary objects as dicList, so IndexOf below finds a
            // record by reference; padding them here also pads dicList.
            var newestFirst = new List<Dictionary<string, string>>(dicList);
            newestFirst.ForEach(FieldsVerify);
            // Example: records with cjsj "1", "3", "2" sort as "3", "2", "1", so removing the "2"
            // record gives index 2. This is a culture-aware string comparison, so timestamps only
            // order correctly if they share a sortable text format.
            newestFirst.Sort((a, b) => { return b[Sql_zd.cjsj].CompareTo(a[Sql_zd.cjsj]); });
            for (int i = 0; i < dicList.Count; i++)
            {
                var dic = dicList[i];
                FieldsVerify(dic);
                // Every record whose id equals sqlID is dropped, not just the first; when several
                // match, ml, LocalDirectory and index come from the last one.
                if (!dic[Sql_zd.id].Equals(sqlID))
                {
                    list.Add(dic);
                }
                else
                {
                    index = newestFirst.IndexOf(dic) + 1;
                    ml = dic[Sql_zd.ml];
                    if (dic.Keys.Contains(Sql_zd.IniDir))
                    {
                        // After padding, IniDir is always present, so LocalDirectory becomes the
                        // record's IniDir value even when that value is empty.
                        LocalDirectory = dic[Sql_zd.IniDir];
                    }
                }
            }

            // The file is rewritten even when no record matched, in which case only the padding
            // added by FieldsVerify changes.
            WriteListToTextFile(list, sqlDataPath);
            SQLDataOperation?.Invoke(DatabaseOperationType.Delete, index);
            // The folder wipe runs on a thread-pool task started after the event, so the method
            // returns before the files are gone and the caller never sees an exception from it.
            // The folder path uses the current LoginPhone, not the one parsed from id.
            new Task(() =>
            {
                //清空资源文件夹中录播与演示文件 
                if (ml.Length > 0)
                {
                    var folderPath = Path.Combine(LocalDirectory, ProjectConfig.Instance.LoginPhone, ml);
                    if (Directory.Exists(folderPath))
                    {
                        FileHelper.WipeDirectory(new DirectoryInfo(folderPath));
                    }
                }
            }
            ).Start();
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="id"></param>
        /// <param name="curSQLData"></param>
        public static void UpdateSQLData(string id, Dictionary<string, string> curSQLData)
        {
            string loginID = string.Empty;
            string loginPhone = string.Empty;
            string sqlID = string.Empty;
            GetUserID(Sql_zd.id, id, ref loginID, ref loginPhone, ref sqlID);
            var sqlDataPath = Path.Combine(Application.StartupPath, loginPhone, DalbedexWkxxFile);
            var list = ReadTextFileToList(sqlDataPath);

            // ReadTextFileToList gives an empty list for a missing file and null for one that
            // cannot be read or parsed; neither is written back.
            if (list == null || list.Count == 0)
            {
                return;
            }

            Dictionary<string, string> dic = null;
            // Only the first record with a matching id is changed; records after it are written
            // back as read, without padding.
            foreach (var item in list)
            {
                FieldsVerify(item);

                if (item[Sql_zd.id].Equals(sqlID))
                {
                    dic = item;
                    break;
                }
            }

            if (dic != null)
            {
                // Keys outside GetAll are ignored, so an update cannot add unknown fields; a
                // listed key overwrites the stored value even with an empty string.
                foreach (var key in from item in curSQLData.Keys
                                    where Sql_zd.GetAll().Contains(item)
                                    select item)
                {
                    dic[key] = curSQLData[key];
                }
            }

            // Written even when no record matched, in which case the padding from FieldsVerify is
            // the only change.
            WriteListToTextFile(list, sqlDataPath);
            // Subscribers get the id argument as passed, not the parsed sqlID.
            SQLDataOperation?.Invoke(DatabaseOperationType.Update, id);
        }

        /// <summary>
        /// 从数据库里查询(key:查询关键字 value:查询内容)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<Dictionary<string, string>> QuerySQLDataList(string key, string value)
        {
            string loginID = string.Empty;
            string loginPhone = string.Empty;
            string sqlID = string.Empty;
            // For a key other than id only the folder is resolved and sqlID stays empty.
            GetUserID(key, value, ref loginID, ref loginPhone, ref sqlID);

            var list = ReadTextFileToList(Path.Combine(Application.StartupPath, loginPhone, DalbedexWkxxFile));
            var returnList = new List<Dictionary<string, string>>();

            if (list != null && list.Count != 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    FieldsVerify(list[i]);
                    // With key id, an empty value returns every record and a non-empty one returns
                    // records whose id equals the parsed sqlID; for example "a_b_c" reads folder b
                    // and matches id c.
                    if (key.Equals(Sql_zd.id))
                    {
                        if (value.Length > 0)
                        {
                            if (list[i][Sql_zd.id].Equals(sqlID))
                            {
                                returnList.Add(list[i]);
                            }
                        }
                        else
                        {
                            returnList.Add(list[i]);
                        }

                    }
                    else
                    {
                        // Any other key searches the wkmc field by substring, whichever key was
                        // named; an empty value matches every record because Contains("") is true.
                        if (list[i][Sql_zd.wkmc].Contains(value))
                        {
                            returnList.Add(list[i]);
                        }
                    }
                }

                // Newest first by cjsj, using the same comparison as DeleteSQLData, so positions
                // agree with the index that method reports.
                returnList.Sort((a, b) => { return b[Sql_zd.cjsj].CompareTo(a[Sql_zd.cjsj]); });
            }

            return returnList;
        }

        public static List<Dictionary<string, string>> QueryOldSQLDataList(string key, string value)
        {
            string loginID = string.Empty;
            string loginPhone = string.Empty;
            string sqlID = string.Empty;

            GetUserID(key, value, ref loginID, ref loginPhone, ref sqlID);

            // Same filtering and ordering as QuerySQLDataList, but the folder is named by loginID
            // rather than loginPhone.
            var list = ReadTextFileToList(Path.Combine(Application.StartupPath, loginID, DalbedexWkxxFile));
            var returnList = new List<Dictionary<string, string>>();

            if (list != null && list.Count != 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    FieldsVerify(list[i]);
                    if (key.Equals(Sql_zd.id))
                    {
                        if (value.Length > 0)
                        {
                            if (list[i][Sql_zd.id].Equals(sqlID))
                            {
                                returnList.Add(list[i]);
                            }
                        }
                        else
                        {
                            returnList.Add(list[i]);
                        }

                    }
                    else
                    {
                        if (list[i][Sql_zd.wkmc].Contains(value))
                        {
                            returnList.Add(list[i]);
                        }
                    }
                }

                returnList.Sort((a, b) => { return b[Sql_zd.cjsj].CompareTo(a[Sql_zd.cjsj]); });
            }

            return returnList;
        }

        /// <summary>
        /// Splits records on ✫ and parses each with the ✡/☯ record format; an empty input gives an
        /// empty list, and an empty segment, as between two adjacent ✫, gives an empty dictionary.
        /// </summary>
        public static List<Dictionary<string, string>> StringToListForDictionary(string value)
        {
            var list = new List<Dictionary<string, string>>();

            if (value.Length < 1)
            {
                return list;
            }

            var valArray = value.Split('✫');

            for (int i = 0; i < valArray.Length; i++)
            {
                list.Add(StringToDictionary(valArray[i]));
            }

            return list;
        }

        /// <summary>
        /// Reads what DictionaryListToString writes: records split on ✫, each in the &amp;/¿ pair
        /// format.
        /// </summary>
        public static List<Dictionary<string, string>> StringToSubListForDictionary(string value)
        {
            var list = new List<Dictionary<string, string>>();

            if (value.Length < 1)
            {
                return list;
            }

            var valArray = value.Split('✫');

            for (int i = 0; i < valArray.Length; i++)
            {
                list.Add(StringToChildDictionary(valArray[i]));
            }

            return list;
        }

        /// <summary>
        /// Parses key✡value pairs joined by ☯. A pair without ✡ throws IndexOutOfRangeException and
        /// a repeated key throws ArgumentException; inside ReadTextFileToList either makes the
        /// whole read return null. Text after a second ✡ in a pair is lost.
        /// </summary>
        public static Dictionary<string, string> StringToDictionary(string value)
        {
            var dic = new Dictionary<string, string>();

            if (value.Length < 1)
            {
                return dic;
            }

            foreach (var strArray in from item in value.Split('☯').Cast<string>().Select(str => new { str, strs = str.Split('✡') })
                                     select item.strs)
            {
                dic.Add(strArray[0], strArray[1]);
            }

            return dic;
        }

        /// <summary>
        /// Unlike StringToDictionary, segments without &amp; are skipped instead of throwing,
        /// though a repeated key still throws. Only the text between the first and second &amp;
        /// becomes the value.
        /// </summary>
        public static Dictionary<string, string> StringToChildDictionary(string value)
        {
            var dic = new Dictionary<string, string>();
            if (value.Length < 1)
            {
                return dic;
            }

            foreach (var strArray in from item in value.Split('¿').Cast<string>().Where(str => str.Contains("&"))
                                                                                .Select(str => new { str, strs = str.Split('&') })
                                     select item.strs)
            {
                dic.Add(strArray[0], strArray[1]);
            }
            return dic;
        }

        /// <summary>
        /// 将键值对集合转化为字符串
        /// </summary>
        /// <param name="listInfo"></param>
        /// <returns></returns>
        public static string DictionaryToString(Dictionary<string, string> listInfo)
        {
            string ps = string.Empty;
            if (listInfo.Count == 0)
            {
                return ps;
            }

            foreach (var key in listInfo.Keys)
            {
                ps += key + "✡" + listInfo[key] + "☯";
            }
            ps = ps.Substring(0, ps.Length - 1);

            return ps;
        }

        /// <summary>
        /// 将键值对集合转化为字符串
        /// </summary>
        /// <param name="listInfo"></param>
        /// <returns></returns>
        public static string DictionaryChildToString(Dictionary<string, string> listInfo)
        {
            string ps = string.Empty;
            if (listInfo.Count == 0)
            {
                return ps;
            }

            foreach (var key in listInfo.Keys)
            {
                ps += key + "&" + listInfo[key] + "¿";
            }
            ps = ps.Substring(0, ps.Length - 1);

            return ps;
        }

        /// <summary>
        /// 将一个集合类转化为字符串
        /// </summary>
        /// <param name="listInfo"></param>
        /// <returns></returns>
        public static string DictionaryListToString(List<Dictionary<string, string>> listInfo)
        {
            string ps = string.Empty;
            if (listInfo.Count == 0)
            {
                return ps;
            }

            for (int i = 0; i < listInfo.Count; i++)
            {
                ps += DictionaryChildToString(listInfo[i]) + "✫";
            }

            ps = ps.Substring(0, ps.Length - 1);

            return ps;
        }

        /// <summary>
        /// 获取登录者账户ID、登录者电话号码、相关sqlID
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="loginID"></param>
        /// <param name="loginPhone"></param>
        /// <param name="sqlID"></param>
        private static void GetUserID(string key, string value, ref string loginID, ref string loginPhone, ref string sqlID)
        {
            if (key.Equals(Sql_zd.id))
            {
                var valArray = value.Split('_');
                if (valArray.Length < 2)
                {
                    loginID = ProjectConfig.Instance.LoginID;
                    loginPhone = ProjectConfig.Instance.LoginPhone;
                    sqlID = value;
                }
                else if (valArray.Length == 2)
                {
                    loginID = valArray[0];
                    loginPhone = ProjectConfig.Instance.LoginPhone;
                    sqlID = valArray[1];
                }
                else if (valArray.Length == 3)
                {
                    loginID = valArray[0];
                    loginPhone = valArray[1];
                    sqlID = valArray[2];
                }
            }
            else
            {
                loginID = ProjectConfig.Instance.LoginID;
                loginPhone = ProjectConfig.Instance.LoginPhone;
            }
        }

        /// <summary>
        /// Adds each public string constant of Sql_zd that the record lacks, with an empty value,
        /// so later code can index any field without a KeyNotFoundException; existing values are
        /// untouched. The fields are constants, so GetValue ignores the object passed to it.
        /// </summary>
        private static void FieldsVerify(Dictionary<string, string> fields)
        {
            var obj = new object();

            foreach (var val in from field in typeof(Sql_zd).GetFields().Cast<FieldInfo>()
                                select new { field, val = field.GetValue(obj) as string } into a
                                where a.val != null && !fields.ContainsKey(a.val)
                                select a.val)
            {
                fields.Add(val, string.Empty);
            }
        }

        /// <summary>
        /// 将集合内容写入文本中
        /// </summary>
        /// <param name="list"></param>
        /// <param name="txtFile"></param>
        private static void WriteListToTextFile(List<Dictionary<string, string>> list, string txtFile)
        {
            lock (SyncObj)
            {
                // With append set to false the file is truncated, so the list written becomes the
                // whole new content; an empty list leaves an empty file.
                using (StreamWriter sw = new StreamWriter(txtFile, false))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.Begin);

                    for (int i = 0; i < list.Count; i++)
                    {
                        sw.WriteLine(DictionaryToString(list[i]));
                    }

                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// 将文本里的内容写入到一个集合里
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static List<Dictionary<string, string>> ReadTextFileToList(string fileName)
        {
            var list = new List<Dictionary<string, string>>();
            if (!File.Exists(fileName))
            {
                return list;
            }

            // Any read error, including a malformed line or a locked file, gives null, so a partial
            // list is never written back over the file.
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fileStream))
                    {
                        sr.BaseStream.Seek(0, SeekOrigin.Begin);
                        string ps = string.Empty;
                        while ((ps = sr.ReadLine()) != null)//直至读完
                        {
                            list.Add(StringToDictionary(ps));
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return list;
        }
    }

    /// <summary>
    /// Field names used as keys in each stored record. FieldsVerify pads from these constants by
    /// reflection, while InsertSQLData and UpdateSQLData filter by GetAll, so a key added here but
    /// not to GetAll is padded but never written from caller data.
    /// </summary>
    public struct Sql_zd
    {
        public const string IniDir = "IniDir";
        public const string id = "id";
        public const string zsc = "zsc";
        public const string wkmc = "wkmc";
        public const string ypwj = "ypwj";
        public const string spwj = "spwj";
        public const string zmwj = "zmwj";
        public const string spfm = "spfm";
        public const string xd = "xd";
        public const string nj = "nj";
        public const string km = "km";
        public const string zjml = "zjml";
        public const string zsd = "zsd";
        public const string bq = "bq";
        public const string gkfw = "gkfw";
        public const string zt = "zt";
        public const string ddxx = "ddxx";
        public const string wkid = "wkid";
        public const string sczt = "sczt";
        public const string ml = "ml";
        public const string scwj = "scwj";
        public const string xcjsj = "xcjsj";
        public const string sfyzm = "sfyzm";
        public const string cjsj = "cjsj";
        public const string wjdx = "wjdx";
        public const string ypnrsfwk = "ypnrsfwk";
        public const string sphczt = "sphczt";
        public const string fyyy = "fyyy";
        public const string lzms = "lzms";
        public const string skyy = "skyy";
        public const string zylx = "zylx";

        /// <summary>
        /// Returns a new array on each call, listing the same names as the constants in a different
        /// order.
        /// </summary>
        public static string[] GetAll()
        {
            return new string[] { IniDir, id,zsc, wkmc, ypwj, spwj, zmwj, spfm, xd, nj, km,
                zjml, zsd, bq, gkfw, zt, wkid, sczt, ml, scwj, ddxx, xcjsj, sfyzm, cjsj, wjdx, ypnrsfwk,
                sphczt,fyyy,lzms,skyy,zylx};
        }
    }

    /// <summary>
    /// Holds progress for one upload: a speed, a status, and a percentage stored as a whole number.
    /// </summary>
    public class UploadModel
    {
        public enum UploadModelStatus
        {
            uploading = 0, success, fail
        }

        public float speed;
        public UploadModelStatus status;
        public long percentage;
    }

    /// <summary>
    /// Kind of change passed with SQLDataOperation; None is never raised by the methods here.
    /// </summary>
    public enum DatabaseOperationType
    {
        None = 0,
        Inserte,
        Delete,
        Update
    }
}
