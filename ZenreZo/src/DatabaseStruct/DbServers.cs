/*
 * Names the supported database kinds; a value's name, matched ignoring case, picks the provider
 * factory, and Start matches none.
 */
using System.ComponentModel;

namespace ZenreZo.DatabaseStruct
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DbServers
    {
        [Description("错误")]
        Start = 1,
        SQLServer = 2,
        Oledb = 3,
        Odbc = 4,
        Oracle = 5,
        SQLite = 6
    }
}
