/*
 * Runs queries, statements and stored procedures against one current connection whose provider is
 * chosen at runtime through DatabaseFactory. CreateDbServer must succeed first: it either reuses a
 * factory already registered in ConnAbstractDbFactory under the same connection string, or makes a
 * new one and registers it. Both paths leave CurAbstractDbFactory and CurConcreteDbConn set. The
 * select and execute methods each open that shared connection, wrap their work in a transaction,
 * commit or roll back, and close it again, so calls must not overlap. ReturnDataReader instead
 * leaves the connection open for the reader it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenreZo.Factory;

namespace ZenreZo.Operation
{
    /// <summary>
    /// 描述：数据访问接口
    /// </summary>
    public  class DatabaseOperation
    {
        /********************************??????***********************************/
        #region 变量

        internal Dictionary<string, AbstractDatabaseFactory> ConnAbstractDbFactory { get; } = new Dictionary<string, AbstractDatabaseFactory>();        

        #endregion

        #region 属性

        /// <summary>
        /// 当前使用的数据库
        /// </summary>
        internal AbstractDatabaseFactory CurAbstractDbFactory { get; private set; }

        /// <summary>
        /// 数据库连接
        /// </summary>
        internal IDbConnection CurConcreteDbConn { get; private set; }

        #endregion

        /********************************??????***********************************/
        #region 返回操作对象和切换数据库

        /// <summary>
        /// 创建数据库链接对象
        /// </summary>
        public bool CreateDbServer(DatabaseStruct.DbServers dbs, string connectionString)
        {
            try
            {
                // TransDbServer looks the string up in ConnAbstractDbFactory. A hit makes that
                // registered factory current with a fresh connection, so a second call with an
                // identical string returns true without using dbs at all.
                TransDbServer(connectionString);
                if (CurAbstractDbFactory != null)
                    return true;
                // CreateInstance matches the lowercased enum name. Start, and Oracle unless built
                // with ORACLE, yield null, so the next line throws NullReferenceException and the
                // catch turns it into false.
                CurAbstractDbFactory = DatabaseFactory.Instance.CreateInstance(dbs.ToString());
                CurConcreteDbConn = CurAbstractDbFactory.CreateConnection();
                // The string is assigned after construction rather than passed to
                // CreateConnection(string), so for SQLite it is taken as a full connection string
                // and not as a file path.
                CurConcreteDbConn.ConnectionString = connectionString;
                // This registers the factory under the exact string so TransDbServer can switch
                // back later. The key cannot already exist here because TransDbServer would have
                // found it, and a null string makes Add throw, ending in false.
                ConnAbstractDbFactory.Add(connectionString, CurAbstractDbFactory);
            }
            catch
            {
                // On any failure both properties are cleared, so query methods fail with
                // NullReferenceException until a later call succeeds.
                CurAbstractDbFactory = null;
                CurConcreteDbConn = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建数据库链接对象
        /// </summary>
        public bool CreateDbServer(DatabaseStruct.DbServers dbs, IDbConnection CurConcreteDbConn)
        {
            try
            {
                // Only the passed connection's string is used. The object itself is not kept,
                // because a new connection is built below, and a null argument throws here, giving
                // false.
                string connectionString = CurConcreteDbConn.ConnectionString;
                TransDbServer(connectionString);
                if (CurAbstractDbFactory != null)
                    return true;
                CurAbstractDbFactory = DatabaseFactory.Instance.CreateInstance(dbs.ToString());
                // The parameter shadows the property, so this. is needed to set the shared
                // connection.
                this.CurConcreteDbConn = CurAbstractDbFactory.CreateConnection();
                this.CurConcreteDbConn.ConnectionString = connectionString;
                ConnAbstractDbFactory.Add(connectionString, CurAbstractDbFactory);
            }
            catch
            {
                CurAbstractDbFactory = null;
                this.CurConcreteDbConn = null;
                return false;
            }
            return true;
        }


        /// <summary>  
        /// 切换数据库
        /// </summary>
        internal AbstractDatabaseFactory TransDbServer(string connectionString)
        {
            try
            {
                // This is cleared first so a miss returns null. CurConcreteDbConn keeps its
                // previous value on a miss.
                CurAbstractDbFactory = null;
                foreach (string strKey in ConnAbstractDbFactory.Keys)
                {
                    // string.Equals is ordinal and case-sensitive, like the dictionary's default
                    // key comparison, so strings differing only in case or spacing count as
                    // different databases.
                    if (strKey.Equals(connectionString))
                    {
                        CurAbstractDbFactory = ConnAbstractDbFactory[strKey];
                        // A new connection object is built on every switch, replacing the one held
                        // before.
                        CurConcreteDbConn = CurAbstractDbFactory.CreateConnection(strKey);
                        // Re-assigning the key overrides how the factory used it in
                        // CreateConnection(string). SQLiteFactory treats that argument as a file
                        // path, so this keeps the full string as it was registered.
                        CurConcreteDbConn.ConnectionString = connectionString;
                        break;
                    }
                }
            }
            catch
            {
                CurAbstractDbFactory = null;
                CurConcreteDbConn = null;
                // Null signals failure. CreateDbServer ignores the return value and checks
                // CurAbstractDbFactory instead.
                return null;
            }
            return CurAbstractDbFactory;
        }

        /// <summary>
        /// 销毁数据库链接对象
        /// </summary>
        public bool DestroyDbServer()
        {
            try
            {
                // With no current connection this throws NullReferenceException, and the method
                // returns false.
                if (CurConcreteDbConn.State.Equals(ConnectionState.Open))
                    CurConcreteDbConn.Close();
                CurConcreteDbConn.Dispose();
                CurConcreteDbConn = null;
                // If CurAbstractDbFactory is null here, this throws and the method returns false,
                // although the connection has already been disposed and cleared.
                GC.SuppressFinalize(CurAbstractDbFactory);
                // Only the current pointers are cleared. The ConnAbstractDbFactory entry stays, so
                // CreateDbServer with the same string reuses that factory.
                CurAbstractDbFactory = null;
            }
            catch
            {
                return false;
            }
            return true;
        }


        #endregion

        /********************************??????***********************************/
        #region 数据查询
        /// <summary>
        /// 根据SQL语句返回记录集(DataSet对象)
        /// </summary>
        /// <param name="sql">查询语句</param>
        public DataSet SelectBySQL(string sql)
        {
            // The connection is opened before the transaction because BeginTransaction needs an
            // open connection. It must be closed on entry, and a missing CreateDbServer call shows
            // up here as NullReferenceException.
            CurConcreteDbConn.Open();
            DataSet ds = new DataSet();
            IDbCommand myDbCommand = CurAbstractDbFactory.CreateCommand();
            IDbTransaction myDbTrans = CurAbstractDbFactory.CreateTransaction(CurConcreteDbConn);
            myDbCommand.Connection = CurConcreteDbConn;
            myDbCommand.Transaction = myDbTrans;
            IDbDataAdapter myDbDataAdapter = CurAbstractDbFactory.CreateDataAdapter();
            try
            {
                myDbCommand.CommandText = sql;
                myDbDataAdapter.SelectCommand = myDbCommand;
                // Fill adds one table for each result set the SQL returns.
                myDbDataAdapter.Fill(ds);
                myDbTrans.Commit();
            }
            catch
            {
                // The rollback runs before the exception is rethrown, so the caller gets the
                // exception and never the cleared set.
                myDbTrans.Rollback();
                ds.Clear();
                throw;
            }
            finally 
            {
                // This runs on success and failure alike, leaving the shared connection closed as
                // the next call expects.
                CurConcreteDbConn.Close();
            }
            return ds;
        }


        /// <summary>
        /// 查询数据库原表信息
        /// </summary>
        public DataSet SelectAll(string strTableName, string[] strColumn)
        {
            CurConcreteDbConn.Open();
            DataSet myds = new DataSet();
            IDbCommand myDbCommand = CurAbstractDbFactory.CreateCommand();
            IDbTransaction myDbTrans = CurAbstractDbFactory.CreateTransaction(CurConcreteDbConn);
            myDbCommand.Connection = CurConcreteDbConn;
            myDbCommand.Transaction = myDbTrans;
            IDbDataAdapter myDbDataAdapter = CurAbstractDbFactory.CreateDataAdapter();
            try
            {
                string strSelect = "SELECT ";
                // All columns but the last are joined with a comma and space, and the last is
                // added with the FROM clause. For example, {"Id","Name"} with table T gives SELECT
                // Id, Name FROM T.
                for (int i = 0; i < strColumn.Length - 1; i++)
                {
                    strSelect = strSelect + strColumn[i] + ", ";
                }
                // An empty column array fails here with IndexOutOfRangeException, which is rolled
                // back and rethrown. Names and table go in exactly as given, unquoted.
                strSelect = strSelect + string.Format("{0} FROM {1}", strColumn[strColumn.Length - 1], strTableName);
                myDbCommand.CommandText = strSelect;
                myDbDataAdapter.SelectCommand = myDbCommand;
                myDbDataAdapter.Fill(myds);
                myDbTrans.Commit();
            }
            catch
            {
                myDbTrans.Rollback();
                myds.Clear();
                throw;
            }
            finally 
            {
                CurConcreteDbConn.Close();
            }
            return myds;
        }

        /// <summary>
        /// 查询数据库信息(条件)
        /// </summary>
        public DataSet Select(string strTableName, string[] strColumn, string strCondition)
        {
            CurConcreteDbConn.Open();
            DataSet myds = new DataSet();
            IDbCommand myDbCommand = CurAbstractDbFactory.CreateCommand();
            IDbTransaction myDbTrans = CurAbstractDbFactory.CreateTransaction(CurConcreteDbConn);
            myDbCommand.Connection = CurConcreteDbConn;
            myDbCommand.Transaction = myDbTrans;
            IDbDataAdapter myDbDataAdapter = CurAbstractDbFactory.CreateDataAdapter();
            try
            {
                string strSelect = "SELECT ";
                for (int i = 0; i < strColumn.Length - 1; i++)
                {
                    strSelect = strSelect + strColumn[i] + ", ";
                }
                // strCondition is appended verbatim after WHERE. For example, {"Id"}, T and "Id >
                // 3" give SELECT Id FROM T WHERE Id > 3, because with one column the loop runs
                // zero times.
                strSelect = strSelect + string.Format("{0} FROM {1} WHERE {2}", strColumn[strColumn.Length - 1], strTableName, strCondition);
                myDbCommand.CommandText = strSelect;
                myDbDataAdapter.SelectCommand = myDbCommand;
                myDbDataAdapter.Fill(myds);
                myDbTrans.Commit();
            }
            catch
            {
                myDbTrans.Rollback();
                myds.Clear();
                throw;
            }
            finally 
            {
                CurConcreteDbConn.Close();
            }
            return myds;
        }
        #endregion

        /********************************??????***********************************/
        #region 插入、删除和修改

        /// <summary>
        /// 执行带参的存储过程
        /// </summary>
        public void RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            CurConcreteDbConn.Open();
            IDbCommand myDbCommand = CurAbstractDbFactory.CreateCommand();
            IDbTransaction myDbTrans = CurAbstractDbFactory.CreateTransaction(CurConcreteDbConn);
            myDbCommand.Connection = CurConcreteDbConn;
            myDbCommand.Transaction = myDbTrans;
            try
            {
                //执行存储过程必须设置
                myDbCommand.CommandType = CommandType.StoredProcedure;
                myDbCommand.CommandText = storedProcName;
                // A null array throws inside the try, so it is rolled back and rethrown.
                foreach (IDataParameter parameter in parameters)
                {
                    // Null entries are skipped, so a sparse parameter array is accepted.
                    if (parameter != null)
                    {
                        //增加输出参数必须设置
                        if ((parameter.Direction == ParameterDirection.InputOutput
                              || parameter.Direction == ParameterDirection.Input)
                              && (parameter.Value == null))
                        {
                            // Input and InputOutput parameters left at null are sent as
                            // DBNull.Value, that is SQL NULL. Output and ReturnValue parameters
                            // are left alone.
                            parameter.Value = DBNull.Value;
                        }
                        // The caller's own parameter objects are added, so output values can be
                        // read from them after ExecuteNonQuery.
                        myDbCommand.Parameters.Add(parameter);
                    }
                }
                myDbCommand.ExecuteNonQuery();
                myDbTrans.Commit();
            }
            catch
            { 
                myDbTrans.Rollback();
                throw;
            }
            finally 
            {
                CurConcreteDbConn.Close();
            }
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        public int ExecuteSQL(string sql)
        {
            int intResult = 0;
            CurConcreteDbConn.Open();
            IDbCommand myDbCommand = CurAbstractDbFactory.CreateCommand();
            IDbTransaction myDbTrans = CurAbstractDbFactory.CreateTransaction(CurConcreteDbConn);
            myDbCommand.Connection = CurConcreteDbConn;
            myDbCommand.Transaction = myDbTrans;
            // CommandText is set outside the try; only execution and commit are covered by the
            // rollback.
            myDbCommand.CommandText = sql;
            try
            {
                // ExecuteNonQuery gives the provider's affected-row count, which is returned only
                // after the commit succeeds.
                intResult = myDbCommand.ExecuteNonQuery();
                myDbTrans.Commit(); 
            }
            catch
            {
                myDbTrans.Rollback();
                throw; 
            }
            finally 
            {
                CurConcreteDbConn.Close();
            }
            return intResult;
        }

        #endregion

        /********************************??????***********************************/
        #region 返回数据

        /// <summary>
        /// 返回数据流对象(IDataReader)
        /// </summary>
        public IDataReader ReturnDataReader(string sql)
        {
            CurConcreteDbConn.Open();
            IDataReader mydr = null;
            IDbCommand myDbCommand = CurAbstractDbFactory.CreateCommand();
            IDbTransaction myDbTrans = CurAbstractDbFactory.CreateTransaction(CurConcreteDbConn);
            myDbCommand.Connection = CurConcreteDbConn;
            myDbCommand.Transaction = myDbTrans;
            try
            {
                myDbCommand.CommandText = sql;
                myDbCommand.Connection = CurConcreteDbConn;
                myDbCommand.CommandType = CommandType.Text;
                // CreateDataReader executes with CommandBehavior.CloseConnection. The caller must
                // close or dispose the reader, which also closes CurConcreteDbConn so the next
                // call can open it.
                mydr = CurAbstractDbFactory.CreateDataReader(myDbCommand);
            }
            catch
            { }
            // Null means execution failed, because the exception is swallowed above.
            return mydr;
        }

        /// <summary>
        /// 构建IDataParameter
        /// </summary>
        public IDbDataParameter CreateParameter()
        {
            // A throwaway command from the current factory yields a parameter of the matching
            // provider type, such as SqlParameter for SqlFactory, ready for RunProcedure. It needs
            // CreateDbServer to have succeeded.
            return CurAbstractDbFactory.CreateCommand().CreateParameter();
        }

        #endregion

        /********************************??????***********************************/
    }
}
