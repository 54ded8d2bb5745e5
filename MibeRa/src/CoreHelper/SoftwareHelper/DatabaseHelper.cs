/*
 * Runs every query of the program against two SQLite files: the application database (UI text,
 * messages, district and language codes) and the local database (login users, settings,
 * microcourse queue). Every call goes through Require, Commit or CommitSQL, each of which holds
 * syncObj while SelectDatabase picks the file and the statement runs on SQLiteOperation's single
 * connection. SelectDatabase also creates missing folders, rebuilds the application database when
 * its script is newer, and fills an invalid database from its .sql script. Reads give an empty
 * table on failure; writes return error text, with an empty string meaning success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FenriVan.MicroCourse;
using ObleFen;
using SytaRo;
using ZenreZo.Operation;

namespace MibeRa.CoreHelper.SoftwareHelper
{
    /// <summary>
    /// 数据库操作：应用数据库（界面语言、提示信息、区域与语种编码）与本地数据库（登录用户、基础配置、微课操作队列）
    /// </summary>
    public class DatabaseHelper
    {
        #region 参数

        private static readonly Lazy<DatabaseHelper> _instance = new Lazy<DatabaseHelper>(() => new DatabaseHelper());

        /// <summary>
        /// 当前实例
        /// </summary>
        public static DatabaseHelper Instance
        {
            get { return _instance.Value; }
        }

        /// <summary>
        /// SQLiteOperation 只有一个当前连接：选库与执行须在同一把锁内
        /// </summary>
        private readonly object syncObj = new object();

        #endregion

        #region 构造函数
        private DatabaseHelper()
        {
        }
        #endregion

        #region 界面语言与提示信息

        /// <summary>
        /// 界面文字；无此键时返回 null
        /// </summary>
        public string GetUILanguage(string key, string language)
        {
            // Unlike GetMessageCodeLanguage, a missing key stays null here.
            return GetContent(ProjectDatabaseConfig.TbUILanguage, key, language);
        }

        /// <summary>
        /// 提示信息文字；无此编码时返回空字符串
        /// </summary>
        public string GetMessageCodeLanguage(string code, string language)
        {
            return GetContent(ProjectDatabaseConfig.TbMessageCode, code, language) ?? string.Empty;
        }

        private string GetContent(string table, string code, string language)
        {
            DataTable dt = Require(ProjectDatabaseConfig.Instance.ApplictionDatabase,
                $"SELECT Content FROM {table} WHERE Code=@Code AND Language=@Language",
                new Dictionary<string, object> { { "@Code", code }, { "@Language", language } });
            // Only the first row counts; a DBNull Content becomes null through the as cast.
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["Content"] as string : null;
        }

        /// <summary>
        /// 区域编码（Code, Content）
        /// </summary>
        public DataTable GetDistrictCode()
        {
            // Sorting by rowid lists the codes in the order their rows were stored.
            return Require(ProjectDatabaseConfig.Instance.ApplictionDatabase,
                $"SELECT Code, Content FROM {ProjectDatabaseConfig.TbDistrictCode} ORDER BY rowid", new Dictionary<string, object>());
        }

        /// <summary>
        /// 语种编码（Code, Content）
        /// </summary>
        public DataTable GetLanguageCode()
        {
            return Require(ProjectDatabaseConfig.Instance.ApplictionDatabase,
                $"SELECT Code, Content FROM {ProjectDatabaseConfig.TbLanguageCode} ORDER BY rowid", new Dictionary<string, object>());
        }

        #endregion

        #region 本地数据

        /// <summary>
        /// 在本地数据库中事务执行SQL语句
        /// </summary>
        /// <returns>空字符串表示成功，否则为差错信息</returns>
        public string CommitSQL(string[] sql)
        {
            // The lock covers both selection and execution, so no other call can switch the
            // current database between them.
            lock (syncObj)
            {
                // A failed selection returns a fixed message rather than "", so callers treat it
                // as an error.
                if (!SelectDatabase(ProjectDatabaseConfig.Instance.LocalDatabase))
                    return "Invalid database";
                string error = SQLiteOperation.Instance.SQLiteCommitByTrans(sql);
                if (!string.IsNullOrEmpty(error))
                    Logger.ErrorLog("DatabaseHelper.CommitSQL:" + error);
                return error;
            }
        }

        /// <summary>
        /// 登录过的用户
        /// </summary>
        public DataTable GetLoginUserInfo()
        {
            return Require(ProjectDatabaseConfig.Instance.LocalDatabase,
                "SELECT UserName, UserPassword, IsRememberPassword, UILanguage, BusinessDistrict, BusinessDistrictNumber, LastLogin FROM "
                + ProjectDatabaseConfig.TbLoginUserInfo, new Dictionary<string, object>());
        }

        /// <summary>
        /// 保存的微课操作队列，按入队先后
        /// </summary>
        public DataTable GetMicroCourseOperationQueue()
        {
            // Sorting by Id gives the order items were entered, as long as Id grows with each
            // insert.
            return Require(ProjectDatabaseConfig.Instance.LocalDatabase,
                "SELECT LoginID, LoginPhone, MicroCourseID, MicroCourseOperation, IsBackTask FROM "
                + ProjectDatabaseConfig.TbtbMicroCourseOperationQueue + " ORDER BY Id", new Dictionary<string, object>());
        }

        /// <summary>
        /// 保存一项微课操作
        /// </summary>
        public string InsertMicroCourseOperationQueue(MicroCourseQueueModel model)
        {
            // Returns Commit's result: "" on success, otherwise the error text, which Commit has
            // already logged.
            return Commit(ProjectDatabaseConfig.Instance.LocalDatabase,
                "INSERT INTO " + ProjectDatabaseConfig.TbtbMicroCourseOperationQueue
                + " (LoginID, LoginPhone, MicroCourseID, MicroCourseOperation, IsBackTask) VALUES (@LoginID, @LoginPhone, @MicroCourseID, @MicroCourseOperation, @IsBackTask)",
                QueueParameters(model));
        }

        /// <summary>
        /// 删除一项微课操作（同一操作保存多次时删最早的一条）
        /// </summary>
        public string DeleteMicroCourseOperationQueue(MicroCourseQueueModel model)
        {
            string table = ProjectDatabaseConfig.TbtbMicroCourseOperationQueue;
            // The subquery picks the smallest Id among rows matching the four fields, so one row
            // at most is removed: with rows 4 and 9 for the same operation, the first call deletes
            // 4 and the next deletes 9; IsBackTask is not compared, and when nothing matches MIN
            // is NULL and nothing is deleted.
            return Commit(ProjectDatabaseConfig.Instance.LocalDatabase,
                $"DELETE FROM {table} WHERE Id = (SELECT MIN(Id) FROM {table} WHERE LoginID=@LoginID AND LoginPhone=@LoginPhone AND MicroCourseID=@MicroCourseID AND MicroCourseOperation=@MicroCourseOperation)",
                QueueParameters(model));
        }

        private static Dictionary<string, object> QueueParameters(MicroCourseQueueModel model)
        {
            // Insert and delete share these values; the operation is stored as its ToString text,
            // so the delete compares against the same text the insert wrote.
            return new Dictionary<string, object>
            {
                { "@LoginID", model.LoginID },
                { "@LoginPhone", model.LoginPhone },
                { "@MicroCourseID", model.McID },
                { "@MicroCourseOperation", model.McOperation.ToString() },
                { "@IsBackTask", model.IsBackTask }
            };
        }

        #endregion

        #region 数据库选择与执行

        internal DataTable Require(string database, string sql, Dictionary<string, object> parameters)
        {
            lock (syncObj)
            {
                // Selection failure yields an empty table, so callers get a DataTable even then.
                if (!SelectDatabase(database))
                    return new DataTable();
                DataSet ds = SQLiteOperation.Instance.SQLiteRequire(sql, parameters);
                // SQLiteRequire reports a failure as a table named "Error"; the first row's
                // ErrorMessage is logged and an empty table is returned instead of the result.
                if (ds.Tables["Error"] != null)
                {
                    Logger.ErrorLog("DatabaseHelper:" + ds.Tables["Error"].Rows[0]["ErrorMessage"]);
                    return new DataTable();
                }
                // When there is no error, the first table holds the query's rows.
                return ds.Tables[0];
            }
        }

        internal string Commit(string database, string sql, Dictionary<string, object> parameters)
        {
            lock (syncObj)
            {
                // The same fixed message as CommitSQL marks a database that could not be selected.
                if (!SelectDatabase(database))
                    return "Invalid database";
                string error = SQLiteOperation.Instance.SQLiteCommitByTrans(sql, parameters);
                if (!string.IsNullOrEmpty(error))
                    Logger.ErrorLog("DatabaseHelper:" + error);
                return error;
            }
        }

        /// <summary>
        /// 选中数据库文件；文件是新建的空库时，用程序目录 Database 下同名 .sql 建表并写入初始数据
        /// </summary>
        private bool SelectDatabase(string database)
        {
            var config = ProjectDatabaseConfig.Instance;
            // SQLite 自己打开文件，不经过运行时的路径映射：路径分隔符换成本机的
            string path = Path.Combine(config.DatabasePath, database).Replace('\\', Path.DirectorySeparatorChar);
            // Only the application database gets the rebuild check; any other name is counted as
            // the local database when the validity flags are set.
            bool isApplication = database == config.ApplictionDatabase;
            try
            {
                // Creates the folder and any missing parents; an existing folder is left as it is.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The script is found by name, e.g. a database "x.db" uses <program
                // folder>/Database/x.sql.
                string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", Path.ChangeExtension(database, ".sql"));
                // 应用数据库只含随程序发布的数据：程序更新了其 .sql 时重建
                if (isApplication && File.Exists(path) && File.Exists(script) && File.GetLastWriteTimeUtc(script) > File.GetLastWriteTimeUtc(path))
                    File.Delete(path);
                // When the check fails, the whole script text is committed as one batch; with no
                // script file the database is counted as invalid.
                bool valid = SQLiteOperation.Instance.VerificationSQLiteDatabase(path);
                if (!valid)
                {
                    string error = File.Exists(script)
                        ? SQLiteOperation.Instance.SQLiteCommitByTrans(new[] { File.ReadAllText(script) })
                        : "Missing " + script;
                    valid = string.IsNullOrEmpty(error);
                    if (!valid)
                    {
                        Logger.ErrorLog("DatabaseHelper.SelectDatabase:" + error);
                        // Deleting the file keeps a partly built database from being found by the
                        // next selection.
                        File.Delete(path);
                    }
                }
                // Each flag records the outcome of the most recent selection of its database.
                if (isApplication) config.IsValidApplictionDatabase = valid;
                else config.IsValidLocalDatabase = valid;
                return valid;
            }
            catch (Exception ex)
            {
                // Any file or SQLite exception marks that database invalid and returns false, so
                // Require and Commit report failure instead of throwing.
                Logger.ErrorLog("DatabaseHelper.SelectDatabase:" + ex.Message);
                if (isApplication) config.IsValidApplictionDatabase = false;
                else config.IsValidLocalDatabase = false;
                return false;
            }
        }

        #endregion
    }
}
