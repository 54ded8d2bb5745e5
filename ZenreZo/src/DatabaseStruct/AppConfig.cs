/*
 * An empty class whose only member is a public parameterless constructor.
 */
using System.Data.SQLite;

namespace ZenreZo.DatabaseStruct
{
    public class AppConfig
    {
        #region 成员变量

        public AppConfig() { }

        #endregion
    }
}
