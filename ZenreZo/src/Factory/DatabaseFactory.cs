using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace ZenreZo.Factory
{
    /// <summary>
    /// 数据库工厂类
    /// </summary>
    internal sealed class DatabaseFactory
    {
        private static readonly object SyncObj = new object();  //线程锁
        private static volatile DatabaseFactory _instance;  //实例

        private DatabaseFactory() { }

        internal static DatabaseFactory Instance
        {
            get
            {
                //线程锁
                if (_instance == null)
                    lock (SyncObj)
                    {
                        if (_instance == null)
                            _instance = new DatabaseFactory();
                    }
                return _instance;
            }
        }

        internal static AbstractDatabaseFactory CurDatabase = null;   //当前使用的数据库工厂

        /// <summary>
        /// 返回AbstractDbFactory类型的对象
        /// </summary>
        internal AbstractDatabaseFactory CreateInstance(string DatabaseType)
        {
            CurDatabase = null;
            switch (DatabaseType.ToLower())
            {
                #region DatabaseType
                case "sqlserver":
                    CurDatabase = new SqlFactory();
                    break;
                case "oledb":
                    CurDatabase = new OleDbFactory();
                    break;
                case "odbc":
                    CurDatabase = new OdbcFactory();
                    break; 
                case "sqlite":
                    CurDatabase = new SQLiteFactory();
                    break;
#if ORACLE
                case "oracle":
                    CurDatabase = new OracleFactory();
                    break;
#endif
                #endregion
            }
            return CurDatabase;
        }

        internal SQLiteFactory CreateSQLiteFactory()
        {
            CurDatabase = new SQLiteFactory();
            return (SQLiteFactory)CurDatabase;
        }
    }
}


namespace ZenreZo.Factory
{
    /// <summary>
    /// 抽象的基类 数据库工厂类
    /// 返回IDbConnection、IDbCommand、IDbDataAdapter、IDbTransaction、IDataReader类型的对象
    /// </summary>
    internal abstract class AbstractDatabaseFactory
    {
        internal abstract IDbConnection CreateConnection();
        internal abstract IDbConnection CreateConnection(string strConn);
        internal abstract IDbCommand CreateCommand();
        internal abstract IDbCommand CreateCommand(string commandText, IDbConnection connection);
        internal abstract IDbDataAdapter CreateDataAdapter();
        internal abstract IDbTransaction CreateTransaction(IDbConnection myDbConnection);
        internal abstract IDataReader CreateDataReader(IDbCommand myDbCommand);
        internal abstract object GetOutputValue(IDbCommand concreteDbCommand, string OutputName);
    }

    /// <summary>
    /// 用于Odbc的数据库工厂类，继承AbstractDatabaseFactory抽象类
    /// </summary>
    internal class OdbcFactory : AbstractDatabaseFactory
    {
        internal override IDbConnection CreateConnection() { return new OdbcConnection(); }
        internal override IDbConnection CreateConnection(string strConn) { return new OdbcConnection(strConn); }

        internal override IDbCommand CreateCommand() { return new OdbcCommand(); }
        internal override IDbCommand CreateCommand(string commandText, IDbConnection connection) { return new OdbcCommand(commandText, connection as OdbcConnection); }

        internal override IDbDataAdapter CreateDataAdapter() { return new OdbcDataAdapter(); }

        internal override IDbTransaction CreateTransaction(IDbConnection myDbConnection) { return myDbConnection.BeginTransaction(); }

        internal override IDataReader CreateDataReader(IDbCommand myDbCommand) { return myDbCommand.ExecuteReader(CommandBehavior.CloseConnection); }

        internal override object GetOutputValue(IDbCommand concreteDbCommand, string OutputName) { return (concreteDbCommand as OdbcCommand).Parameters[OutputName].Value; }
    }

    /// <summary>
    /// 用于OleDb的数据库工厂类，继承AbstractDatabaseFactory抽象类
    /// </summary>
    internal class OleDbFactory : AbstractDatabaseFactory
    {
        internal override IDbConnection CreateConnection() { return new OleDbConnection(); }
        internal override IDbConnection CreateConnection(string strConn) { return new OleDbConnection(strConn); }

        internal override IDbCommand CreateCommand() { return new OleDbCommand(); }
        internal override IDbCommand CreateCommand(string commandText, IDbConnection connection) { return new OleDbCommand(commandText, connection as OleDbConnection); }

        internal override IDbDataAdapter CreateDataAdapter() { return new OleDbDataAdapter(); }

        internal override IDbTransaction CreateTransaction(IDbConnection myDbConnection) { return myDbConnection.BeginTransaction(); }

        internal override IDataReader CreateDataReader(IDbCommand myDbCommand) { return myDbCommand.ExecuteReader(CommandBehavior.CloseConnection); }

