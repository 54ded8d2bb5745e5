/*
 * Keeps the client's service addresses in a string-keyed dictionary behind a lazily created shared
 * instance. The constructor fills in defaults and then applies an optional override from
 * appSettings through UseServer; the indexer reads entries by key.
 */
using System.Collections.Generic;
using System.Configuration;

namespace EvvoZa
{
    public class SeverGlobal
    {
        public const string BUCKETVIDEO = "wkzz-video";
        public const string BUCKETDOC = "wkzz-doc";
        public const string BUCKETOTHER = "wkzz-other";

        public const string AliUrl = "oss-cn-beijing.aliyuncs.com/";

        static SeverGlobal severGlobal;
        public static SeverGlobal Current 
        {
            get
            {
                if(severGlobal == null)
                {
                    severGlobal = new SeverGlobal();
                }
                return severGlobal;
            }
        }
        public Dictionary<string, string> Urls = new Dictionary<string, string>();
        /// <summary>
        /// Add throws on a duplicate key, so each key appears only once here; later changes assign
        /// through the key, as UseServer does.
        /// </summary>
        public SeverGlobal()
        {
            Urls.Add("backstage", "http://teacher.example");
            Urls.Add("host", "https://mgate.example");
            Urls.Add("shared", "https://mgate.example");
            Urls.Add("hostkafka", "https://mgate.example"); // read by HttpRequest.execute<T, M>
            Urls.Add("text", "生产环境");
            Urls.Add("bucketVideo", BUCKETVIDEO);
            Urls.Add("bucketDoc", BUCKETDOC);
            Urls.Add("bucketOther", BUCKETOTHER);
            Urls.Add("cdnVideo", "file.example");
            Urls.Add("teacherWeb", "https://teacher.example/");
            // The program's config file (appSettings "BackendServer") may point the client at another server.
            string server = ConfigurationManager.AppSettings["BackendServer"];
            if (!string.IsNullOrEmpty(server))
            {
                UseServer(server);
            }
        }

        /// <summary>
        /// Points every address the client calls (API, backstage, teacher web pages, video CDN) at one server.
        /// </summary>
        public void UseServer(string server)
        {
            // Trimming first keeps the joins exact: for a server that ends in "/", host gets the
            // value without the slash and teacherWeb gets exactly one.
            server = server.TrimEnd('/');
            Urls["host"] = server;
            Urls["hostkafka"] = server;
            Urls["backstage"] = server;
            Urls["teacherWeb"] = server + "/";
            // The Uri constructor throws when the string is not an absolute URI. Authority keeps
            // the host and any non-default port and drops the scheme and path.
            Urls["cdnVideo"] = new System.Uri(server).Authority; // read as "http://" + cdnVideo
        }
        public string this[string str]
        {
            get
            {
                // Throws KeyNotFoundException for any key the constructor did not add.
                return Urls[str];
            }
        }
    }
}
