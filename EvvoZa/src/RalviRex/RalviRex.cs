/*
 * Plain data types for request and response bodies: each call has an _InParam type paired with an
 * _OutParam type, and shared _sub and info types describe nested list items and file records.
 * Every class derives from LKModel and holds only public fields, with no logic. Nearly all fields
 * are strings, including paging values, totals and flags. Each _OutParam carries isSuccess and
 * msgCode strings next to its payload. That payload is a rows list, a data list, a single data
 * object or, for HOSavePlxx_OutParam, a string.
 */
using Foundation;
using System.Collections.Generic;

namespace RalviRex
{
    /// <summary>
    /// 获取多对多文库信息
    /// </summary>
    public class HOSearchSchoolWkxxList_InParam:LKModel
    {
        /// <summary>
        /// All sixteen fields are strings, rows and page included, so callers format numbers as
        /// text before sending.
        /// </summary>
        public string bqmc;
        public string gxdqbh;
        public string jczjmlid;
        public string km;
        public string lmid;
        public string loginid;
        public string nj;
        public string orderBy;
        public string sylmid;
        public string rows;
        public string sfjh;
        public string q;
        public string page;
        public string turn;
        public string xd;
        public string zsdid;
    }
    /// <summary>
    /// One element of HOSearchSchoolWkxxList_OutParam.rows; here bqmc and zsdmc are string lists,
    /// whereas the in-param's bqmc is a single string.
    /// </summary>
    public class HOSearchSchoolWkxxList_Rows_sub:LKModel
    {
        public List<string> bqmc;
        public string creatername;
        public string dzcs;
        public string kfsj_school;
        public string gkcs;
        public string id;
        public string jczjmlmc;
        public string km;
        public string nj;
        public string plcs;
        public string wkfm;
        public string zylx;
        public string wkmc;
        public string xd;
        public string zsc;
        public List<string> zsdmc;
    }
    public class HOSearchSchoolWkxxList_OutParam:LKModel
    {
        /// <summary>
        /// Two levels of key/value data: each HOFacetResults_sub has its own key and value plus an
        /// items list of HOItems_sub pairs.
        /// </summary>
        public List<HOFacetResults_sub> facetResults;
        /// <summary>
        /// A string, not a bool, so success is read by comparing text; the same holds for isSuccess
        /// in every _OutParam type in this file.
        /// </summary>
        public string isSuccess;
        public string msgCode;
        public string page;
        public List<HOSearchSchoolWkxxList_Rows_sub> rows;
        /// <summary>
        /// total and page are strings as well and need parsing before any arithmetic.
        /// </summary>
        public string total;
    }

    /// <summary>
    /// 获取标签推荐列表信息
    /// </summary>
    public class HOHqBqtjlbxx_InParam:LKModel
    {
        /// <summary>
        /// All three fields are strings; rows is text here as in the other in-params.
        /// </summary>
        public string param;
        public string rows;
        public string tjlx;
    }
    /// <summary>
    /// Carries the same bqid, bqlx and bqmc as HOBqList_sub, which adds px. The two are distinct
    /// types, so neither fits a list declared for the other.
    /// </summary>
    public class HOHqBqtjlbxx_Data_sub:LKModel
    {
        public string bqid;
        public string bqlx;
        public string bqmc;
    }
    public class HOHqBqtjlbxx_OutParam:LKModel
    {
        public List<HOHqBqtjlbxx_Data_sub> data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 获取评论列表
    /// 
    /// 描   述：前端获取文库评论信息列表
    /// </summary>
    public class HOGetPlxxList_InParam:LKModel
    {
        public string page;
        public string rows;
        public string wkid;
    }
    /// <summary>
    /// One element of HOGetPlxxList_OutParam.rows; all seventeen fields are strings.
    /// </summary>
    public class HOGetPlxxList_Rows_sub:LKModel
    {
        public string hfnr;
        public string hfrid;
        public string hfrname;
        public string hfrtx;
        public string hfsj;
        public string id;
        public string pbrid;
        public string pbsj;
        public string plnr;
        public string plrid;
        public string plrname;
        public string plrtx;
        public string plsj;
        public string qxpbrid;
        public string qxpbsj;
        public string sfnrsh;
        public string sfpb;
    }
    public class HOGetPlxxList_OutParam:LKModel
    {
        public string isSuccess;
        public string msgCode;
        public string page;
        public List<HOGetPlxxList_Rows_sub> rows;
        public string total;
    }

