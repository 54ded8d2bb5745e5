/*
 * Keeps each user's basic settings in the local database, keyed by login phone, and turns the
 * server's code table reply into the tables CodeTableHelper serves. LoadNormalConfig copies a
 * saved row into the shared NormalConfig.Current, and SaveNormalConfig writes that same object
 * back, so callers change NormalConfig.Current between the two calls. SetCodeTable parses the
 * whole reply before handing the result to CodeTableHelper in a single call, so a reply that fails
 * part way leaves the previous tables in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MibeRa.CoreHelper.SoftwareHelper;
using Newtonsoft.Json.Linq;
using ObleFen;
using SytaRo;

namespace MibeRa.CoreHelper
{
    /// <summary>
    /// 配置操作：用户的基础配置（本地数据库 tbDesktop_NormalConfig）与常用码表
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// Lazy builds the single instance on first use of Instance, and its default mode lets only
        /// one thread run the constructor.
        /// </summary>
        private static readonly Lazy<ConfigHelper> _instance = new Lazy<ConfigHelper>(() => new ConfigHelper());

        public static ConfigHelper Instance
        {
            get { return _instance.Value; }
        }

        private ConfigHelper()
        {
        }

        /// <summary>
        /// 读取该用户保存的基础配置到 NormalConfig.Current（界面语言与业务区域随登录用户保存，不在此处）
        /// </summary>
        /// <returns>没有保存过时返回 false</returns>
        public bool LoadNormalConfig(string loginPhone)
        {
            // Require returns an empty table when the database cannot be selected or the query
            // fails, so such errors also end in false rather than in an exception.
            DataTable dt = DatabaseHelper.Instance.Require(ProjectDatabaseConfig.Instance.LocalDatabase,
                "SELECT * FROM " + ProjectDatabaseConfig.TbDesktopNormalConfig + " WHERE LoginPhone=@LoginPhone",
                new Dictionary<string, object> { { "@LoginPhone", loginPhone } });
            if (dt.Rows.Count == 0)
                return false;
            // Only the first matching row is used if the table holds several for one phone.
            DataRow row = dt.Rows[0];
            var config = NormalConfig.Current;
            config.IsStartWithWindows = (bool)row["IsStartWithWindows"];
            config.IsMinimizeToNotify = (bool)row["IsMinimizeToNotify"];
            config.IsTurnOffMicrophoneExitAppliction = (bool)row["IsTurnOffMicrophoneExitAppliction"];
            config.IsExitShowBox = (bool)row["IsExitShowBox"];
            config.IsAutoUpdate = (bool)row["IsAutoUpdate"];
            // SaveNormalConfig writes null paths as empty strings, so a path saved as null comes
            // back here as "" rather than null.
            config.PowerPointPath = (string)row["PowerPointPath"];
            config.PicPath = (string)row["PicPath"];
            return true;
        }

        /// <summary>
        /// 保存 NormalConfig.Current 为该用户的基础配置
        /// </summary>
        public void SaveNormalConfig(string loginPhone)
        {
            var config = NormalConfig.Current;
            // With INSERT OR REPLACE, SQLite removes any row that conflicts with the new one on a
            // unique key before inserting; without such a key on LoginPhone, each save adds a row.
            DatabaseHelper.Instance.Commit(ProjectDatabaseConfig.Instance.LocalDatabase,
                "INSERT OR REPLACE INTO " + ProjectDatabaseConfig.TbDesktopNormalConfig
                + " (LoginPhone, IsStartWithWindows, IsMinimizeToNotify, IsTurnOffMicrophoneExitAppliction, IsExitShowBox, IsAutoUpdate, PowerPointPath, PicPath)"
                + " VALUES (@LoginPhone, @IsStartWithWindows, @IsMinimizeToNotify, @IsTurnOffMicrophoneExitAppliction, @IsExitShowBox, @IsAutoUpdate, @PowerPointPath, @PicPath)",
                new Dictionary<string, object>
                {
                    { "@LoginPhone", loginPhone },
                    { "@IsStartWithWindows", config.IsStartWithWindows },
                    { "@IsMinimizeToNotify", config.IsMinimizeToNotify },
                    { "@IsTurnOffMicrophoneExitAppliction", config.IsTurnOffMicrophoneExitAppliction },
                    { "@IsExitShowBox", config.IsExitShowBox },
                    { "@IsAutoUpdate", config.IsAutoUpdate },
                    { "@PowerPointPath", config.PowerPointPath ?? string.Empty },
                    { "@PicPath", config.PicPath ?? string.Empty }
                });
        }

        /// <summary>
        /// 写入常用码表。result 为码表接口的应答：
        /// {"isSuccess":"true","msgCode":"","data":{"KMDM":[{"code":"01","codedesc":"语文"},...],"NJDM":[...],...}}，
        /// data 的键为码表名称（服务器的 MB_* 码表名，或 CodeTableKey 的其他名称）。
        /// </summary>
        public void SetCodeTable(string result)
        {
            try
            {
                JObject reply = JObject.Parse(result);
                // isSuccess is compared as text ignoring case, so "true", "TRUE" and a JSON
                // boolean true (read as "True") all pass; a reply whose data is missing or not an
                // object returns here and the old tables stay.
                if (!string.Equals((string)reply["isSuccess"], "true", StringComparison.OrdinalIgnoreCase) || !(reply["data"] is JObject data))
                    return;
                var tables = new Dictionary<string, Dictionary<string, string>>();
                foreach (var table in data)
                {
                    var codes = new Dictionary<string, string>();
                    // Each table value is read as a list of code/codedesc items: an item without
                    // "code" is skipped, and a repeated code keeps the later description, e.g. two
                    // items with code "01" leave the second codedesc.
                    foreach (JToken item in table.Value)
                    {
                        string code = (string)item["code"];
                        if (code != null)
                            codes[code] = (string)item["codedesc"];
                    }
                    // Table names are passed on as sent; CodeTableHelper drops the ones that are
                    // not CodeTableKey names.
                    tables[table.Key] = codes;
                }
                CodeTableHelper.Instance.SetTables(tables);
            }
            catch (Exception ex)
            {
                // Any parse or cast error lands here before SetTables has run, so the tables
                // already loaded remain in use.
                Logger.ErrorLog("ConfigHelper.SetCodeTable:" + ex.Message);
            }
        }
    }
}
