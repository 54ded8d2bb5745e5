/*
 * Runs SQLite statements and queries against one database file through a single lazily built
 * instance. VerificationSQLiteDatabase must be called first: it records the file path in
 * CurConnection, which every other public method hands to SQLiteFactory.CreateConnection as the
 * data source. Each call builds, uses and disposes its own connection and command, so nothing
 * stays open between calls. Errors inside the try blocks are reported rather than thrown: the
 * commit methods return the message, the query methods add an Error table, and ExecuteScalar logs
 * and returns null.
 */
using ZenreZo.Factory;
using ObleFen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using SQLiteFactory = ZenreZo.Factory.SQLiteFactory;

namespace ZenreZo.Operation
{
    /// <summary>
    /// 描述: SQLite数据库操作
    /// </summary>
    public class SQLiteOperation
    {        
        private SQLiteOperation()
        {
            // This also sets DatabaseFactory.CurDatabase to this SQLite factory, replacing
            // whatever that shared static field held.
            CurDatabaseFactory = DatabaseFactory.Instance.CreateSQLiteFactory();
        }

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds the instance once, even under concurrent first
        /// access.
        /// </summary>
        private static readonly Lazy<SQLiteOperation> _instance = new Lazy<SQLiteOperation>(() => new SQLiteOperation());

        public static SQLiteOperation Instance { get { return _instance.Value; } }

        //创建SQLiteFactory对象
        internal SQLiteFactory CurDatabaseFactory { get; private set; }

        //当前数据库连接字符串
        public string CurConnection { get; private set; }     