    /// <summary>
    /// 初始化云班空间文库库
    /// </summary>
    public class HOGetBkByOrgCode_InParam:LKModel
    {
        public string orgcode;
    }
    /// <summary>
    /// Declares no fields of its own, so the data object of HOGetBkByOrgCode_OutParam exposes only
    /// what LKModel defines.
    /// </summary>
    public class HOGetBkByOrgCode_Data:LKModel
    {
    }
    public class HOGetBkByOrgCode_OutParam:LKModel
    {
        public HOGetBkByOrgCode_Data data;
        public string isSuccess;
        public string msgCode;
    }

    public class HOSearchMyRelatedWkxxList_InParam:LKModel
    {
        public string loginid;
        /// <summary>
        /// Spelled pgae, so it does not share a name with the page field used by the other
        /// in-params.
        /// </summary>
        public string pgae;
        public string rows;
        public string wkid;
    }
    public class HOSearchMyRelatedWkxxList_Rows_sub:LKModel
    {
        public string id;
        public string wkfm;
        public string zsc;
        public string wkmc;
    }
    /// <summary>
    /// Unlike the other list results in this file, it has no page or total field, only rows and the
    /// two status strings.
    /// </summary>
    public class HOSearchMyRelatedWkxxList_OutParam:LKModel
    {
        public List<HOSearchMyRelatedWkxxList_Rows_sub> rows;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 获取图片信息
    /// 
    /// 描   述：wlv5图片文件查看/查看缩略图
    /// </summary>
    public class HOPtpwLoad_InParam:LKModel
    {
        public string loginid;
        public string orgcode;
        /// <summary>
        /// sfggb also appears in HOGetDqlmxx_InParam and HOGetDqlmxxPz_InParam.
        /// </summary>
        public string sfggb;
    }
    public class HOPtpwLoad_Data_sub:LKModel
    {
        public string tpcxsc;
        public string wjid;
        public string wjlx;
        public string zhhwjid;
        public string zhzt;
    }
    public class HOPtpwLoad_OutParam:LKModel
    {
        public List<HOPtpwLoad_Data_sub> data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 获取多对多文库信息
    /// </summary>
    public class HOSearchMyWkxxList_InParam:LKModel
    {
        public string loginid;
        public string page;
        public string rows;
        public string wkmc;
    }
    public class HOSearchMyWkxxList_Rows_sub:LKModel
    {
        /// <summary>
        /// bqList, ddxxList, gkfwList and zsdList nest the shared _sub types, and tjxx is a single
        /// HOTjxx; every other field is a string.
        /// </summary>
        public List<HOBqList_sub> bqList;
        public List<HODdxxList_sub> ddxxList;
        public string fbsj;
        public string createtime;
        public string zmwjid;
        public string ypnrsfwk;
        public string gkfw;
        public List<HOGkfwList_sub> gkfwList;
        public string id;
        public string jczjmlid;
        public string jczjmlmc;
        public string km;
        public string loginid;
        public string nj;
        public string sfdd;
        public string sfdzm;
        public string rwyy;
        public string zsc;
        public HOTjxx tjxx;
        public string wkfm;
        public string wkmc;
        public string xd;
        public List<HOZsdList_sub> zsdList;
        public string zt;
    }
    public class HOSearchMyWkxxList_OutParam:LKModel
    {
        public string isSuccess;
        public string msgCode;
        public string page;
        public List<HOSearchMyWkxxList_Rows_sub> rows;
        public string total;
    }
    /// <summary>
    /// 获取文库资源
    /// </summary>
    public class HOSearchMyWkxxListV2_InParam : LKModel
    {
        /// <summary>
        /// startTime and endTime are strings, so their format is whatever the caller writes into
        /// them.
        /// </summary>
        public string wkmc;
        public string loginid;
        public string zyly;
        public string zylx;
        public string startTime;
        public string endTime;
        public string page;
        public string rows;
        public string gkfw;
        public string zt;
    }
    /// <summary>
    /// Repeats every field of HOSearchMyWkxxList_Rows_sub and adds zylx, zyly, spwjxx and zmwjxx.
    /// The classes are separate, so a field added to one does not appear in the other.
    /// </summary>
    public class HOSearchMyWkxxListV2_Rows_sub : LKModel
    {
        public List<HOBqList_sub> bqList;
        public List<HODdxxList_sub> ddxxList;
        public string zylx;
        public string zyly;
        public string fbsj;
        public string createtime;
        public string zmwjid;
        public string ypnrsfwk;
        public string gkfw;
        public List<HOGkfwList_sub> gkfwList;
        public string id;
        public string jczjmlid;
        public string jczjmlmc;
        public string km;
        public string loginid;
        public string nj;
        public string sfdd;
        public string sfdzm;
        public string rwyy;
        public string zsc;
        public HOTjxx tjxx;
        public string wkfm;
        public HOSpwjxx spwjxx;
        public HOZmwjxx zmwjxx;
        public string wkmc;
        public string xd;
        public List<HOZsdList_sub> zsdList;
        public string zt;
    }
    public class HOSearchMyWkxxListV2_OutParam : LKModel
    {
        public string isSuccess;
        public string msgCode;
        public string page;
        public List<HOSearchMyWkxxListV2_Rows_sub> rows;
        public string total;
    }