        internal override object GetOutputValue(IDbCommand concreteDbCommand, string OutputName) { return (concreteDbCommand as OleDbCommand).Parameters[OutputName].Value; }

        internal string GetConnectionString(string strProvider, string strDataSource) { return "Provider = " + strProvider + ";Data Source = " + strDataSource + ";"; }
    }

    // Oracle's ODP.NET for .NET Framework is not served here: build with ORACLE defined and it referenced.
#if ORACLE
    /// <summary>
    /// 用于Oracle的数据库工厂类，继承AbstractDatabaseFactory抽象类
    /// </summary>
    internal class OracleFactory : AbstractDatabaseFactory
    {
        internal override IDbConnection CreateConnection() { return new Oracle.ManagedDataAccess.Client.OracleConnection(); }
        internal override IDbConnection CreateConnection(string strConn) { return new Oracle.ManagedDataAccess.Client.OracleConnection(strConn); }

        internal override IDbCommand CreateCommand() { return new Oracle.ManagedDataAccess.Client.OracleCommand(); }
        internal override IDbCommand CreateCommand(string commandText, IDbConnection connection) { return new Oracle.ManagedDataAccess.Client.OracleCommand (commandText, connection as Oracle.ManagedDataAccess.Client.OracleConnection); }

        internal override IDbDataAdapter CreateDataAdapter() { return new Oracle.ManagedDataAccess.Client.OracleDataAdapter(); }

        internal override IDbTransaction CreateTransaction(IDbConnection myDbConnection) { return myDbConnection.BeginTransaction(); }

        internal override IDataReader CreateDataReader(IDbCommand myDbCommand) { return myDbCommand.ExecuteReader(CommandBehavior.CloseConnection); }

        internal override object GetOutputValue(IDbCommand concreteDbCommand, string OutputName) { return (concreteDbCommand as Oracle.ManagedDataAccess.Client.OracleCommand).Parameters[OutputName].Value; }
    }
#endif

    /// <summary>
    /// 用于SQLServer的数据库工厂类，继承AbstractDatabaseFactory抽象类
    /// </summary>
    internal class SqlFactory : AbstractDatabaseFactory
    {
        internal override IDbConnection CreateConnection() { return new SqlConnection(); }
        internal override IDbConnection CreateConnection(string strConn) { return new SqlConnection(strConn); }
        
        internal override IDbCommand CreateCommand() { return new SqlCommand(); }
        internal override IDbCommand CreateCommand(string commandText, IDbConnection connection) { return new SqlCommand(commandText, connection as SqlConnection); }

        internal override IDbDataAdapter CreateDataAdapter() { return new SqlDataAdapter(); }

        internal override IDbTransaction CreateTransaction(IDbConnection myDbConnection) { return myDbConnection.BeginTransaction(); }

        internal override IDataReader CreateDataReader(IDbCommand myDbCommand) { return myDbCommand.ExecuteReader(CommandBehavior.CloseConnection); }

        internal override object GetOutputValue(IDbCommand concreteDbCommand, string OutputName) { return (concreteDbCommand as SqlCommand).Parameters[OutputName].Value; }
    }

    /// <summary>
    /// 描述: SQLite数据库操作类工厂类
    /// </summary>
    internal class SQLiteFactory : AbstractDatabaseFactory
    {
        internal override IDbConnection CreateConnection() { return new System.Data.SQLite.SQLiteConnection(); }
        internal override IDbConnection CreateConnection(string strConn)
        {
            return new System.Data.SQLite.SQLiteConnection() { ConnectionString = new System.Data.SQLite.SQLiteConnectionStringBuilder() { DataSource = strConn }.ToString() };
        }

        internal override IDbCommand CreateCommand() { return new System.Data.SQLite.SQLiteCommand(); }
        internal override IDbCommand CreateCommand(string commandText, IDbConnection connection) { return new System.Data.SQLite.SQLiteCommand(commandText, connection as System.Data.SQLite.SQLiteConnection); }

        internal override IDbDataAdapter CreateDataAdapter() { return new System.Data.SQLite.SQLiteDataAdapter(); }

        internal override IDbTransaction CreateTransaction(IDbConnection myDbConnection) { return myDbConnection.BeginTransaction(); }

        internal override IDataReader CreateDataReader(IDbCommand myDbCommand) { return myDbCommand.ExecuteReader(CommandBehavior.CloseConnection); }

        internal override object GetOutputValue(IDbCommand concreteDbCommand, string OutputName) { return (concreteDbCommand as System.Data.SQLite.SQLiteCommand).Parameters[OutputName].Value; }

        internal void CreateSQLiteDatabase(string SQLitePath)
        {
            System.Data.SQLite.SQLiteConnection.CreateFile(SQLitePath);
        }
    }
}
