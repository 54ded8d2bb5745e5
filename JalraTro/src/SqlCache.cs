/*
 * Two serializable data holders: SqlCache pairs a cjsj string with a cache string, and SqlList
 * holds SqlCache entries in a list that starts empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalraTro
{
    [Serializable]
    public class SqlCache
    {
        public string cjsj = "";
        public string cache = "";

        public SqlCache()
        {

        }
    }

    [Serializable]
    public class SqlList
    {

        public List<SqlCache> sources = new List<SqlCache>();
        public SqlList()
        {

        }
    }
}