    /// <summary>
    /// 获取文库详细信息
    /// 
    /// 描   述：详情查看
    /// </summary>
    public class HOGetWkxxById_InParam:LKModel
    {
        public string loginid;
        public string wkid;
    }
    /// <summary>
    /// Single-record payload: besides the list and HOTjxx members shared with the search rows, it
    /// nests HOSpwjxx, HOYpwjxx and HOZmwjxx file records and an fjList of HOFjList_sub.
    /// </summary>
    public class HOGetWkxxById_Data:LKModel
    {
        public List<HOBqList_sub> bqList;
        public List<HODdxxList_sub> ddxxList;
        public string fbsj;
        public string gkfw;
        public List<HOGkfwList_sub> gkfwList;
        public string id;
        public string createtime;
        public string jczjmlid;
        public string jczjmlmc;
        public string km;
        public string loginid;
        public string nj;
        public string rwyy;
        public string sfdd;
        public string sfpl;
        public string sfdzm;
        public string sfdz;
        public string skyy;
        public string fyyy;
        public string lzms;
        public HOSpwjxx spwjxx;
        public HOTjxx tjxx;
        public string wkfm;
        public string wkmc;
        public string xd;
        public string ypnrsfwk;
        public HOYpwjxx ypwjxx;
        public HOZmwjxx zmwjxx;
        public List<HOZsdList_sub> zsdList;
        public string wznr;
        public string zylx;
        public string zyly;
        public List<HOFjList_sub> fjList;
        public string zt;
    }
    public class HOGetWkxxById_OutParam:LKModel
    {
        /// <summary>
        /// data is one HOGetWkxxById_Data object, not a list.
        /// </summary>
        public HOGetWkxxById_Data data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 保存评论信息
    /// </summary>
    public class HOSavePlxx_InParam:LKModel
    {
        public string loginid;
        public string plnr;
        public string plxxid;
        public string type;
        public string wkid;
        /// <summary>
        /// The only non-string field among the _InParam types in this file: a list of
        /// HOPlfjList_sub entries sent with the request.
        /// </summary>
        public List<HOPlfjList_sub> plfjList;
    }
    public class HOSavePlxx_OutParam:LKModel
    {
        public string isSuccess;
        public string msgCode;
        /// <summary>
        /// data is a plain string here, unlike the object or list payloads of the other out-params.
        /// </summary>
        public string data;
    }

    /// <summary>
    /// 获取标签栏目信息
    /// </summary>
    public class HOGetDqlmxx_InParam:LKModel
    {
        public string dqbh;
        public string sydx;
        public string sfggb;
    }
    /// <summary>
    /// Same six fields as HOGetDqlmxxPz_Data_sub, declared as a separate type.
    /// </summary>
    public class HOGetDqlmxx_Data_sub:LKModel
    {
        public string lmid;
        public string lmmc;
        public string lmtb;
        public string lmwks;
        public string sjzsfscode;
        public string webzsfscode;
    }
    public class HOGetDqlmxx_OutParam:LKModel
    {
        public List<HOGetDqlmxx_Data_sub> data;
        public string isSuccess;
        public string msgCode;
    }

    /// <summary>
    /// 保存点赞信息
    /// 
    /// 描   述：文库保存点赞信息
    /// </summary>
    public class HOSaveDzxx_InParam:LKModel
    {
        public string loginid;
        public string wkid;
    }
    public class HOSaveDzxx_Data:LKModel
    {
        public string dzcs;
        public string sfdz;
    }
    public class HOSaveDzxx_OutParam:LKModel
    {
        public string isSuccess;
        public string msgCode;
        /// <summary>
        /// data is one HOSaveDzxx_Data whose dzcs and sfdz are both strings.
        /// </summary>
        public HOSaveDzxx_Data data;
    }

