using System.Collections.Generic;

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
        public SeverGlobal()
        {
            Urls.Add("backstage", "http://teacher.example");
            Urls.Add("host", "https://mgate.example");
            Urls.Add("shared", "https://mgate.example");
            Urls.Add("text", "生产环境");
            Urls.Add("bucketVideo", BUCKETVIDEO);
            Urls.Add("bucketDoc", BUCKETDOC);
            Urls.Add("bucketOther", BUCKETOTHER);
            Urls.Add("cdnVideo", "file.example");
            Urls.Add("teacherWeb", "https://teacher.example/");
        }
        public string this[string str]
        {
            get
            {
                return Urls[str];
            }
        }
    }
}
