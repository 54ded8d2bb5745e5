/*
 * Declares the request and response models for a set of video-editing endpoints, plus a static
 * class that posts each request and hands back the parsed response. Each endpoint pairs a
 * *_InParam, sent as the request, with a *_OutParam that the response text is deserialized into.
 * Some OutParams wrap a single *_Data object or a list of *_sub items. Every field is a string, a
 * nested model or a list, so counts, flags and times travel as text and must be parsed by the
 * caller. A caller builds the InParam, calls the matching static method, checks the callback's
 * error, and then reads the status fields of the OutParam.
 */
using Foundation;
using SytaRo;
using DalbedexUtility;
using System.Collections.Generic;

namespace AlteVia
{
    /// <summary>
    /// Request for shareWkxxById. Unset fields keep the C# default of null, so the caller fills
    /// loginid, wkid and gkfw before the call.
    /// </summary>
    public class VIShareWkxxById_InParam : LKModel{ 
                 public string loginid;
         public string wkid;
         public string gkfw;
    }



    /// <summary>
    /// Here data is a bare string. Other endpoints return data as an object or a list, so code that
    /// reads data has to match the type used by each endpoint.
    /// </summary>
    public class VIShareWkxxById_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }




    /// <summary>
    /// Request for getKmInfo, filtered by orgcode, nj and xd, all sent as text.
    /// </summary>
    public class VIGetKmInfo_InParam : LKModel{ 
                 public string orgcode;
         public string nj;
         public string xd;
    }




    /// <summary>
    /// Has the same code/codeclass/codedesc fields as VIKmlist_sub, VIKmlistld_sub and
    /// VIGetXdNjKmTree_Data_sub, but it is a separate type. A field added to one of them is not
    /// carried to the others, and instances cannot be assigned across types.
    /// </summary>
    public class VIGetKmInfo_Data_sub : LKModel{ 
                 public string code;
         public string codeclass;
         public string codedesc;
    }



    /// <summary>
    /// JsonString.Deserialize fills these fields from the response, so their names and types have
    /// to fit what getKmInfo returns.
    /// </summary>
    public class VIGetKmInfo_OutParam : LKModel{ 
                 public List<VIGetKmInfo_Data_sub> data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for hqZsdTreeByParam; km, orgcode and xd select the tree.
    /// </summary>
    public class VIHqZsdTreeByParam_InParam : LKModel{ 
                 public string km;
         public string orgcode;
         public string xd;
    }




    /// <summary>
    /// Root nodes of the hqZsdTreeByParam tree. Their children use the recursive VIChildren_sub, so
    /// the response sets the depth and any walk over it must recurse until children is null or
    /// empty.
    /// </summary>
    public class VIHqZsdTreeByParam_Data_sub : LKModel{ 
                 public string id;
         public string zsdmc;
         public List<VIChildren_sub> children;
    }


    
    /// <summary>
    /// xxsfypz appears only in this response, beside the usual isSuccess and msgCode.
    /// </summary>
    public class VIHqZsdTreeByParam_OutParam : LKModel{ 
                 public List<VIHqZsdTreeByParam_Data_sub> data;
         public string isSuccess;
         public string xxsfypz;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for revertAudioFileTransByIsi. revertFileTransByIsi takes the same wkid, yyFileId
    /// and language, plus km and translan.
    /// </summary>
    public class VIRevertAudioFileTransByIsi_InParam : LKModel{ 
                 public string language;
         public string wkid;
         public string yyFileId;
    }



    /// <summary>
    /// Holds the single wjid that the call returns. The caller reads it through OutParam.data,
    /// which may be absent when the call reports failure.
    /// </summary>
    public class VIRevertAudioFileTransByIsi_Data : LKModel{ 
                 public string wjid;
    }



    public class VIRevertAudioFileTransByIsi_OutParam : LKModel{ 
                 public VIRevertAudioFileTransByIsi_Data data;
         public string isSuccess;
         public string msgCode;
    }




    /// <summary>
    /// Request for getSchoolJczjml; it adds nj to the km/orgcode/xd filter used by
    /// hqZsdTreeByParam.
    /// </summary>
    public class VIGetSchoolJczjml_InParam : LKModel{ 
                 public string km;
         public string nj;
         public string orgcode;
         public string xd;
    }




    /// <summary>
    /// Root nodes of the getSchoolJczjml tree. Below the root, children use the same VIChildren_sub
    /// as the hqZsdTreeByParam tree. That type carries both trees' fields, so a node from this tree
    /// leaves zsdmc unset.
    /// </summary>
    public class VIGetSchoolJczjml_Data_sub : LKModel{ 
                 public string id;
         public string mlmc;
         public string zjmljb;
         public List<VIChildren_sub> children;
    }



    /// <summary>
    /// The data list holds only root nodes; deeper levels are reached through each node's children.
    /// </summary>
    public class VIGetSchoolJczjml_OutParam : LKModel{ 
                 public List<VIGetSchoolJczjml_Data_sub> data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for updateZmscrwStatus; sfwc is sent as a string, not a bool.
    /// </summary>
    public class VIUpdateZmscrwStatus_InParam : LKModel{ 
                 public string sfwc;
         public string wkid;
    }



    public class VIUpdateZmscrwStatus_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }




    public class VISaveWkxxST_InParam : LKModel{ 
                 public string loginid;
         public string stid;
         public string wkid;
    }



    /// <summary>
    /// Unlike every other OutParam in this file, this one has no isSuccess or msgCode. Success has
    /// to be read from status, code and message, so a shared isSuccess check does not work for
    /// saveWkxxST.
    /// </summary>
    public class VISaveWkxxST_OutParam : LKModel{ 
                 public string status;
         public string code;
         public string message;
         public string result;
         public string totalElements;
    }


    

    /// <summary>
    /// Request for saveHlsfile, linking fileId with zmId.
    /// </summary>
    public class VISaveHlsfile_InParam : LKModel{ 
                 public string fileId;
         public string zmId;
    }



    public class VISaveHlsfile_Data : LKModel{ 
                 public string wjid;
    }



    /// <summary>
    /// As with the revert calls, the result is one wjid wrapped in a data object.
    /// </summary>
    public class VISaveHlsfile_OutParam : LKModel{ 
                 public VISaveHlsfile_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Paging values page and rows are strings. Callers format numbers as text, for example page
    /// "1", and the server interprets them.
    /// </summary>
    public class VISearchMyRelatedWkxxList_InParam : LKModel{ 
                 public string loginid;
         public string page;
         public string rows;
         public string gxdqbh;
         public string wkid;
         public string sfxy;
    }




    /// <summary>
    /// Has the same five fields as VISearchRelatedWkxxList_Rows_sub but is a separate type, so rows
    /// from the two searches cannot be mixed in one typed list.
    /// </summary>
    public class VISearchMyRelatedWkxxList_Rows_sub : LKModel{ 
                 public string id;
         public string wkfm;
         public string zylx;
         public string wkmc;
         public string zsc;
    }



    /// <summary>
    /// page and total come back as text and must be parsed before any arithmetic. int.Parse throws
    /// if either is missing or not numeric.
    /// </summary>
    public class VISearchMyRelatedWkxxList_OutParam : LKModel{ 
                 public List<VISearchMyRelatedWkxxList_Rows_sub> rows;
         public string isSuccess;
         public string msgCode;
         public string page;
         public string total;
    }


    

    /// <summary>
    /// Nests a whole VIZmwjxx object, so its file fields travel inside this request rather than as
    /// top-level values.
    /// </summary>
    public class VISaveWkZmxx_InParam : LKModel{ 
                 public string loginid;
         public string wkid;
         public string sfdzm;
         public string ypnrsfwk;
         public string rwyy;
         public VIZmwjxx zmwjxx;
    }



    public class VISaveWkZmxx_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for deleteWkxxById, keyed by loginid and wkid.
    /// </summary>
    public class VIDeleteWkxxById_InParam : LKModel{ 
                 public string loginid;
         public string wkid;
    }



    public class VIDeleteWkxxById_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for getXdNjKmTree, filtered by orgcode and cxkm.
    /// </summary>
    public class VIGetXdNjKmTree_InParam : LKModel{ 
                 public string orgcode;
         public string cxkm;
    }




    /// <summary>
    /// Top level of a tree whose depth is fixed by the types: each entry has njlist of
    /// VINjlist_sub, and each of those holds two flat lists, kmlist and kmlistld. Unlike the
    /// VIChildren_sub trees, there is no recursion.
    /// </summary>
    public class VIGetXdNjKmTree_Data_sub : LKModel{ 
                 public string code;
         public string codeclass;
         public string codedesc;
         public List<VINjlist_sub> njlist;
    }



    public class VIGetXdNjKmTree_OutParam : LKModel{ 
                 public List<VIGetXdNjKmTree_Data_sub> data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// The largest request. It carries three lists, three file objects (VISpwjxx, VIYpwjxx,
    /// VIZmwjxx) with identical fields, zsdids as plain strings, and token inside the body. The
    /// file objects are separate types, so copying one into another has to go field by field.
    /// </summary>
    public class VISaveWkxx_InParam : LKModel{ 
                 public List<VIFjList_sub> fjList;
         public List<VIBqList_sub> bqList;
         public List<VIDdxxList_sub> ddxxList;
         public string gkfw;
         public string jczjmlid;
         public string km;
         public string loginid;
         public string wkid;
         public string nj;
         public string wkfm;
         public string rwyy;
         public string fyyy;
         public string skyy;
         public string sfdd;
         public string lzms;
         public string sfdzm;
         public VISpwjxx spwjxx;
         public string wkmc;
         public string xd;
         public string ypnrsfwk;
         public VIYpwjxx ypwjxx;
         public VIZmwjxx zmwjxx;
         public List<string> zsdids;
         public string cjsj;
         public string zt;
         public string sfdsf;
         public string token;
    }



    public class VISaveWkxx_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for revertFileTransByIsi; km and translan are the fields that the audio variant
    /// lacks.
    /// </summary>
    public class VIRevertFileTransByIsi_InParam : LKModel{ 
                 public string wkid;
         public string yyFileId;
         public string km;
         public string language;
         public string translan;
    }



    public class VIRevertFileTransByIsi_Data : LKModel{ 
                 public string wjid;
    }



    public class VIRevertFileTransByIsi_OutParam : LKModel{ 
                 public VIRevertFileTransByIsi_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for saveGkxx, carrying only loginid and wkid.
    /// </summary>
    public class VISaveGkxx_InParam : LKModel{ 
                 public string loginid;
         public string wkid;
    }



    public class VISaveGkxx_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Has the same gksc, gksj, loginid, sfwc, spgkly and wkid fields as VISaveGklsxx_InParam,
    /// which adds fjid and zylx. A value filled for one call can be copied into the other field by
    /// field.
    /// </summary>
    public class VIEndPlay_InParam : LKModel{ 
                 public string gksc;
         public string gksj;
         public string loginid;
         public string sfwc;
         public string spgkly;
         public string wkid;
    }



    public class VIEndPlay_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for getJxjdByOrg, filtered by km, nj and orgcode.
    /// </summary>
    public class VIGetJxjdByOrg_InParam : LKModel{ 
                 public string km;
         public string nj;
         public string orgcode;
    }




    /// <summary>
    /// Here data is one object, not a list. Its zsdxxList items are flat id/zsdmc pairs with no
    /// children, unlike the nodes of hqZsdTreeByParam.
    /// </summary>
    public class VIGetJxjdByOrg_Data : LKModel{ 
                 public string id;
         public string jssj;
         public string km;
         public string kssj;
         public string nj;
         public string xd;
         public string zjmlid;
         public string zjmlmc;
         public List<VIZsdxxList_sub> zsdxxList;
    }



    public class VIGetJxjdByOrg_OutParam : LKModel{ 
                 public VIGetJxjdByOrg_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Uses the same VIDdxxList_sub type as VISaveWkxx_InParam.ddxxList, so the same items can be
    /// sent by either call.
    /// </summary>
    public class VISaveWkDdxx_InParam : LKModel{ 
                 public List<VIDdxxList_sub> ddxxList;
         public string loginid;
         public string wkid;
    }



    public class VISaveWkDdxx_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for saveGklsxx; see VIEndPlay_InParam for the fields the two share.
    /// </summary>
    public class VISaveGklsxx_InParam : LKModel{ 
                 public string fjid;
         public string gksc;
         public string gksj;
         public string loginid;
         public string sfwc;
         public string spgkly;
         public string wkid;
         public string zylx;
    }



    public class VISaveGklsxx_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Same paging and filter fields as the "my" search, without loginid and sfxy.
    /// </summary>
    public class VISearchRelatedWkxxList_InParam : LKModel{ 
                 public string gxdqbh;
         public string page;
         public string rows;
         public string wkid;
    }




    public class VISearchRelatedWkxxList_Rows_sub : LKModel{ 
                 public string id;
         public string wkfm;
         public string wkmc;
         public string zsc;
         public string zylx;
    }



    /// <summary>
    /// Same shape as VISearchMyRelatedWkxxList_OutParam; page and total again need parsing.
    /// </summary>
    public class VISearchRelatedWkxxList_OutParam : LKModel{ 
                 public string isSuccess;
         public string msgCode;
         public string page;
         public List<VISearchRelatedWkxxList_Rows_sub> rows;
         public string total;
    }


    

    /// <summary>
    /// Request for selectZmwj; fileId, wkid and language are all required text values.
    /// </summary>
    public class VISelectZmwj_InParam : LKModel{ 
                 public string fileId;
         public string wkid;
         public string language;
    }



    /// <summary>
    /// Besides wjid, sfwc is returned as a string that the caller interprets.
    /// </summary>
    public class VISelectZmwj_Data : LKModel{ 
                 public string wjid;
         public string sfwc;
    }



    public class VISelectZmwj_OutParam : LKModel{ 
                 public VISelectZmwj_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Request for saveWkFbztById; zt is sent as text.
    /// </summary>
    public class VISaveWkFbztById_InParam : LKModel{ 
                 public string loginid;
         public string wkid;
         public string zt;
    }



    public class VISaveWkFbztById_OutParam : LKModel{ 
                 public string data;
         public string isSuccess;
         public string msgCode;
    }



    /// <summary>
    /// One recursive node type shared by both trees. zsdmc is used by hqZsdTreeByParam nodes, and
    /// mlmc and zjmljb by getSchoolJczjml nodes. A deep response gives deep recursion in any walker
    /// that descends through children.
    /// </summary>
    public class VIChildren_sub : LKModel{ 
                 public string id;
         public string zsdmc;
         public List<VIChildren_sub> children;
         public string mlmc;
         public string zjmljb;
    }



    /// <summary>
    /// Same seven fields as VISpwjxx and VIYpwjxx. Sizes and durations such as wjdx and zsc are
    /// strings.
    /// </summary>
    public class VIZmwjxx : LKModel{ 
                 public string wjdx;
         public string wjfm;
         public string wjgs;
         public string wjid;
         public string wjlx;
         public string wjmc;
         public string zsc;
    }



    /// <summary>
    /// Item of VINjlist_sub.kmlist; the field set matches VIKmlistld_sub.
    /// </summary>
    public class VIKmlist_sub : LKModel{ 
                 public string code;
         public string codeclass;
         public string codedesc;
    }


    
    /// <summary>
    /// Item of VINjlist_sub.kmlistld; it has the same shape as VIKmlist_sub but is a different
    /// type.
    /// </summary>
    public class VIKmlistld_sub : LKModel{ 
                 public string code;
         public string codeclass;
         public string codedesc;
    }


    

    /// <summary>
    /// Middle level of the getXdNjKmTree tree. It carries two subject lists that have to be read
    /// separately.
    /// </summary>
    public class VINjlist_sub : LKModel{ 
                 public string code;
         public string codeclass;
         public string codedesc;
         public List<VIKmlist_sub> kmlist;
         public List<VIKmlistld_sub> kmlistld;
    }



    /// <summary>
    /// Attachment entry for VISaveWkxx_InParam.fjList. It has no wjfm but adds sfyxxz and sfzzy, so
    /// it does not match the VIZmwjxx family.
    /// </summary>
    public class VIFjList_sub : LKModel{ 
                 public string sfyxxz;
         public string sfzzy;
         public string wjdx;
         public string wjgs;
         public string wjid;
         public string wjlx;
         public string wjmc;
         public string zsc;
    }


    
    /// <summary>
    /// Tag entry for VISaveWkxx_InParam.bqList; px is text like every other field.
    /// </summary>
    public class VIBqList_sub : LKModel{ 
                 public string bqid;
         public string bqlx;
         public string bqmc;
         public string px;
    }


    
    /// <summary>
    /// Shared by saveWkxx and saveWkDdxx; ddsj is a string and is not parsed here.
    /// </summary>
    public class VIDdxxList_sub : LKModel{ 
                 public string ddnr;
         public string ddsj;
         public string id;
         public string wjid;
    }


    
    /// <summary>
    /// Same fields as VIZmwjxx and VIYpwjxx, used only as VISaveWkxx_InParam.spwjxx.
    /// </summary>
    public class VISpwjxx : LKModel{ 
                 public string wjdx;
         public string wjfm;
         public string wjgs;
         public string wjid;
         public string wjlx;
         public string wjmc;
         public string zsc;
    }


    
    /// <summary>
    /// Same fields as VIZmwjxx and VISpwjxx, used only as VISaveWkxx_InParam.ypwjxx.
    /// </summary>
    public class VIYpwjxx : LKModel{ 
                 public string wjdx;
         public string wjfm;
         public string wjgs;
         public string wjid;
         public string wjlx;
         public string wjmc;
         public string zsc;
    }


    
    /// <summary>
    /// A flat node with no children list, used only inside VIGetJxjdByOrg_Data.
    /// </summary>
    public class VIZsdxxList_sub : LKModel{ 
                 public string id;
         public string zsdmc;
    }


    
    /// <summary>
    /// Each call posts the request object to a fixed path under /dalbedex/videoEditing and reports
    /// back through one callback. The callback always gets exactly one of a parsed response or an
    /// error, never both, so callers can branch on the error alone.
    /// </summary>
    public class DalbedexVideoEditingAPI
    { 
        
        /// <summary>
        /// Every method in this class follows the same pattern. It hands inParam, a fixed path that
        /// matches the method name, and "POST" to HttpRequest.execute, then turns the raw result
        /// into the typed OutParam inside the callback.
        /// </summary>
        public static void  shareWkxxById(VIShareWkxxById_InParam inParam, Foundation.handler<VIShareWkxxById_OutParam> action)
                { 
            // The lambda runs when HttpRequest.execute calls it back, so this method returns
            // before any response arrives.
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/shareWkxxById", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      // Without this return, action would run a second time with whatever the
                      // deserializer makes of the result.
                      return;
                  } 
                  // The server's isSuccess and msgCode are not inspected, so a failed call that
                  // still returns a body reaches action with a null error. The caller must check
                  // those fields.
                  action(JsonString.Deserialize< VIShareWkxxById_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The data list is passed on exactly as deserialized, with no filtering or sorting.
        /// </summary>
        public static void  getKmInfo(VIGetKmInfo_InParam inParam, Foundation.handler<VIGetKmInfo_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/getKmInfo", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIGetKmInfo_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The tree is returned whole; walking the VIChildren_sub levels is left to the caller.
        /// </summary>
        public static void  hqZsdTreeByParam(VIHqZsdTreeByParam_InParam inParam, Foundation.handler<VIHqZsdTreeByParam_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/hqZsdTreeByParam", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIHqZsdTreeByParam_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The wrapped data.wjid is passed on as is; reading it needs a null check on data.
        /// </summary>
        public static void  revertAudioFileTransByIsi(VIRevertAudioFileTransByIsi_InParam inParam, Foundation.handler<VIRevertAudioFileTransByIsi_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/revertAudioFileTransByIsi", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIRevertAudioFileTransByIsi_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Only root nodes sit in data; children are read from each node.
        /// </summary>
        public static void  getSchoolJczjml(VIGetSchoolJczjml_InParam inParam, Foundation.handler<VIGetSchoolJczjml_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/getSchoolJczjml", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIGetSchoolJczjml_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Returns once HttpRequest.execute has queued the call; the status update is known only in
        /// the callback.
        /// </summary>
        public static void  updateZmscrwStatus(VIUpdateZmscrwStatus_InParam inParam, Foundation.handler<VIUpdateZmscrwStatus_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/updateZmscrwStatus", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIUpdateZmscrwStatus_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The only call whose OutParam lacks isSuccess, so callers must judge success from status
        /// and code instead.
        /// </summary>
        public static void  saveWkxxST(VISaveWkxxST_InParam inParam, Foundation.handler<VISaveWkxxST_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveWkxxST", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveWkxxST_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Same flow as the other calls; the saved file's wjid arrives in data.
        /// </summary>
        public static void  saveHlsfile(VISaveHlsfile_InParam inParam, Foundation.handler<VISaveHlsfile_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveHlsfile", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveHlsfile_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// page and total in the result are text; callers parse them to decide on further pages.
        /// </summary>
        public static void  searchMyRelatedWkxxList(VISearchMyRelatedWkxxList_InParam inParam, Foundation.handler<VISearchMyRelatedWkxxList_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/searchMyRelatedWkxxList", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISearchMyRelatedWkxxList_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The nested zmwjxx object goes out inside inParam with the other fields.
        /// </summary>
        public static void  saveWkZmxx(VISaveWkZmxx_InParam inParam, Foundation.handler<VISaveWkZmxx_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveWkZmxx", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveWkZmxx_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Deletion is reported only through the callback; nothing here retries or confirms it.
        /// </summary>
        public static void  deleteWkxxById(VIDeleteWkxxById_InParam inParam, Foundation.handler<VIDeleteWkxxById_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/deleteWkxxById", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIDeleteWkxxById_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The fixed three-level tree is handed back as deserialized.
        /// </summary>
        public static void  getXdNjKmTree(VIGetXdNjKmTree_InParam inParam, Foundation.handler<VIGetXdNjKmTree_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/getXdNjKmTree", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIGetXdNjKmTree_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Sends the whole VISaveWkxx_InParam, including its nested lists and file objects, in one
        /// request.
        /// </summary>
        public static void  saveWkxx(VISaveWkxx_InParam inParam, Foundation.handler<VISaveWkxx_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveWkxx", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveWkxx_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Same flow as revertAudioFileTransByIsi, against its own path.
        /// </summary>
        public static void  revertFileTransByIsi(VIRevertFileTransByIsi_InParam inParam, Foundation.handler<VIRevertFileTransByIsi_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/revertFileTransByIsi", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIRevertFileTransByIsi_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Result data is a bare string, passed through unparsed.
        /// </summary>
        public static void  saveGkxx(VISaveGkxx_InParam inParam, Foundation.handler<VISaveGkxx_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveGkxx", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveGkxx_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The gksc and gksj values go out as the caller formatted them; no conversion happens
        /// here.
        /// </summary>
        public static void  endPlay(VIEndPlay_InParam inParam, Foundation.handler<VIEndPlay_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/endPlay", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIEndPlay_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// data is a single object in this response, not a list.
        /// </summary>
        public static void  getJxjdByOrg(VIGetJxjdByOrg_InParam inParam, Foundation.handler<VIGetJxjdByOrg_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/getJxjdByOrg", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VIGetJxjdByOrg_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Sends only the ddxxList with loginid and wkid, not the full VISaveWkxx_InParam record.
        /// </summary>
        public static void  saveWkDdxx(VISaveWkDdxx_InParam inParam, Foundation.handler<VISaveWkDdxx_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveWkDdxx", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveWkDdxx_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Same fields as endPlay plus fjid and zylx; each call posts to its own path.
        /// </summary>
        public static void  saveGklsxx(VISaveGklsxx_InParam inParam, Foundation.handler<VISaveGklsxx_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveGklsxx", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveGklsxx_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Needs no loginid, unlike searchMyRelatedWkxxList.
        /// </summary>
        public static void  searchRelatedWkxxList(VISearchRelatedWkxxList_InParam inParam, Foundation.handler<VISearchRelatedWkxxList_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/searchRelatedWkxxList", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISearchRelatedWkxxList_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// The result carries sfwc alongside wjid, both unparsed strings.
        /// </summary>
        public static void  selectZmwj(VISelectZmwj_InParam inParam, Foundation.handler<VISelectZmwj_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/selectZmwj", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISelectZmwj_OutParam>(result),null);
              }, "POST");
        }


        
        /// <summary>
        /// Last call in the class; zt is passed through as text, and the result follows the
        /// isSuccess and msgCode pattern.
        /// </summary>
        public static void  saveWkFbztById(VISaveWkFbztById_InParam inParam, Foundation.handler<VISaveWkFbztById_OutParam> action)
                { 
            HttpRequest.execute(inParam, "/dalbedex/videoEditing/saveWkFbztById", (result, error) =>{ 
                  if(error != null){ 
                      action(null, error);
                      return;
                  } 
                  action(JsonString.Deserialize< VISaveWkFbztById_OutParam>(result),null);
              }, "POST");
        }


        
    }
}
