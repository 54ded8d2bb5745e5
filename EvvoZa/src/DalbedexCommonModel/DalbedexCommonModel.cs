using Foundation;
using System.Collections.Generic;

namespace DalbedexCommonModel
{
    /// <summary>
    /// One entry of a code or language list.
    /// </summary>
    public class COKeyValue_sub : LKModel
    {
        public string key;
        public string value;
    }

    /// <summary>
    /// 查询码表 (codeclass, e.g. "REGIONDM")
    /// </summary>
    public class COSearchCodeAndCodedesc_InParam : LKModel
    {
        public string codeclass;
    }

    public class COSearchCodeAndCodedesc_OutParam : LKModel
    {
        public List<COKeyValue_sub> data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 按区域查询 lx "01" 语言 / "02" 国际区号
    /// </summary>
    public class COGetLanguageByRegion_InParam : LKModel
    {
        public string lx;
        public string region;
    }

    public class COGetLanguageByRegion_OutParam : LKModel
    {
        public List<COKeyValue_sub> data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 获取最新版本
    /// </summary>
    public class COGetCZuiXinBanBen_InParam : LKModel
    {
        public string version;
    }

    public class COGetMsgCode_InParam : LKModel
    {
        public string version;
    }

    /// <summary>
    /// status "991" forced update / "992" optional update; data is the title, configDownload "Align;text".
    /// </summary>
    public class COGetCZuiXinBanBen_OutParam : LKModel
    {
        public string data;
        public string exeDownload;
        public string configDownload;
        public string status;
        public string url;
    }

    /// <summary>
    /// 获取阿里语音token
    /// </summary>
    public class COGetALiYuYintoken_InParam : LKModel
    {
    }

    public class COGetALiYuYintoken_Data : LKModel
    {
        public string token;
    }

    public class COGetALiYuYintoken_OutParam : LKModel
    {
        public COGetALiYuYintoken_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 科目对应的语音识别 appKey (key 科目, value appKey)
    /// </summary>
    public class COGetKMLanguage_InParam : LKModel
    {
    }

    public class COGetKMLanguage_OutParam : LKModel
    {
        public List<COKeyValue_sub> list;
        public string isSuccess;
        public string msgCode;
    }
}