        /// <summary>
        ///  验证源头数据库文件是否有效
        /// </summary>
        /// <param name="SQLiteDatabasePath"></param>
        /// <returns></returns>
        public bool VerificationSQLiteDatabase(string SQLiteDatabasePath)
        {
            // The path is stored before the check, so later calls target it whether or not the
            // file existed.
            CurConnection = SQLiteDatabasePath;
            if (!File.Exists(SQLiteDatabasePath))
            {
                Logger.SystemDebugLog("SQLiteOperation.VerificationSQLiteDatabase: Invalid");
                // A missing file is created empty, so false means a new database with no tables
                // was just made, and a repeat call returns true. An invalid path makes CreateFile
                // throw out of this method.
                CurDatabaseFactory.CreateSQLiteDatabase(SQLiteDatabasePath);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 事物执行非查询SQL语句。
        /// </summary>
        /// <param name="sSQL">操作语句</param>
        /// <returns>返回空字符串表示成功，否则返回差错信息</returns>
        public string SQLiteCommitByTrans(string[] sSQL)
        {
            int count = 0;
            string So = string.Empty;
            // CreateConnection puts the path into a SQLiteConnectionStringBuilder as DataSource,
            // so CurConnection must be a file path, not a full connection string.
            IDbConnection cn = CurDatabaseFactory.CreateConnection(CurConnection);
            // Open and BeginTransaction sit outside the try, so failures there are thrown instead
            // of returned as a message.
            cn.Open();
            IDbTransaction trans = cn.BeginTransaction();
            IDbCommand myDbCommand = CurDatabaseFactory.CreateCommand();
            try
            {
                myDbCommand.Connection = cn;
                myDbCommand.Transaction = trans;
                // One command is reused for each statement inside one transaction, so all
                // statements commit or none do. Null entries are skipped, so {insert, null,
                // update} runs two statements.
                for (int i = 0; i < sSQL.Length; i++)
                {
                    if (sSQL[i] != null)
                    {
                        myDbCommand.CommandText = sSQL[i];
                        count += myDbCommand.ExecuteNonQuery();
                    }
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                // Only the message is returned, so an empty string means every statement ran and
                // committed.
                So = ex.Message;
            }
            finally
            { 
                cn.Close();
                cn.Dispose();
                myDbCommand.Dispose(); 
            }
            return So;
        }

        /// <summary>
        /// 操作数据库，返回数据集DataSet，出错时包含Error差错信息表
        /// </summary>
        /// <param name="sSQL">操作语句</param>
        /// <returns>返回差错信息和数据集DataSet类型的结果集</returns>
        public DataSet SQLiteRequire(string[] sSQL)
        {
            DataSet ds = new DataSet();
            // 设置一个错误信息的数据表
            DataTable dtbError = new DataTable("Error");
            DataRow rowError;
            dtbError.Columns.Add("ErrorMessage", typeof(string));
            // The connection is never opened here; the adapter's Fill opens the closed connection
            // and closes it again around each statement, without a transaction.
            IDbConnection cn = CurDatabaseFactory.CreateConnection(CurConnection);
            IDbCommand myDbCommand = CurDatabaseFactory.CreateCommand();
            myDbCommand.Connection = cn;
            try
            {
                // Each statement adds one table in order. If one fails, the loop stops, earlier
                // tables stay and Error is appended last: three statements with the second failing
                // give the first result plus Error.
                for (int i = 0; i < sSQL.Length; i++)
                {
                    DataTable _dt = new DataTable();
                    myDbCommand.CommandText = sSQL[i];
                    // These casts hold because the constructor always sets CurDatabaseFactory to a
                    // SQLiteFactory.
                    SQLiteDataAdapter sda = (SQLiteDataAdapter)CurDatabaseFactory.CreateDataAdapter();
                    sda.SelectCommand = (SQLiteCommand)myDbCommand;
                    sda.Fill(_dt);
                    ds.Tables.Add(_dt);
                    sda.Dispose();
                }
            }
            catch (Exception ex)
            {
                rowError = dtbError.NewRow();
                rowError["ErrorMessage"] = ex.Message;
                dtbError.Rows.Add(rowError);
                ds.Tables.Add(dtbError);
            }
            finally
            { 
                cn.Close();
                cn.Dispose();
                myDbCommand.Dispose(); 
            }
            return ds;
        }

        /// <summary>
        /// 事物执行一条带参数的非查询SQL语句。
        /// </summary>
        /// <param name="sSQL">操作语句（参数写作 @名称）</param>
        /// <param name="parameters">参数名与值</param>
        /// <returns>返回空字符串表示成功，否则返回差错信息</returns>
        public string SQLiteCommitByTrans(string sSQL, IDictionary<string, object> parameters)
        {
            string So = string.Empty;
            IDbConnection cn = CurDatabaseFactory.CreateConnection(CurConnection);
            cn.Open();
            IDbTransaction trans = cn.BeginTransaction();
            IDbCommand myDbCommand = CurDatabaseFactory.CreateCommand();
            try
            {
                myDbCommand.Connection = cn;
                myDbCommand.Transaction = trans;
                myDbCommand.CommandText = sSQL;
                // Values are bound as named parameters, not spliced into the text. A null
                // dictionary throws here and is rolled back and reported.
                AddParameters(myDbCommand, parameters);
                myDbCommand.ExecuteNonQuery();
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                So = ex.Message;
            }
            finally
            {
                cn.Close();
                cn.Dispose();
                myDbCommand.Dispose();
            }
            return So;
        }

        /// <summary>
        /// 执行一条带参数的查询语句，返回数据集DataSet，出错时包含Error差错信息表
        /// </summary>
        /// <param name="sSQL">查询语句（参数写作 @名称）</param>
        /// <param name="parameters">参数名与值</param>
        public DataSet SQLiteRequire(string sSQL, IDictionary<string, object> parameters)
        {
            DataSet ds = new DataSet();
            IDbConnection cn = CurDatabaseFactory.CreateConnection(CurConnection);
            IDbCommand myDbCommand = CurDatabaseFactory.CreateCommand();
            myDbCommand.Connection = cn;
            myDbCommand.CommandText = sSQL;
            try
            {
                AddParameters(myDbCommand, parameters);
                DataTable _dt = new DataTable();
                SQLiteDataAdapter sda = (SQLiteDataAdapter)CurDatabaseFactory.CreateDataAdapter();
                sda.SelectCommand = (SQLiteCommand)myDbCommand;
                sda.Fill(_dt);
                ds.Tables.Add(_dt);
                sda.Dispose();
            }
            catch (Exception ex)
            {
                DataTable dtbError = new DataTable("Error");
                dtbError.Columns.Add("ErrorMessage", typeof(string));
                // Rows.Add with one value fills the single ErrorMessage column, giving the same
                // one-row Error table as the array overload.
                dtbError.Rows.Add(ex.Message);
                ds.Tables.Add(dtbError);
            }
            finally
            {
                cn.Close();
                cn.Dispose();
                myDbCommand.Dispose();
            }
            return ds;
        }

        private static void AddParameters(IDbCommand command, IDictionary<string, object> parameters)
        {
            foreach (var item in parameters)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = item.Key;
                parameter.Value = item.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="sSQL">计算查询结果语句</param>
        /// <returns>查询结果（Object）</returns>
        public Object ExecuteScalar(string sSQL)
        {
            IDbConnection cn = CurDatabaseFactory.CreateConnection(CurConnection);
            // The connection is opened outside the try, so a failure to open propagates to the
            // caller.
            cn.Open();
            IDbCommand mycmd = CurDatabaseFactory.CreateCommand();
            try
            {
                mycmd.Connection = cn;
                mycmd.CommandText = sSQL;
                // This returns the first column of the first row, and the finally block still
                // closes and disposes after the value is read. An empty result gives null and a
                // NULL column gives DBNull.Value.
                return mycmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                Logger.ErrorLog("SQLiteOperation.ExecuteScaler:" + ex.Message);
                // Null here cannot be told apart from an empty result; the message goes only to
                // Logger.ErrorLog.
                return null;
            }
            finally
            { 
                cn.Close();
                cn.Dispose();
                mycmd.Dispose(); 
            }
        }
    }
}
