/*
 * Keeps the lists of lesson records behind one shared controller and draws them page by page into
 * a grid of item controls. Local records come from SqlModel rows, and each row is mapped to a
 * lukeModel that keeps its raw row in sqlData. Server records come back through HandlerResult,
 * which refills DataSever and DataServerNum under a lock on DataSever. Intial must run first,
 * because it stores the grid (centerCtrl) and pager (cPageChg1) that Render and showDataIni draw
 * into. After that, ChgShowType, SearchMyWk and DeleteSome reload the data and repaint the first
 * page. Before any list is read, ckeckVideoCobination merges the separate audio and video files of
 * each flagged record with ffmpeg and writes the new sizes back to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using SytaRo;
using JalraTro;
using Foundation;
using LukeDetailModel;
using RalviRex;
using EvreDor;
using EvdaVo.Global;
using log4net;
using System.Diagnostics;
using EvdaVo.Contrlers.Opter;
using EvdaVo.Fun;
using EvdaVo.Cotrols.PorpCtrls;
using Luke.ToolUtil;

namespace EvdaVo.Contrlers.DealContrls
{
    public partial class MyLukeCtrl
    {
        /// <summary>
        /// Built eagerly when the class loads, so Current normally returns this instance, and the
        /// null check in Current is only a fallback.
        /// </summary>
        private static MyLukeCtrl mylukectrl = new MyLukeCtrl();
        /// <summary>
        /// Replaced as a whole by every LoadLocal call, never edited in place except by Delete.
        /// Sorted newest first by createtime.
        /// </summary>
        public List<lukeModel> DataLocal = new List<lukeModel>();
        /// <summary>
        /// Also the lock object for GetPages, GetPagesNew and HandlerResult. It is cleared and
        /// refilled in place, never reassigned, so every lock uses the same instance.
        /// </summary>
        public volatile List<lukeModel> DataSever = new List<lukeModel>();
        /// <summary>
        /// Total record count reported by the server in its last successful reply. GetNumNew and
        /// GetNumQuerryNew return it for the SEVER view, so it can be larger than DataSever.Count,
        /// which holds only one page.
        /// </summary>
        public int DataServerNum = 0;

        /// <summary>
        /// Subset of DataLocal whose wkmc contains the last search text. QueryData rebuilds it, and
        /// it holds the same object references as DataLocal, so Delete can remove an entry from
        /// both lists.
        /// </summary>
        public List<lukeModel> DataLocalquery = new List<lukeModel>();
        public List<lukeModel> DataSeverquery = new List<lukeModel>();
        int NumofSevers = 0;//接口所查询的总记录数
        /// <summary>
        /// Grid of item controls and pager that Intial stores. Render, showDataIni and
        /// changeMenustyle dereference them, so those calls need Intial to have run first.
        /// </summary>
        private CLukeItemShow centerCtrl = null;
        private CPageChg cPageChg1 = null;
        /// <summary>
        /// Current view (local or server) and filter. ChgShowType and ChgShowTypeSub update them,
        /// and Show, ShowNew and refreshMyWkBases read them.
        /// </summary>
        private LukeType lukeType = LukeType.LOCAL;
        private LukeShowType lukeShowType= LukeShowType.ALL;
        List<MyWkBase> myWkBases = new List<MyWkBase>();
        private MyWkDetailBase myWkDetailBase = new MyWkDetailBase();
        /// <summary>
        /// True while a non-empty search is active. It makes paging read the query lists and makes
        /// ChgShowType re-run the search instead of reloading plainly.
        /// </summary>
        bool isQuerry = false;
        string querystring = "";
        /// <summary>
        /// Path given to Intial, kept so that later reloads call LoadLocal with the same value.
        /// </summary>
        string localpath = "";
        /// <summary>
        /// Starts at -1 and is set to 0 by Intial and ChgShowTypeSub whenever the first page is
        /// shown again.
        /// </summary>
        int currentindex = -1;

        /// <summary>
        /// Returns the shared instance. The constructor is private, so this is the only way callers
        /// reach the controller.
        /// </summary>
        public static MyLukeCtrl Current
        {
            get
            {
                if (mylukectrl == null) mylukectrl = new MyLukeCtrl();
                return MyLukeCtrl.mylukectrl;
            }
        }

        private MyLukeCtrl()
        {


        }

        /// <summary>
        /// Reads every row from SqlModel.query and builds a lukeModel for each one. If UploadQueue
        /// already holds a model for that id, the row data is copied onto that model, so its queue
        /// state survives the reload. A row must have the keys id, wkmc, spfm, zsc, xd, nj, km,
        /// cjsj, gkfw, zt, zjml, zsd and bq, or the dictionary indexer throws.
        /// </summary>
        public void LoadLocal(string Path)
        {
            List<lukeModel> ltemp = new List<lukeModel>();
            List<Dictionary<string, string>> LstData = SqlModel.query("id", "");
            for (int i = 0; i < LstData.Count; i++)
            {
                Dictionary<string, string> item = LstData[i];

                // Looks up a queued model for this id. When there is none, a new empty model is
                // used below.
                lukeModel queModel = UploadQueue.uploadModel.getQueueModel(item["id"]);

                lukeModel queModel1 = queModel != null ? queModel : new lukeModel();

                RalviRex.HOSearchMyWkxxList_Rows_sub md = new RalviRex.HOSearchMyWkxxList_Rows_sub();

                md.id = item["id"];
                md.wkmc = item["wkmc"];
                md.wkfm = item["spfm"];
                md.zsc = item["zsc"];
                md.xd = item["xd"];
                md.nj = item["nj"];
                md.km = item["km"];
                md.createtime = item["cjsj"];
                md.gkfw = item["gkfw"];
                md.zt = item["zt"];

                // IniDir is optional in a row, so it is copied only when the column is present.
                // Otherwise a reused queue model keeps its earlier value.
                if (item.Keys.Contains(sql_zd.IniDir))
                {
                    queModel1.IniDir = item[sql_zd.IniDir];
                }

                // The zjml column text is parsed with a fixed prefix into a single dictionary.
                // Only its title entry is used, and an empty name is used when there is no title.
                Dictionary<string, string> zjmldyc = SqlModel.stringToChildDictionary("zjml✡" + item["zjml"]);
                if (zjmldyc.ContainsKey("title"))
                {
                    md.jczjmlmc = zjmldyc["title"];
                }
                else
                {
                     md.jczjmlmc = "";
                }

                List<HOZsdList_sub> hOZsdList_subs = new List<HOZsdList_sub>();
                // The zsd column parses to a list of dictionaries. Entries without a title key are
                // skipped, so the resulting zsdList can be shorter than the parsed list. The bq
                // column below is handled the same way.
                List<Dictionary<string, string>> jhOZsdList_subs = SqlModel.stringToListForDictionary(item["zsd"]);
                for (int j = 0; j < jhOZsdList_subs.Count; j++)
                {
                    Dictionary<string, string> itemB = jhOZsdList_subs[j];
                    if (itemB.ContainsKey("title"))
                    {
                        HOZsdList_sub hOZsdList_sub = new HOZsdList_sub();
                        hOZsdList_sub.zsdmc = itemB["title"];
                        hOZsdList_subs.Add(hOZsdList_sub);
                    }
                }
                md.zsdList = hOZsdList_subs;

                List<HOBqList_sub> hOBqList_subs = new List<HOBqList_sub>();
                List<Dictionary<string, string>> hOBqLists = SqlModel.stringToListForDictionary(item["bq"]);
                for (int j = 0; j < hOBqLists.Count; j++)
                {
                    Dictionary<string, string> itemB = hOBqLists[j];
                    if (itemB.ContainsKey("title"))
                    {
                        HOBqList_sub hobq = new HOBqList_sub();
                        hobq.bqmc = itemB["title"];
                        hOBqList_subs.Add(hobq);
                    }
                }
                md.bqList = hOBqList_subs;

                // The raw row stays on the model as sqlData, because BroadShow and the player read
                // file keys from it later.
                queModel1.sqlData = item;
                queModel1.data = md;
                queModel1.isLocal = true;
                queModel1.id = item["id"];

                ltemp.Add(queModel1);
            }
            if (ltemp.Count > 0)
            {
                // Negating CompareTo sorts by createtime string in descending order, so rows whose
                // cjsj text sorts later come first.
                ltemp.Sort((lukeModelItem1, lukeModelItem2) =>
                {
                    int i = -lukeModelItem1.data.createtime.CompareTo(lukeModelItem2.data.createtime);
                    return i;
                });
            }
            DataLocal = ltemp;
        }

        /// <summary>
        /// Asks for up to 2000 rows for the login id in one request. The reply is handled by
        /// HandlerResult, which replaces DataSever.
        /// </summary>
        public void LoadSever(string loginid)
        {
            HOSearchMyWkxxList_InParam inparam = new HOSearchMyWkxxList_InParam();
            inparam.loginid = loginid;
            inparam.rows = 2000.ToString();
            // HandlerResult is generic, so it is bound here to the output type of this request
            // before being wrapped in the handler delegate.
            handler<HOSearchMyWkxxList_OutParam> reqHandler = new handler<HOSearchMyWkxxList_OutParam>(HandlerResult<HOSearchMyWkxxList_OutParam>);
            LukeHomeAPI.searchMyWkxxList(inparam, reqHandler);
        }



        /// <summary>
        /// Same request as LoadSeverNewf, but with page, page size and a wkmc filter, and it runs
        /// on a thread-pool thread through the delegate's BeginInvoke, so the caller returns at
        /// once. The result arrives later through HandlerResult.
        /// </summary>
        public void LoadSeverNew(string loginid, string page, string rows, string wkmc)
        {
            new Action(() =>
            {
                HOSearchMyWkxxList_InParam inparam = new HOSearchMyWkxxList_InParam();
                inparam.loginid = loginid;
                inparam.rows = rows;
                inparam.page = page;
                inparam.wkmc = wkmc;
                handler<HOSearchMyWkxxList_OutParam> reqHandler = new handler<HOSearchMyWkxxList_OutParam>(HandlerResult<HOSearchMyWkxxList_OutParam>);
                LukeHomeAPI.searchMyWkxxList(inparam, reqHandler);
            }).BeginInvoke(null, null);
        }


        /// <summary>
        /// Sends the request on the calling thread. ChgShowType runs it inside its own worker, so
        /// the worker does not move on to ChgShowTypeSub until searchMyWkxxList returns.
        /// </summary>
        public void LoadSeverNewf(string loginid, string page, string rows, string wkmc)
        {
            HOSearchMyWkxxList_InParam inparam = new HOSearchMyWkxxList_InParam();
            inparam.loginid = loginid;
            inparam.rows = rows;
            inparam.page = page;
            inparam.wkmc = wkmc;
            handler<HOSearchMyWkxxList_OutParam> reqHandler = new handler<HOSearchMyWkxxList_OutParam>(HandlerResult<HOSearchMyWkxxList_OutParam>);
            LukeHomeAPI.searchMyWkxxList(inparam, reqHandler);
        }
        /// <summary>
        /// Returns the items at positions begin to end, including both ends, from the full list or
        /// the query list of the chosen view. When the list is shorter than end+1, it stops at the
        /// last item. For example, with 5 items, begin 3 and end 5, the check num &gt; end fails,
        /// so it returns items 3 and 4. An empty list gives an empty result.
        /// </summary>
        public List<lukeModel> GetPages(LukeType lukeType, int begin, int end,bool isquery=false)
        {
            List<lukeModel> lukeModels = new List<lukeModel>();
            int num = 0;
            // num is taken from the local lists first. The SEVER branch overwrites it inside the
            // lock with the count of the server lists.
            if (isquery)
                num = DataLocalquery.Count;
            else
                num = DataLocal.Count;
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    #region 获取手机那数据
                    if (num > end)
                    {
                        if (!isquery)
                            for (int i = begin; i <= end; i++)
                            {
                                lukeModels.Add(DataLocal[i]);
                            }
                        else
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                lukeModels.Add(DataLocalquery[i]);
                            }
                        }
                    }
                    else
                    {
                        if (!isquery)
                        {
                            if (num != 0)
                            {
                                for (int i = begin; i < num; i++)
                                {
                                    lukeModels.Add(DataLocal[i]);
                                }
                            }
                        }
                        else
                        {


                            if (num != 0)
                            {
                                for (int i = begin; i < num; i++)
                                {
                                    lukeModels.Add(DataLocalquery[i]);
                                }
                            }
                        }

                    }
                    #endregion
                    break;
                case LukeType.SEVER:

                    // Taking the lock keeps HandlerResult from clearing and refilling DataSever
                    // while this page is being copied out.
                    lock (DataSever)
                    {
                        if (isquery)
                            num = DataSeverquery.Count;
                        else
                            num = DataSever.Count;

                        #region 获取云库数据
                        if (num > end)
                        {

                            if (!isquery)
                                for (int i = begin; i <= end; i++)
                                {
                                    lukeModels.Add(DataSever[i]);
                                }
                            else
                            {
                                for (int i = begin; i <= end; i++)
                                {

                                    lukeModels.Add(DataSeverquery[i]);

                                }
                            }
                        }
                        else
                        {

                            if (!isquery)
                            {
                                if (num != 0)
                                {
                                    for (int i = begin; i < num; i++)
                                    {
                                        lukeModels.Add(DataSever[i]);
                                    }
                                }
                            }
                            else
                            {
                                if (num != 0)
                                {
                                    for (int i = begin; i < num; i++)
                                    {
                                        lukeModels.Add(DataSeverquery[i]);
                                    }
                                }
                            }


                        }
                        #endregion
                    }
                    break;
                default:
                    break;
            }
            return lukeModels;
        }

        /// <summary>
        /// Pages the local lists exactly as GetPages does. For the server view it does no index
        /// paging: it sends a new request for this page and returns a copy of what DataSever holds
        /// at that moment. begin and end are not used in that branch.
        /// </summary>
        public List<lukeModel> GetPagesNew(LukeType lukeType, int begin, int end,int page,bool isquery=false)
        {
            List<lukeModel> lukeModels = new List<lukeModel>();
            int num = 0;
            if (isquery)
                num = DataLocalquery.Count;
            else
                num = DataLocal.Count;
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    #region 获取手机那数据
                    if (num > end)
                    {
                        if (!isquery)
                            for (int i = begin; i <= end; i++)
                            {
                                lukeModels.Add(DataLocal[i]);
                            }
                        else
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                lukeModels.Add(DataLocalquery[i]);
                            }
                        }
                    }
                    else
                    {
                        if (!isquery)
                        {
                            if (num != 0)
                            {
                                for (int i = begin; i < num; i++)
                                {
                                    lukeModels.Add(DataLocal[i]);
                                }
                            }
                        }
                        else
                        {


                            if (num != 0)
                            {
                                for (int i = begin; i < num; i++)
                                {
                                    lukeModels.Add(DataLocalquery[i]);
                                }
                            }
                        }

                    }
                    #endregion
                    break;
                case LukeType.SEVER:
                    // A page below 1 sends no request and returns an empty list for the server
                    // view.
                    if (page >= 1)
                    {
                        lock (DataSever)
                        {
                            num = this.DataServerNum;

                            MyWkBase myWkDetailBase = new MyWkList();
                            // The page size sent to the server is fixed at 3 rows, which matches
                            // the three-item page ShowNew(0, 2, 1) shows. During a search, the
                            // stored querystring is sent as the wkmc filter.
                            if(!isquery)
                            {
                                // LoadSeverNew only queues the request, so the copy below does not
                                // wait for this reply. Its result replaces DataSever later through
                                // HandlerResult.
                                LoadSeverNew(SytaRo.Config.Current.LoginID, page + "", "3", "");
                            }
                            else
                            {
                                LoadSeverNew(SytaRo.Config.Current.LoginID, page + "", "3", querystring);
                            }
                           

                            for (int i=0;i< DataSever.Count;i++)
                            {
                                lukeModels.Add(DataSever[i]);
                            }

                        }
                    }
                    
                    break;
                default:
                    break;
            }
            return lukeModels;
        }






        #region 获取数量
        /// <summary>
        /// Counts the items held in memory: for SEVER this is only the rows of the last reply. Any
        /// other view value returns -1.
        /// </summary>
        public int GetNum(LukeType lukeType)
        {
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    return DataLocal.Count;
                case LukeType.SEVER:
                    return DataSever.Count;
                default:
                    break;
            }
            return -1;
        }
        /// <summary>
        /// Like GetNum, but for SEVER it returns the server's reported total, which is what a pager
        /// needs to work out how many pages exist.
        /// </summary>
        public int GetNumNew(LukeType lukeType)
        {
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    return DataLocal.Count;
                case LukeType.SEVER:
                    return DataServerNum;
                default:
                    break;
            }
            return -1;
        }
        #endregion
        /// <summary>
        /// Filters local items by a case-sensitive Contains on wkmc, and asks the server for page 1
        /// with 3 rows filtered by the same text. The server reply lands in DataSever through
        /// HandlerResult, not in DataSeverquery.
        /// </summary>
        public void QueryData(string qurystring)
        {
            DataLocalquery = new List<lukeModel>();
            #region 本地数据
            // Items are added in DataLocal order, so the query list stays sorted newest first.
            if (DataLocal != null && DataLocal.Count > 0)
            {
                foreach (var item in DataLocal)
                {
                    if (item.data.wkmc.Contains(qurystring))
                    {
                        DataLocalquery.Add(item);
                    }
                }
            }
            #endregion
            #region 云库数据
            LoadSeverNew(SytaRo.Config.Current.LoginID, Convert.ToString(1), Convert.ToString(3), qurystring);
            #endregion
        }
        #region 搜索数量
        /// <summary>
        /// Counts the in-memory query lists. Any other view value returns -1.
        /// </summary>
        public int GetNumQuerry(LukeType lukeType)
        {
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    return DataLocalquery.Count;
                case LukeType.SEVER:
                    return DataSeverquery.Count;
                default:
                    break;
            }
            return -1;
        }
        /// <summary>
        /// For SEVER this returns DataServerNum, which the last filtered request set to the
        /// server's count of matches.
        /// </summary>
        public int GetNumQuerryNew(LukeType lukeType)
        {
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    return DataLocalquery.Count;
                case LukeType.SEVER:
                    return DataServerNum;
                default:
                    break;
            }
            return -1;
        }
        #endregion
        /// <summary>
        /// Removes the item by reference from the view's full list and, when it is not empty, from
        /// its query list. An item that is not present leaves both lists unchanged.
        /// </summary>
        public void Delete(lukeModel data, LukeType lukeType)
        {
            if (lukeType == LukeType.LOCAL)
            {
                DataLocal.Remove(data);
                if (DataLocalquery.Count > 0)
                    DataLocalquery.Remove(data);
            }
            else
            {
                DataSever.Remove(data);
                if (DataSeverquery.Count > 0)
                    DataSeverquery.Remove(data);
            }
        }
        public void Add(String lkID, LukeType lukeType)
        {

        }
        public void Modify(lukeModel data)
        {

        }
        public void Modify(String lkID, LukeStatus lukeStatus)
        {

        }



        #region  接口方法

        /// <summary>
        /// Runs when the search request completes, under the same lock that the paging methods
        /// take. A null result only logs to the console and keeps the old data. An unsuccessful
        /// reply changes nothing.
        /// </summary>
        private void HandlerResult<T>(T result, Error error) where T : HOSearchMyWkxxList_OutParam
        {
            lock (DataSever)
            {
                if (result == null)
                {
                    Console.WriteLine("服务器不在线!");
                }
                else if (result != null && result.isSuccess.ToLower() == "true")
                {
                    #region 移除所有云数据
                    // Clears DataSever in place instead of assigning a new list, because the list
                    // itself is the lock object and other code holds references to it.
                    for (int i = DataSever.Count - 1; i >= 0; i--)
                    {
                        DataSever.RemoveAt(i);
                    }
                    #endregion
                    // Rows are ordered newest first by createtime, matching the order of the local
                    // list.
                    List<HOSearchMyWkxxList_Rows_sub> tempquries = result.rows.OrderByDescending(o => o.createtime).ToList();

                    foreach (var item in tempquries)
                    {
                        lukeModel data = new lukeModel();
                        data.isLocal = false;
                        data.data = item;
                        DataSever.Add(data);
                    }
                    #region 获取服务器总数据，记录数
                    // Convert.ToInt32 needs total to be a number. NumofSevers below uses TryParse
                    // instead, so it becomes 0 when total cannot be parsed.
                    DataServerNum = Convert.ToInt32(result.total);
                    #endregion

                    #region 
                    NumofSevers = 0;
                    int.TryParse(result.total, out NumofSevers);
                    #endregion
                }
            }

        }




        #endregion

        /// <summary>
        /// ChgTypeHandler is raised by ChgShowTypeSub with a ChgShowType object as sender and null
        /// event args.
        /// </summary>
        public event EventHandler QueryResultHander;
        public event EventHandler ChgTypeHandler;
        /// <summary>
        /// Counts local items whose id is not null.
        /// </summary>
        int selectNoId()
        {
            int num = 0;
            foreach (var item in this.DataLocal)
            {
                if (item.id != null)
                {
                    num++;
                }
            }
            return num;
        }
        #region 视图显示
        /// <summary>
        /// 初始化显示
        /// </summary>
        public int Intial(CLukeItemShow centerCtrl, string Path, CPageChg cpageChg)
        {

            ckeckVideoCobination();



            this.centerCtrl = centerCtrl;
            this.cPageChg1 = cpageChg;
            MyWkBase myWkDetailBase = new MyWkList();
            LoadLocal(Path);
            localpath = Path;
            this.isQuerry = false;
            this.lukeType = LukeType.LOCAL;
            this.lukeShowType = LukeShowType.ALL;
            int riCount = GetNumNew(lukeType);
            currentindex = 0;
            // Re-enables every item control in the grid, whatever state it was left in before this
            // call.
            for (int i = 0; i < this.centerCtrl.cLukeItems.Count; i++)
            {
                centerCtrl.cLukeItems[i].Enabled = true;
            }
            ShowNew(0, 2, 1);


            return riCount;
        }


        /// <summary>
        /// Builds a detail loader for the lesson id and returns the model it fills. BroadShow uses
        /// this to get the file ids for server items.
        /// </summary>
        public lukeDetailModel getWkxq(string wkid)
        {
            MyWkDetailBase myWkDetailBase = new MyWkDetail();
            ((MyWkDetail)myWkDetailBase).LoadDetail(wkid);
            return myWkDetailBase.DataDetailModel;
        }

        /// <summary>
        /// Loads the detail for the id and copies its fields into the same row type the list uses,
        /// so a server lesson can be shown like a list entry. sqlData gets only the spwj and zmwj
        /// file ids, so spwjxx and zmwjxx must be present in the detail.
        /// </summary>
        public lukeModel getWkxqRelate(string wkid)
        {
            lukeModel lukeModel = new lukeModel();
            MyWkDetailBase dd = new MyWkDetail();
            ((MyWkDetail)dd).LoadDetail(wkid);
            HOGetWkxxById_Data wkxx = dd.DataDetailModel.data;

            RalviRex.HOSearchMyWkxxList_Rows_sub j = new RalviRex.HOSearchMyWkxxList_Rows_sub();

            lukeModel.id = wkxx.id;
            lukeModel.isLocal = false;

            j.id = wkxx.id;
            j.wkfm = wkxx.wkfm;
            j.wkmc = wkxx.wkmc;
            j.xd = wkxx.xd;
            j.nj = wkxx.nj;
            j.km = wkxx.km;
            j.createtime = wkxx.createtime;
            j.gkfw = wkxx.gkfw;
            j.zt = wkxx.zt;
            j.loginid = wkxx.loginid;
            j.sfdzm = wkxx.sfdzm;
            j.zsc = wkxx.spwjxx.zsc;
            j.jczjmlmc = wkxx.jczjmlmc;
            j.bqList = wkxx.bqList;
            j.zsdList = wkxx.zsdList;
            j.tjxx = wkxx.tjxx;
            lukeModel.data = j;

            Dictionary<string, string> myitem = new Dictionary<string, string>();

            myitem["spwj"] = wkxx.spwjxx.wjid;
            myitem["zmwj"] = wkxx.zmwjxx.wjid;

            lukeModel.sqlData = myitem;

            return lukeModel;
        }

        /// <summary>
        /// Switches the view and reloads. When a search is active, it re-runs SearchMyWk with the
        /// stored text instead. The local reload is synchronous, while the server reload runs on a
        /// thread-pool thread that calls LoadSeverNewf and then ChgShowTypeSub.
        /// </summary>
        public void ChgShowType(LukeType lukeType, LukeShowType lukeSType)
        {
            this.lukeType = lukeType;
            this.lukeShowType = lukeSType;
            if (this.isQuerry)
            {
                this.SearchMyWk(this.querystring, new EventArgs());
            }
            else
            {
                if (lukeType == LukeType.LOCAL)
                {
                    this.LoadLocal(this.localpath);
                    this.ChgShowTypeSub(lukeType, lukeSType);
                }
                else
                {
                    // ChgShowTypeSub is called from this worker thread. Its drawing reaches the UI
                    // thread through Render, which marshals with Invoke.
                    new Action(() =>
                    {
                        LoadSeverNewf(SytaRo.Config.Current.LoginID, "1", "3", "");
                        this.ChgShowTypeSub(lukeType, lukeSType);
                    }).BeginInvoke(null, null);
                }
            }
        }



        /// <summary>
        /// Resets to the first page, redraws it and raises ChgTypeHandler with the new type and
        /// item count. If no handler is subscribed, it sets the type fields and returns without
        /// redrawing.
        /// </summary>
        public void ChgShowTypeSub(LukeType lukeType, LukeShowType lukeSType)
        {
            this.lukeType = lukeType;
            this.lukeShowType = lukeSType;
            if (ChgTypeHandler != null)
            {
                ChgShowType oo = new ChgShowType();
                oo.lukeType = lukeType;
                oo.lukeSType = lukeSType;
                // The count comes from the query counters while a search is active, so the pager
                // sees the number of matches rather than the full total.
                if (this.isQuerry)
                {
                    oo.Num = GetNumQuerryNew(lukeType);
                }
                else
                {
                    oo.Num = GetNumNew(lukeType);
                }
                currentindex = 0;
                ShowNew(0, 2, 1);
                ChgTypeHandler(oo, null);
            }
        }


        /// <summary>
        /// Its signature matches EventHandler, so it can be subscribed directly, with the search
        /// text passed as the sender. An empty string ends search mode. Any other text runs
        /// QueryData and then redraws through ChgShowTypeSub.
        /// </summary>
        public void SearchMyWk(object query, EventArgs e)
        {
            // Reloads the current view first, so the local filter in QueryData runs over fresh
            // rows.
            this.refreshMyWkBases();
            string querystring = query as string;
            this.querystring = querystring;
            if (querystring != "")
            {
                this.QueryData(querystring);
                this.isQuerry = true;
            }
            else
            {
                this.isQuerry = false;
            }
            this.ChgShowTypeSub(lukeType, lukeShowType);

        }


        /// <summary>
        /// Reloads only the current view: local rows synchronously, or page 1 of the server list, 3
        /// rows with no filter, in the background.
        /// </summary>
        public void refreshMyWkBases()
        {
            if (this.lukeType == LukeType.LOCAL)
            {
                this.LoadLocal(this.localpath);
            }
            else
            {
                LoadSeverNew(SytaRo.Config.Current.LoginID, "1", "3", "");
            }
        }
        /// <summary>
        /// Removes the item from the in-memory lists, then loads the MylukeList store and deletes
        /// it there too. Finally it reloads and redraws the current view through ChgShowType.
        /// </summary>
        public void DeleteSome(lukeModel lk)
        {

            if (lk.data.zt == "01")
            {
                this.Delete(lk, lukeType);
            }
            else
            {
                this.Delete(lk, lukeType);
            }
            MylukeList mylukeList = new MylukeList("");
            mylukeList.Load();
            mylukeList.DeleteSome((Myluke)lk.data);

            this.ChgShowType(lukeType, lukeShowType);
        }


        /// <summary>
        /// Draws items begin to end, including both ends, through GetPages, from the query lists
        /// while a search is active.
        /// </summary>
        public void Show(int begin, int end)
        {
            if (!isQuerry)
                Render(GetPages(lukeType, begin, end, false));
            else
                Render(GetPages(lukeType, begin, end, true));
        }

       

        /// <summary>
        /// Draws through GetPagesNew. For the server view this also sends a request for the given
        /// page.
        /// </summary>
        public void ShowNew(int begin, int end, int page)
        {
                 Render(GetPagesNew(lukeType, begin, end, page, isQuerry));
        
        }
        


        /// <summary>
        /// 点击播放让外部播放视频
        /// </summary>
        public void BroadShow(CPicMvPrew mvprew,lukeModel data)
        {
            // Server items have no local row, so the detail is fetched to build sqlData with the
            // video, cover and content file ids the player reads.
            if (data.isLocal == false)
            {
                lukeDetailModel cuData = MyLukeCtrl.Current.getWkxq(data.data.id);
                Dictionary<string, string> myitem = new Dictionary<string, string>();
                myitem["spwj"] = cuData.data.spwjxx.wjid;
                myitem["zmwj"] = cuData.data.zmwjxx.wjid;
                myitem["ypnrsfwk"] = cuData.data.ypnrsfwk;
                // The Key_Sfbhrw entry is set to "0" for both local and server items before the
                // player is initialized. For local items it overwrites the entry in the existing
                // row dictionary.
                myitem[CenterCtrl.Key_Sfbhrw] = "0";
                data.sqlData = myitem;
            }
            else
            {
                data.sqlData[CenterCtrl.Key_Sfbhrw] = "0";
            }


            // The player opens as a modeless form, so this method returns right away. Its close
            // handler clears the preview's IsShow flag later.
            FDalbedexPlay fLukePlay = new FDalbedexPlay();
            fLukePlay.Initial(data);
            // Only the most recent preview is remembered, so the close handler of an earlier
            // player acts on the preview passed to the latest call.
            this.mvprew = mvprew;
           
            fLukePlay.Show();
            fLukePlay.TopMost = false;
            fLukePlay.FormClosed += FLukePlay_FormClosed;
        }
       CPicMvPrew mvprew;
        /// <summary>
        /// Runs when a player form closes and turns off the IsShow flag of the stored preview, if
        /// there is one.
        /// </summary>
        private void FLukePlay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(mvprew!=null)
            {
                mvprew.IsShow = false;
            }
        }
        /// <summary>
        /// Marshals drawing onto the grid's UI thread, because it is called from thread-pool
        /// workers as well as from the UI thread.
        /// </summary>
        void Render(List<lukeModel> showdata)
        {
            try
            {
                centerCtrl.Invoke(new Action(() =>
                    {
                        showDataIni(showdata);

                    }));
            }
            catch (Exception ex)
            {
                try { 
                // If invoking through the grid fails, it tries once more through the main form. A
                // second failure is caught and ignored, so nothing is drawn.
                CenterCtrl.Current._fmain.Invoke(new Action(() =>
               {
                   showDataIni(showdata);
               }));
                }
                catch (Exception)
                {
                     
                }
            }
        }
        /// <summary>
        /// Fills the first showdata.Count item controls and hides the rest, so the grid must hold
        /// at least as many items as the page size. The two table layouts switch between a list
        /// layout and an empty-state layout that shows placeholder labels, an image and the
        /// goMakeLuke control.
        /// </summary>
        void showDataIni(List<lukeModel> showdata)
        {
            if (showdata != null && showdata.Count > 0)
            {
                cPageChg1.Visible = true;
                for (int i = 0; i < showdata.Count; ++i)
                {
                    centerCtrl.cLukeItems[i].Visible = true;
                    centerCtrl.cLukeItems[i].initial(showdata[i]);

                }
                for (int i = showdata.Count; i < centerCtrl.cLukeItems.Count; ++i)
                {
                    centerCtrl.cLukeItems[i].Visible = false;
                }
                this.centerCtrl.Refresh();
                this.centerCtrl.BringToFront();
                TableLayoutPanel tableLayoutPanel2 = centerCtrl.tableLayoutPaneltemp1;
                TableLayoutPanel tableLayoutPanel1 = centerCtrl.tableLayoutPaneltemp2;
                // A row 1 height of 0 means the empty-state layout set by the else branch is in
                // place, so the list layout is rebuilt. Otherwise the current layout is left as it
                // is.
                if (tableLayoutPanel2.RowStyles[1].Height == 0)
                {
                    Control tableLayoutPanel3 = tableLayoutPanel1.Controls["tableLayoutPanel3"];
                    Control panel1 = tableLayoutPanel3.Controls["panel1"];
                    Control labelblank1 = panel1.Controls["labelblank1"];
                    Control labelblank2 = panel1.Controls["labelblank2"];
                    Control labelblank3 = panel1.Controls["labelblank3"];
                    Control pictureBox1 = tableLayoutPanel1.Controls["pictureBox1"];
                    Control goMakeLuke = tableLayoutPanel1.Controls["goMakeLuke"];
                    labelblank1.Visible = false;
                    labelblank2.Visible = false;
                    labelblank3.Visible = false;
                    pictureBox1.Visible = false;
                    goMakeLuke.Visible = false;
                    tableLayoutPanel2.RowStyles.Clear();
                    // Alternates 8-pixel gaps with three 150-pixel rows, one for each item on a
                    // page, then a 400-pixel tail row.
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)8));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)150));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)8));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)150));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)8));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)150));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)8));
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)400));


                    tableLayoutPanel1.RowStyles.Clear();
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent,
                     (float)37.2549));
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent,
                      (float)62.7451));
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)30));
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,
                   (float)199));
                }

            }
            else
            {
                // With no data, every item is hidden and the first seven rows of tableLayoutPanel2
                // get height 0. That zero height is what the check on RowStyles[1] above looks
                // for.
                for (int i = 0; i < centerCtrl.cLukeItems.Count; ++i)
                {
                    centerCtrl.cLukeItems[i].Visible = false;
                }

                TableLayoutPanel tableLayoutPanel2 = centerCtrl.tableLayoutPaneltemp1;
                TableLayoutPanel tableLayoutPanel1 = centerCtrl.tableLayoutPaneltemp2;
                tableLayoutPanel2.RowStyles.Clear();
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)0));
                tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)963));


                tableLayoutPanel1.RowStyles.Clear();
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,
                     (float)100));
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,
                  (float)200));
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,
                 (float)40));
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,
               (float)472));
                Control tableLayoutPanel3 = tableLayoutPanel1.Controls["tableLayoutPanel3"];
                Control panel1 = tableLayoutPanel3.Controls["panel1"];
                Control labelblank1 = panel1.Controls["labelblank1"];
                Control labelblank2 = panel1.Controls["labelblank2"];
                Control labelblank3 = panel1.Controls["labelblank3"];
                Control pictureBox1 = tableLayoutPanel1.Controls["pictureBox1"];
                Control goMakeLuke = tableLayoutPanel1.Controls["goMakeLuke"];
                labelblank1.Visible = true;
                labelblank2.Visible = true;
                labelblank3.Visible = true;
                pictureBox1.Visible = true;
                goMakeLuke.Visible = true;
                // The pager is hidden only in the empty state. The branch above shows it again.
                cPageChg1.Visible = false;
            }
        }

        /// <summary>
        /// Marks the clicked item as selected. The sender must be a CLukeItem.
        /// </summary>
        void Item_Click(object sender, EventArgs e)
        {
            (sender as CLukeItem).IsSel = true;
        }

        #region 改变菜单栏样式
        /// <summary>
        /// Walks four parents up from the grid and finds the header controls by name. It resets all
        /// three menu labels to the normal color, then highlights LMenu2 and pictureBox3. Any
        /// missing control name makes a lookup return null, and the next access throws.
        /// </summary>
        public void changeMenustyle(string menuid)
        {
                #region 根据菜单控制颜色
                    Control controlTaret = this.centerCtrl.Parent.Parent.Parent.Parent;
                Control pHeader = controlTaret.Controls["pHeader"];
                
                    Control lmenu = pHeader.Controls["fRecordHead1"];
                    Control taher = lmenu.Controls["tblaout"];
                    Control LMenu0 = taher.Controls["LMenu0"];
                    Control LMenu1 = taher.Controls["LMenu1"];
                    Control LMenu2 = taher.Controls["LMenu2"];

                    Control pictureBox1 = taher.Controls["pictureBox1"];
                    Control pictureBox2 = taher.Controls["pictureBox2"];
                    Control pictureBox3 = taher.Controls["pictureBox3"];
                    LMenu0.ForeColor = GLobalRecord.NormalColor;//这里是所有的菜单颜色
                    LMenu1.ForeColor = GLobalRecord.NormalColor;
                    LMenu2.ForeColor = GLobalRecord.NormalColor;
                    (LMenu2 as System.Windows.Forms.Label).ForeColor = GLobalRecord.SelectColor;

                    pictureBox1.BackColor = Color.Transparent;
                    pictureBox2.BackColor = Color.Transparent;
                    pictureBox3.BackColor = GLobalRecord.SelectColor;

                    taher.Invalidate();
                #endregion
        }
        #endregion


        #endregion
        #region 视频检测是否合成


        /// <summary>
        /// Tries to open the file for reading with FileShare.None. Any failure returns true,
        /// including a missing file or a bad path, not only a file that another process holds open.
        /// </summary>
        public bool IsFileInUse(string fileName)
        {
            bool inUse = true;

            FileStream fs = null;
            try
            {

                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read,
                FileShare.None);

                inUse = false;
            }
            catch
            { }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用
        }



        /// <summary>
        /// Merges a wav track into an mp4 in the background. It returns without doing anything
        /// unless both files exist, neither is in use and no temporary file from an earlier merge
        /// is left in the folder.
        /// </summary>
        public void MergeWavAndMp4(string wav, string mp4, string tmpNoExe)
        {
            if (!File.Exists(mp4))
            {
                return;
            }
            if (!File.Exists(wav))
            {
                return;
            }
            if (IsFileInUse(wav))
            {
                return;
            }
            if (IsFileInUse(mp4))
            {
                return;
            }
            string dir = Path.GetDirectoryName(mp4);
            // The temporary name is the base name plus tmpAd.mp4. For spwj abc.mp4, tmpNoExe is
            // abc, so the file is abctmpAd.mp4. If that file exists, a merge is already running or
            // waiting to be finalized.
            if (File.Exists(Path.Combine(dir, tmpNoExe + "tmpAd.mp4")))
            {
                return;
            }

            #region wav 和 mp4 开始合并
            Console.WriteLine(" ===========》 wav 和 mp4 开始合并");


            string vfilename = Path.GetFileName(mp4);
            string adfilename = Path.GetFileName(wav);

            FileInfo fi = new FileInfo(mp4);
            // The original video is renamed to the temporary name, so ffmpeg can write the merged
            // result under the original mp4 name.
            fi.MoveTo(Path.Combine(dir, tmpNoExe + "tmpAd.mp4"));
            Task task = new Task(() =>
            {
                string ffmpegexe = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                ProcessStartInfo psi = new ProcessStartInfo(ffmpegexe);
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                // File names in the arguments are relative, so the working directory is set to the
                // folder, using its short-path form.
                psi.WorkingDirectory = VideoOpter.GetShortPath(dir);
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardInput = true;
                // The video stream is copied unchanged and the wav is encoded as aac. The output
                // file is the original video file name.
                psi.Arguments = string.Format("-i \"{0}\" -i \"{1}\" -c:v copy -c:a aac -strict experimental \"{2}\"", tmpNoExe + "tmpAd.mp4", adfilename, vfilename);
                Process p = new Process();
                p.StartInfo = psi;
                p.EnableRaisingEvents = true;
                bool merged = false;
                try
                {
                    p.Start();
                    // This blocks only the task's worker thread. A failed encode restores the
                    // original video name and skips the completion scan.
                    p.WaitForExit();
                    merged = p.ExitCode == 0;
                }
                catch (Exception)
                {
                }
                // On failure, any partial output is deleted and the temporary file is moved back
                // to the original name, so the next check can try again.
                if (!merged)
                {
                    if (File.Exists(mp4))
                    {
                        File.Delete(mp4);
                    }
                    File.Move(Path.Combine(dir, tmpNoExe + "tmpAd.mp4"), mp4);
                    return;
                }

                Console.WriteLine(" ===========》 wav 和 mp4 合并成功");
                // Calling the check again now finds the mp4, the wav and the temporary file all
                // present, so it finalizes this record's sizes, cover and duration.
                ckeckVideoCobination();

                // The reload is passed to this class's Invoke, because this code runs on the
                // task's thread.
                Invoke(new Action(() => { MyLukeCtrl.Current.ChgShowType(LukeType.LOCAL, LukeShowType.ALL); }));
            });
            task.Start();
            #endregion
        }
        /// <summary>
        /// Handles every database row whose sphczt is "1". When the merged mp4, the wav and the
        /// temporary file all exist and are free, it finalizes the record. Otherwise it asks
        /// MergeWavAndMp4 to start the merge, and that method returns early if its checks fail.
        /// </summary>
        public void ckeckVideoCobination()
        {
            List<Dictionary<string, string>> llml = SqlModel.query("id", "");
            for (int i = 0; i < llml.Count; ++i)
            {
                Dictionary<string, string> item = llml[i];
                string sfbhrw = item["sphczt"];
                if ("1" == sfbhrw)
                {
                    string iniPath = item[sql_zd.IniDir];
                    // Takes the text before the first dot of the video file name, so a.b.mp4 gives
                    // a.
                    string tmpNoExe = item[sql_zd.spwj].Split('.')[0];
                    string mpfile = Path.Combine(iniPath, Config.Current.LoginID, item[sql_zd.ml], item[sql_zd.spwj]);
                    string wavfile = Path.Combine(iniPath, Config.Current.LoginID, item[sql_zd.ml], item[sql_zd.ypwj]);
                    string tmpfile = Path.Combine(iniPath, Config.Current.LoginID, item[sql_zd.ml], tmpNoExe + "tmpAd.mp4");
                    if (File.Exists(mpfile) && File.Exists(wavfile) && File.Exists(tmpfile))
                    {

                        if (!IsFileInUse(mpfile)
                            && !IsFileInUse(wavfile)
                            && !IsFileInUse(tmpfile)
                            )
                        {

                            Dictionary<string, string> updatedata = new Dictionary<string, string>();
                            // Clearing sphczt in the update means this row is not handled again by
                            // later checks.
                            updatedata["sphczt"] = "";

                            string tmpfilef = tmpNoExe + "_copy.mp4";//文件copy 用于显示时间

                            string tmpfilepathf = Path.Combine(iniPath, Config.Current.LoginID, item[sql_zd.ml], tmpfilef);//文件copy 用于显示时间

                            string tmpfilepathfm = Path.Combine(iniPath, Config.Current.LoginID, item[sql_zd.ml], item[sql_zd.spfm]);//copy 文件封面

                            // Writes a _copy.mp4 duplicate of the merged video, overwriting any
                            // earlier copy.
                            File.Copy(mpfile, tmpfilepathf, true);

                            // The video's last frame is saved as the cover under the spfm file
                            // name, and its size is counted below.
                            Image img = VideoOpter.GetVideoLastImg(mpfile);
                            img.Save(tmpfilepathfm);
                            img.Dispose();

                            // An empty size string for the wav counts as 0. The cover and video
                            // sizes are parsed directly, so they must be numeric.
                            string sizeofytwj = lukeModel.GetFileSizeToString(wavfile);
                            long wjdxstr = 0;
                            if (sizeofytwj != "")
                            {
                                wjdxstr = long.Parse(sizeofytwj);
                            }
                            // For example, with wav 1000, cover 200 and video 5000, the total
                            // without an attachment is 6200. With a 300-byte attachment it is
                            // 6500.
                            long sizeoffm = long.Parse(lukeModel.GetFileSizeToString(tmpfilepathfm));
                            long sizeofcpwj = long.Parse(lukeModel.GetFileSizeToString(mpfile));
                            long wjdx = 0;

                            #region 文件大小【视频+Wav+封面+资料】

                            string sizeofzmwj = item[sql_zd.zmwj];
                            string sizeofsfyzmwj = item[sql_zd.sfyzm];
                            // The attachment is counted when there is an attachment name and its
                            // flag is "1"; otherwise the total is audio, cover and video alone.
                            if (sizeofzmwj != null && sizeofzmwj.Length > 0 && "1" == sizeofsfyzmwj)
                            {
                                // This check repeats the flag test of the outer condition, so it
                                // is always true here.
                                if ("1" == sizeofsfyzmwj)
                                {
                                    string path = Path.Combine(iniPath, Config.Current.LoginID, item[sql_zd.ml], item[sql_zd.zmwj]);
                                    long sizeofytwjzm = long.Parse(lukeModel.GetFileSizeToString(path));
                                    wjdx = wjdxstr + sizeofytwjzm + sizeoffm + sizeofcpwj;
                                }

                            }
                            else
                            {
                                wjdx = wjdxstr + sizeoffm + sizeofcpwj;
                            }


                            updatedata[sql_zd.wjdx] = wjdx.ToString();



                            #endregion

                            #region save 视频是频时间
                            // The duration is read with the bundled ffmpeg. zsc is written only
                            // when the value is greater than 60. Otherwise the stored zsc stays as
                            // it was.
                            string ffmpegexe = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                            long hourtime = VideoOpter.GetShowTime(ffmpegexe, mpfile);
                            if (hourtime > 60)
                                updatedata["zsc"] = hourtime.ToString();
                            
                            #endregion

                            // One update per finalized record writes the cleared flag, the total
                            // size and, if set, the duration.
                            SqlModel.update(item[sql_zd.id], updatedata);
                            updatedata.Clear();
                            updatedata = null;

                            Console.WriteLine("合成成功");
                        }
                    }
                    else
                    {
                        MergeWavAndMp4(wavfile, mpfile, tmpNoExe);
                    }
                }

            }
            llml.Clear();
            llml = null;
        }
        #endregion




    }
}

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 视图状态枚举类型
    /// </summary>
    public enum LukeType
    {
        /// <summary>
        /// Selects which list is used: the local database rows or the server rows.
        /// </summary>
        LOCAL,
        SEVER
    }

    /// <summary>
    /// NONE is -1, so ALL and DRAFT take the values 0 and 1.
    /// </summary>
    public enum LukeShowType
    {
        NONE=-1,
        /// <summary>
        /// 全部微课
        /// </summary>
        ALL,
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT
    }
    /// <summary>
    /// 视频状态枚举类型
    /// </summary>
    public enum LukeStatus
    {
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT = 1,
        /// <summary>
        /// 已发布
        /// </summary>
        PUBLISHED = 2,
        /// <summary>
        /// 审核中
        /// </summary>
        AUDITING = 3,
        /// <summary>
        /// 已通过
        /// </summary>
        AUDITED = 4,
        /// <summary>
        /// 已退回
        /// </summary>
        BACK = 5
    }

    /// <summary>
    /// 微课操作类型
    /// </summary>
    public enum LukeOptEnum
    {
        /// <summary>
        /// Explicit values starting at 1, so 0 is not a defined member.
        /// </summary>
        DELETE = 1,
        ADD = 2,
        DEFAULT = 3
    }

    /// <summary>
    /// 同步视图状态枚举类型
    /// </summary>
    public enum LukeSyncType
    {
        /// <summary>
        /// Same two members as LukeType, kept as a separate type, so values of the two enums must
        /// be converted explicitly.
        /// </summary>
        LOCAL,
        SEVER
    }

    /// <summary>
    /// Same values as LukeShowType: NONE is -1, ALL is 0 and DRAFT is 1.
    /// </summary>
    public enum LukeSyncShowType
    {
        NONE=-1,
        /// <summary>
        /// 全部微课
        /// </summary>
        ALL,
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT
    }

    /// <summary>
    /// 同步视频状态枚举类型
    /// </summary>
    public enum LukeSyncStatus
    {
        /// <summary>
        /// 草稿
        /// </summary>
        DRAFT = 1,
        /// <summary>
        /// 已发布
        /// </summary>
        PUBLISHED = 2,
        /// <summary>
        /// 审核中
        /// </summary>
        AUDITING = 3,
        /// <summary>
        /// 已通过
        /// </summary>
        AUDITED = 4,
        /// <summary>
        /// 已退回
        /// </summary>
        BACK = 5
    }

    /// <summary>
    /// 同步操作类型
    /// </summary>
    public enum LukeSyncOptEnum
    {
        /// <summary>
        /// Same numbering as LukeOptEnum: DELETE 1, ADD 2, DEFAULT 3.
        /// </summary>
        DELETE = 1,
        ADD = 2,
        DEFAULT = 3
    }
}
