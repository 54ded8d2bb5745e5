/*
 * Serves code descriptions from the tables last given to SetTables. SetTables maps each table name
 * to a CodeTableKey, so aliases such as "KM", "SubjectType" and "KMDM" all land on the table with
 * value 3, then swaps the whole set in under the lock. GetLabel parses the requested name in the
 * same way and reads under that same lock.
 */
using System;
using System.Collections.Generic;
using MibeRa.Core.Model.CodeTable;

namespace MibeRa.CoreHelper.SoftwareHelper
{
    /// <summary>
    /// 常用码表（登录后由 ConfigHelper.SetCodeTable 写入）
    /// </summary>
    public class CodeTableHelper
    {
        private static readonly Lazy<CodeTableHelper> _instance = new Lazy<CodeTableHelper>(() => new CodeTableHelper());

        public static CodeTableHelper Instance
        {
            get { return _instance.Value; }
        }

        private readonly object syncObj = new object();

        /// <summary>
        /// Replaced as a whole by SetTables and never edited in place, so a reader holding the lock
        /// sees one complete set.
        /// </summary>
        private Dictionary<CodeTableKey, Dictionary<string, string>> Tables { get; set; } = new Dictionary<CodeTableKey, Dictionary<string, string>>();

        private CodeTableHelper()
        {
        }

        /// <summary>
        /// 码值的说明；码表或码值不存在时返回空字符串
        /// </summary>
        /// <param name="table">码表名称（CodeTableKey 的名称）</param>
        /// <param name="code">码值</param>
        public string GetLabel(string table, string code)
        {
            CodeTableKey key;
            Dictionary<string, string> codes;
            string label;
            lock (syncObj)
            {
                // Name parsing ignores case, so "km" finds the KMDM table; a null code, an unknown
                // name or a missing code all fall through to the empty string.
                if (code != null && Enum.TryParse(table, true, out key) && Tables.TryGetValue(key, out codes) && codes.TryGetValue(code, out label))
                    return label ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 替换全部码表
        /// </summary>
        /// <param name="tables">码表名称 → (码值 → 说明)；不认识的码表名称略过</param>
        internal void SetTables(Dictionary<string, Dictionary<string, string>> tables)
        {
            var newTables = new Dictionary<CodeTableKey, Dictionary<string, string>>();
            foreach (var item in tables)
            {
                CodeTableKey key;
                // IsDefined drops numeric names that parse but match no member, e.g. "9"; when two
                // aliases of one table arrive, the one enumerated later overwrites the earlier.
                if (Enum.TryParse(item.Key, true, out key) && Enum.IsDefined(typeof(CodeTableKey), key))
                    newTables[key] = item.Value;
            }
            lock (syncObj)
            {
                Tables = newTables;
            }
        }
    }
}