    /// <summary>
    /// 获取标签栏目信息
    /// </summary>
    public class HOGetDqlmxxPz_InParam:LKModel
    {
        /// <summary>
        /// Same three fields as HOGetDqlmxx_InParam; this pair of types repeats that shape as
        /// separate classes.
        /// </summary>
        public string dqbh;
        public string sydx;
        public string sfggb;
    }
    public class HOGetDqlmxxPz_Data_sub:LKModel
    {
        public string lmid;
        public string lmmc;
        public string lmtb;
        public string lmwks;
        public string sjzsfscode;
        public string webzsfscode;
    }
    public class HOGetDqlmxxPz_OutParam:LKModel
    {
        public List<HOGetDqlmxxPz_Data_sub> data;
        public string isSuccess;
        public string msgCode;
    }






    /// <summary>
    /// Leaf key/value pair, used in this file only inside HOFacetResults_sub.items.
    /// </summary>
    public class HOItems_sub : LKModel
    {
        public string key;
        public string value;
    }
    public class HOFacetResults_sub : LKModel
    {
        public string key;
        public string value;
        public List<HOItems_sub> items;
    }
    /// <summary>
    /// Element of the bqList field of HOSearchMyWkxxList_Rows_sub, HOSearchMyWkxxListV2_Rows_sub
    /// and HOGetWkxxById_Data.
    /// </summary>
    public class HOBqList_sub : LKModel
    {
        public string bqid;
        public string bqlx;
        public string bqmc;
        public string px;
    }
    /// <summary>
    /// Listed by the same three types through their ddxxList field.
    /// </summary>
    public class HODdxxList_sub : LKModel
    {
        public string ddnr;
        public string ddsj;
        public string id;
        public string wjid;
    }
    /// <summary>
    /// Its gkfw string shares a name with the gkfw string on the parent rows and data types, which
    /// hold both gkfw and a gkfwList of these.
    /// </summary>
    public class HOGkfwList_sub : LKModel
    {
        public string gxdqbh;
        public string sfpb;
        public string shzt;
        public string gkfw;
    }
    /// <summary>
    /// dzcs, gkcs and plcs also sit directly on HOSearchSchoolWkxxList_Rows_sub, while the other
    /// row types reach them through this nested object.
    /// </summary>
    public class HOTjxx : LKModel
    {
        public string dzcs;
        public string gkcs;
        public string plcs;
        public string lsgks;
    }
    public class HOZsdList_sub : LKModel
    {
        public string zsdid;
        public string zsdmc;
    }
    /// <summary>
    /// Same nine fields as HOZmwjxx; the two stay separate types, so a change to one does not carry
    /// over.
    /// </summary>
    public class HOSpwjxx : LKModel
    {
        public string sx;
        public string wjdx;
        public string wjfm;
        public string wjgs;
        public string wjid;
        public string wjlx;
        public string wjmc;
        public string zhzt;
        public string zsc;
    }
    public class HOZmwjxx : LKModel
    {
        public string sx;
        public string wjdx;
        public string wjfm;
        public string wjgs;
        public string wjid;
        public string wjlx;
        public string wjmc;
        public string zhzt;
        public string zsc;
    }
    /// <summary>
    /// Like HOSpwjxx and HOZmwjxx but without sx and zhzt; used in this file only by
    /// HOGetWkxxById_Data.ypwjxx.
    /// </summary>
    public class HOYpwjxx : LKModel
    {
        public string wjdx;
        public string wjfm;
        public string wjgs;
        public string wjid;
        public string wjlx;
        public string wjmc;
        public string zsc;
    }
    /// <summary>
    /// Element of HOGetWkxxById_Data.fjList. It carries its own wkid alongside the file fields it
    /// shares with HOSpwjxx, all of them except wjfm.
    /// </summary>
    public class HOFjList_sub : LKModel
    {
        public string sfyxxz;
        public string sfzzy;
        public string sx;
        public string wjdx;
        public string wjgs;
        public string wjid;
        public string wjlx;
        public string wjmc;
        public string wkid;
        public string zhzt;
        public string zsc;
    }
    /// <summary>
    /// Element of HOSavePlxx_InParam.plfjList, so it travels in a request body rather than a
    /// response.
    /// </summary>
    public class HOPlfjList_sub : LKModel
    {
        public string sx;
        public string wjid;
        public string wjmc;
    }

}
