/*
 * A singleton that fills a paged course list from one of two sources. The local source is the
 * database rows read through UpdateDatabaseHelper; the server source is
 * DalbedexHomeAPI.searchMyWkxxListV2. Intial must run first: it stores the content and pager
 * controls, finishes pending video/audio merges, loads the local list and shows page 1.
 * ChgShowType, SearchMyWk and DeleteSome then reload data and redisplay. Server replies arrive on
 * worker threads, refill DataSever under a lock on that list, and reach the UI through Render,
 * which marshals to the UI thread. The shared fields MicroCourseFileType, isQuerry and querystring
 * decide which list each page read uses. A separate path merges a recorded WAV into its MP4 with
 * ffmpeg, then writes the new size and duration back to the database.
 */
#region Using Directives

using DalbedexCommon;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Linq;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using JalraTro;
using RalviRex;
using SytaRo;
using Foundation;
using EvdaVo.Cotrols.DealCtrls;
using System.Windows.Forms;
using static EvdaVo.Core.Model.MicroCourseObject.MicroCourseModel;
using Action = System.Action;
using System.IO;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex.subCtrls;
using System.Diagnostics;
using EvreDor;
using MibeRa;
using LansaRix;
using VeldaVo;
using FenriVan;
using System.Runtime.CompilerServices;

#endregion

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// Holds all list state in one shared object; callers reach it through Instance because the
    /// constructor is private.
    /// </summary>
    public class MicroCourseCtrl
    {
        #region Constants & Statics

        /// <summary>
        /// Set once by Instance and never replaced, so every caller shares the same lists and
        /// controls.
        /// </summary>
        static MicroCourseCtrl _instance;

        /// <summary>
        /// Created lazily: the check inside the lock on syncObj stops two threads that both saw
        /// null from each building an instance.
        /// </summary>
        public static MicroCourseCtrl Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null) _instance = new MicroCourseCtrl();
                    }
                }
                return _instance;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Current source. LOCAL makes GetPages, GetNumNew and ShowNew read DataLocal or
        /// DataLocalquery; any other value takes the server branch.
        /// </summary>
        MicroCourseFileType MicroCourseFileType { get; set; } = MicroCourseFileType.LOCAL;

        /// <summary>
        /// Stored by ChgShowType and ChgShowTypeSub and passed out in MicroCourseDisplayData; the
        /// code here does not use it to filter items.
        /// </summary>
        MicroCourseDisplayType MicroCourseDisplayType { get; set; } = MicroCourseDisplayType.ALL;


        //本地数据，初始化调用一次
        public List<DalbedexModel> DataLocal { get; set; } = new List<DalbedexModel>();

        //本地查询数据，查询结果的内容
        public List<DalbedexModel> DataLocalquery { get; set; } = new List<DalbedexModel>();

        //服务器数据，
        public List<DalbedexModel> DataSeverquery { get; set; } = new List<DalbedexModel>();

        //服务器数据，获取后，自动加入该集合，只要顺序取一遍即可
        public volatile List<DalbedexModel> DataSever = new List<DalbedexModel>();
        /// <summary>
        /// Pager control, set by Intial; UcMicroCourseContentLayout hides it when a render has no
        /// items and shows it otherwise.
        /// </summary>
        UcPage UcPage { get; set; }

        //是否为查询
        bool isQuerry { get; set; } = false;

        //查询字段
        string querystring { get; set; } = string.Empty;

        //本地路径
        string localpath { get; set; } = string.Empty;

        /// <summary>
        /// Content control whose LukeItems show one page; Render dereferences it, so Intial must
        /// have set it before any render.
        /// </summary>
        UcMicroCourseContent UcMicroCourseContent { get; set; }

        /// <summary>
        /// Kept by BroadShow so FLukePlay_FormClosed can reset the preview after the player window
        /// closes.
        /// </summary>
        UcResourcePreview UcResourcePreview { get; set; }


        /// <summary>
        /// Page number last requested: -1 until Intial sets 0, set to the requested page by
        /// GetPagesSeverNew, and reported as QurySubPage after a server query.
        /// </summary>
        int currentindex { get; set; } = -1;

        /// <summary>
        /// Server total taken from result.total, which is the count of all matching records, not
        /// the rows in DataSever; GetNumNew and GetNumQuerryNew return it for the server source.
        /// </summary>
        public int DataServerNum { get; set; } = 0;

        /// <summary>
        /// Written next to DataServerNum from the same total; TryParse leaves 0 when the text is
        /// not a number, and failed replies reset it to 0.
        /// </summary>
        private int NumofSevers = 0;

        #endregion

        #region Events

        /// <summary>
        /// Raised nowhere in this class.
        /// </summary>
        public event EventHandler QueryResultHander;

        /// <summary>
        /// Raised by ChgShowTypeSub with a MicroCourseDisplayData as the sender and null event
        /// args.
        /// </summary>
        public event EventHandler ChgTypeHandler;
        /// <summary>
        /// Raised by HandlerResultRender after a server reply while isQuerry is set; the sender is
        /// a MicroCourseDisplayData carrying the page and total.
        /// </summary>
        public event EventHandler QuryChgHandler;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so Instance is the only way to get the object.
        /// </summary>
        MicroCourseCtrl()
        {

        }

        #endregion

        /// <summary>
        /// 本地加载资源
        /// </summary>
        public void LoadLocal(string Path)
        {
            // Built up fully before DataLocal is replaced, so readers see either the old list or
            // the new one, never a half-filled one.
            List<DalbedexModel> value = new List<DalbedexModel>();

            // Each row is a dictionary from column name to string. Of the keys read below, only
            // IniDir and ddxx are checked first; if any other is missing, the indexer throws
            // KeyNotFoundException.
            List<Dictionary<string, string>> SQLData = UpdateDatabaseHelper.QuerySQLDataList("id", "");
            for (int n = 0; n < SQLData.Count; n++)
            {
                //本地的数据文件
                Dictionary<string, string> dataItem = SQLData[n];
                // Uses the model UploadQueue returns for this id, or a new one when it returns
                // null; its SQLData, Data, isLocal and id are overwritten below either way.
                DalbedexModel ldata = DalbedexCommon.UploadQueue.Instance.GetModel(dataItem["id"]);
                DalbedexModel ldatanew = ldata == null ? new DalbedexModel() : ldata;
                // Maps the database columns onto the server row type, so local and server items
                // render through the same Data shape; spfm goes to wkfm and cjsj to createtime.
                HOSearchMyWkxxListV2_Rows_sub dataSub = new HOSearchMyWkxxListV2_Rows_sub()
                {

                    id = dataItem["id"],

                    wkmc = dataItem["wkmc"],

                    wkfm = dataItem["spfm"],

                    zsc = dataItem["zsc"],

                    xd = dataItem["xd"],

                    nj = dataItem["nj"],

                    km = dataItem["km"],

                    createtime = dataItem["cjsj"],

                    gkfw = dataItem["gkfw"],

                    zt = dataItem["zt"],

                    zylx = dataItem["zylx"],
                };
                // IniDir is optional; without it, MicroCourseInitialPath keeps whatever the model
                // already had.
                if (new List<string>(dataItem.Keys).Contains("IniDir"))
                {
                    ldatanew.MicroCourseInitialPath = dataItem["IniDir"];
                }
                //章节目录
                Dictionary<string, string> zjml = UpdateDatabaseHelper.StringToChildDictionary("zjml✡" + dataItem["zjml"]);

                // A zjml value without a title entry gives an empty jczjmlmc rather than null.
                dataSub.jczjmlmc = zjml.ContainsKey("title") ? zjml["title"] : string.Empty;

                //知识点List<HOZsdList_sub>
                List<HOZsdList_sub> zsdList = new List<HOZsdList_sub>();
                // Each parsed entry becomes one knowledge-point item; entries without a title key
                // are dropped, so the list can be shorter than the parsed list.
                List<Dictionary<string, string>> zsdStrList = UpdateDatabaseHelper.StringToListForDictionary(dataItem["zsd"]);
                for (int i = 0; i < zsdStrList.Count; i++)
                {
                    var zsd = zsdStrList[i];
                    if (zsd.ContainsKey("title"))
                    {
                        HOZsdList_sub dddd = new HOZsdList_sub()
                        {
                            zsdmc = zsd["title"]
                        };
                        zsdList.Add(dddd);
                    }
                }
                dataSub.zsdList = zsdList;
                //标签List<HOBqList_sub>

                List<HOBqList_sub> bqList = new List<HOBqList_sub>();
                // Same rule as zsd: only entries with a title key become tag items.
                List<Dictionary<string, string>> bqStrList = UpdateDatabaseHelper.StringToListForDictionary(dataItem["bq"]);
                for (int i = 0; i < bqStrList.Count; i++)
                {
                    var bq = bqStrList[i];
                    if (bq.ContainsKey("title"))
                    {
                        HOBqList_sub dddd = new HOBqList_sub()
                        {
                            bqmc = bq["title"]
                        };
                        bqList.Add(dddd);
                    }
                }
                dataSub.bqList = bqList;
                // Always set to an empty list first, so ddxxList is non-null even for rows with no
                // ddxx column.
                dataSub.ddxxList = new List<HODdxxList_sub>();
                if (new List<string>(dataItem.Keys).Contains("ddxx"))
                {
                    // Parsed with the sub-list helper. Each kept entry must have both id (stored
                    // as ddsj) and title (stored as ddnr); entries without title are skipped.
                    List<Dictionary<string, string>> ddxxStrList = UpdateDatabaseHelper.StringToSubListForDictionary(dataItem["ddxx"]);
                    for (int i = 0; i < ddxxStrList.Count; i++)
                    {
                        var ddxx = ddxxStrList[i];
                        if (ddxx.ContainsKey("title"))
                        {
                            HODdxxList_sub dddd = new HODdxxList_sub()
                            {
                                ddsj = ddxx["id"],
                                ddnr = ddxx["title"]
                            };
                            dataSub.ddxxList.Add(dddd);
                        }
                    }
                }
                // The raw row is kept on the model so later steps, such as BroadShow setting
                // sfbhrw, can read or add columns.
                ldatanew.SQLData = dataItem;
                ldatanew.Data = dataSub;
                ldatanew.isLocal = true;
                ldatanew.id = dataItem["id"];
                value.Add(ldatanew);
            }
            // Sorts by createtime as text, newest first by string order: the negated CompareTo
            // puts the larger string ahead, so "b" comes before "a".
            if (value.Count > 0)
            {
                value.Sort(new Comparison<DalbedexModel>(delegate (DalbedexModel lukeModelItem1, DalbedexModel lukeModelItem2)
                {
                    int result = -lukeModelItem1.Data.createtime.CompareTo(lukeModelItem2.Data.createtime);
                    return result;
                }));
            }
            // Only DataLocal is replaced; DataLocalquery keeps its old items until QueryData
            // rebuilds it.
            DataLocal = value;
        }

        /// <summary>
        /// 获取服务器新的资源
        /// </summary>
        /// <param name="loginid">当前登录人标识</param>
        /// <param name="page">当前页码，从1开始</param>
        /// <param name="rows">该页返回的记录数量</param>
        /// <param name="wkmc">微课名称查询字符串</param>
        public void LoadSeverNewf(string loginid, string page, string rows, string wkmc)
        {
            //获得服务器上的课程
            new Action(() => {

                // Runs on a thread-pool thread through the delegate BeginInvoke, so the caller
                // returns at once; the reply goes to HandlerResult, which refreshes the whole
                // display.
                DalbedexHomeAPI.searchMyWkxxListV2(new HOSearchMyWkxxListV2_InParam
                {
                    loginid = loginid,
                    rows = rows,
                    page = page,
                    wkmc = wkmc
                }, HandlerResult<HOSearchMyWkxxListV2_OutParam>);

            }).BeginInvoke(null, null);

        }

        /// <summary>
        /// Same request as LoadSeverNewf, but the reply goes to HandlerResultRender, which renders
        /// the returned rows as the current page.
        /// </summary>
        public void LoadSeverNewRender(string loginid, string page, string rows, string wkmc)
        {
            //获得服务器上的课程
            new Action(() => {

                DalbedexHomeAPI.searchMyWkxxListV2(new HOSearchMyWkxxListV2_InParam
                {
                    loginid = loginid,
                    rows = rows,
                    page = page,
                    wkmc = wkmc
                }, HandlerResultRender<HOSearchMyWkxxListV2_OutParam>);

            }).BeginInvoke(null, null);

        }

        /// <summary>
        /// begin and end are inclusive indexes. When end is past the last item, the page runs from
        /// begin to the last item. With 10 items, 0..2 gives items 0, 1 and 2; with 5 items, 3..5
        /// gives items 3 and 4.
        /// </summary>
        public List<DalbedexModel> GetPages(MicroCourseFileType lukeType, int begin, int end, bool isquery = false)
        {
            List<DalbedexModel> value = new List<DalbedexModel>();
            // For LOCAL this count picks the slice; the server branch recomputes it inside the
            // lock.
            int count = isquery ? DataLocalquery.Count : DataLocal.Count;

            switch (lukeType)
            {
                case MicroCourseFileType.LOCAL:
                    if (count > end)
                    {
                        if (!isquery)
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                value.Add(DataLocal[i]);
                            }
                        }
                        else
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                value.Add(DataLocalquery[i]);
                            }
                        }

                    }
                    else
                    {
                        if (!isquery)
                        {
                            if (count != 0)
                            {
                                for (int i = begin; i < count; i++)
                                {
                                    value.Add(DataLocal[i]);
                                }
                            }
                        }
                        else
                        {
                            if (count != 0)
                            {
                                for (int i = begin; i < count; i++)
                                {
                                    value.Add(DataLocalquery[i]);
                                }
                            }
                        }
                    }
                    break;
                default:
                    // Takes the same lock as HandlerResult and HandlerResultRender, so a reply
                    // cannot clear DataSever while this copy runs.
                    lock (DataSever)
                    {
                        if (isquery) count = DataSeverquery.Count;
                        else count = DataSever.Count;

                        if (count > end)
                        {
                            if (!isquery)
                            {
                                for (int i = begin; i <= end; i++)
                                {
                                    value.Add(DataSever[i]);
                                }
                            }
                            else
                            {
                                for (int i = begin; i <= end; i++)
                                {
                                    value.Add(DataSeverquery[i]);
                                }
                            }

                        }
                        else
                        {
                            if (!isquery)
                            {
                                if (count != 0)
                                {
                                    for (int i = begin; i < count; i++)
                                    {
                                        value.Add(DataSever[i]);
                                    }
                                }
                            }
                            else
                            {
                                if (count != 0)
                                {
                                    for (int i = begin; i < count; i++)
                                    {
                                        value.Add(DataSeverquery[i]);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return value;
        }

        /// <summary>
        /// 本地数据显示
        /// </summary>
        /// <param name="lukeType"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="page"></param>
        /// <param name="isquery"></param>
        /// <returns></returns>
        public List<DalbedexModel> GetPagesLocal(MicroCourseFileType lukeType, int begin, int end, int page, bool isquery = false)
        {
            List<DalbedexModel> value = new List<DalbedexModel>();
            int count = isquery ? DataLocalquery.Count : DataLocal.Count;

            // Same inclusive begin..end slice as GetPages, always over the local lists; isquery
            // picks DataLocalquery over DataLocal.
            if (count > end)
            {
                if (!isquery)
                {
                    for (int i = begin; i <= end; i++)
                    {
                        value.Add(DataLocal[i]);
                    }
                }
                else
                {
                    for (int i = begin; i <= end; i++)
                    {
                        value.Add(DataLocalquery[i]);
                    }
                }

            }
            else
            {
                if (!isquery)
                {
                    if (count != 0)
                    {
                        for (int i = begin; i < count; i++)
                        {
                            value.Add(DataLocal[i]);
                        }
                    }
                }
                else
                {
                    if (count != 0)
                    {
                        for (int i = begin; i < count; i++)
                        {
                            value.Add(DataLocalquery[i]);
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Returns nothing: it only asks the server for page number page with three rows per page,
        /// and the rows are shown later by HandlerResultRender.
        /// </summary>
        public void GetPagesSeverNew(int begin, int end, int page, bool isquery = false)
        {
            // Pages are numbered from 1; page 0 or below sends no request and leaves currentindex
            // unchanged.
            if (page < 1) return;
            currentindex = page;
            // A query request passes the stored querystring as wkmc; otherwise wkmc is empty so
            // all courses come back.
            if (!isquery)
            {
                LoadSeverNewRender(ProjectConfig.Instance.LoginID, Convert.ToString(page), "3","");
            }
            else
            {
                LoadSeverNewRender(ProjectConfig.Instance.LoginID, Convert.ToString(page), "3", querystring);
            }

        }


        /// <summary>
        /// For LOCAL this is the loaded row count; for the server it is the total the last reply
        /// reported, which can be larger than the rows held.
        /// </summary>
        public int GetNumNew(MicroCourseFileType lukeType)
        {
            switch (lukeType)
            {
                case MicroCourseFileType.LOCAL:
                    return DataLocal.Count;
                default:
                    return DataServerNum;
            }
        }

        /// <summary>
        /// The server total is returned here too, because a server reply already reflects the query
        /// string that was sent.
        /// </summary>
        public int GetNumQuerryNew(MicroCourseFileType lukeType)
        {
            switch (lukeType)
            {
                case MicroCourseFileType.LOCAL:
                    return DataLocalquery.Count;
                default:
                    return DataServerNum;
            }
        }

        public void Add(string lkID, MicroCourseFileType lukeType)
        {
        }

        /// <summary>
        /// List.Remove drops only the first element equal to data and does nothing when none is
        /// found; the query list is also cleaned so an active search stops showing the item.
        /// </summary>
        public void Delete(DalbedexModel data, MicroCourseFileType lukeType)
        {
            if (lukeType == MicroCourseFileType.LOCAL)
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

        public void Modify(DalbedexModel data)
        {
        }

        public void Modify(string lkID, MicroCourseStatus lukeStatus)
        {
        }

        /// <summary>
        /// Rebuilds DataLocalquery from DataLocal and keeps DataLocal's newest-first order.
        /// Contains is an ordinal, case-sensitive substring match, so an empty query matches every
        /// item.
        /// </summary>
        public void QueryData(string qurystring)
        {
            DataLocalquery = new List<DalbedexModel>();
            if (DataLocal != null && DataLocal.Count > 0)
            {
                foreach (var item in DataLocal)
                {
                    if (item.Data.wkmc.Contains(qurystring))
                    {
                        DataLocalquery.Add(item);
                    }
                }

            }
        }
        //此处为全部显示
        private void HandlerResult<T>(T result, Error error) where T : HOSearchMyWkxxListV2_OutParam
        {
            // Held while DataSever is emptied and refilled, so GetPages never copies a half-filled
            // list.
            lock (DataSever)
            {
                // With a null reply, DataSever and the counts keep their old values; the redisplay
                // at the end still runs.
                if (result == null)
                {
                    Console.WriteLine("服务器不在线!");
                }
                else if (result != null && result.isSuccess.ToLower() == "true")
                {
                    // Removes items from the end one by one so DataSever stays the same list
                    // object that the lock and other readers use.
                    for (int n = DataSever.Count - 1; n >= 0; n--)
                    {
                        DataSever.RemoveAt(n);
                    }
                    // Newest first by createtime, sorted the same way as the local list.
                    List<HOSearchMyWkxxListV2_Rows_sub> showdata = result.rows.OrderByDescending(o => o.createtime).ToList();
                    //查询服务器上的课程数据，是服务器的数据
                    foreach (HOSearchMyWkxxListV2_Rows_sub item in showdata)
                    {
                        DalbedexModel data = new DalbedexModel()
                        {
                            isLocal = false,
                            Data = item
                        };
                        DataSever.Add(data);
                    }
                    // Convert.ToInt32 gives 0 for a null total and throws on text that is not a
                    // number.
                    DataServerNum = Convert.ToInt32(result.total);
                    NumofSevers = 0;
                    int.TryParse(result.total, out NumofSevers);
                }
            }

            // Runs after the lock is released. For the server source, ChgShowTypeSub calls
            // ShowNew, which sends a second request for page 1 that lands in HandlerResultRender;
            // nothing runs when ChgTypeHandler has no subscribers.
            ChgShowTypeSub(MicroCourseFileType, this.MicroCourseDisplayType);
        }
        //加入分页显示
        private void HandlerResultRender<T>(T result, Error error) where T : HOSearchMyWkxxListV2_OutParam
        {
            // Render is called inside this lock, and Invoke waits for the UI thread, so the lock
            // is held until the layout finishes.
            lock (DataSever)
            {
                // A null reply zeroes both counts and renders an empty list, which switches the
                // view to its no-course layout.
                if (result == null)
                {
                    Console.WriteLine("服务器不在线!");
                    DataServerNum = 0;
                    NumofSevers = 0;
                    Render(new List<DalbedexModel>());
                }
                else if (result != null && result.isSuccess.ToLower() == "true")
                {
                    // Emptied in place, like in HandlerResult, so the shared list object stays the
                    // same.
                    for (int n = DataSever.Count - 1; n >= 0; n--)
                    {
                        DataSever.RemoveAt(n);
                    }
                    List<HOSearchMyWkxxListV2_Rows_sub> showdata = result.rows.OrderByDescending(o => o.createtime).ToList();
                    //查询服务器上的课程数据，是服务器的数据
                    foreach (HOSearchMyWkxxListV2_Rows_sub item in showdata)
                    {
                        DalbedexModel data = new DalbedexModel()
                        {
                            isLocal = false,
                            Data = item
                        };
                        DataSever.Add(data);
                    }
                    // Total across all pages of the query; GetNumNew and GetNumQuerryNew report it
                    // to the pager.
                    DataServerNum = Convert.ToInt32(result.total);
                    NumofSevers = 0;
                    int.TryParse(result.total, out NumofSevers);
                    // Render gets its own copy of DataSever; it is cleared only after Render
                    // returns, since Invoke waits for the UI thread.
                    List<DalbedexModel> showdatanew = new List<DalbedexModel>();
                    for (int i = 0; i < DataSever.Count; i++)
                    {
                        showdatanew.Add(DataSever[i]);

                    }
                    Render(showdatanew);
                    showdatanew.Clear();
                }
                else
                {
                    // A reply whose isSuccess is not "true" is treated like no reply: both totals
                    // are zeroed and the page is shown empty.
                    DataServerNum = 0;
                    NumofSevers = 0;
                    Render(new List<DalbedexModel>());

                }
                //通知查询得到的课程个数
                if (isQuerry)
                {
                    // Num comes from GetNumQuerryNew, which for the server source is the total
                    // just stored; QurySubPage is the page GetPagesSeverNew requested.
                    MicroCourseDisplayData value = new MicroCourseDisplayData() { MicroCourseFileType = this.MicroCourseFileType, MicroCourseDisplayType = this.MicroCourseDisplayType ,QurySubPage= currentindex,Num=this.GetNumQuerryNew(MicroCourseFileType)};
                    QuryChgHandler?.Invoke(value, null);
                }
            }
        }

        /// <summary>
        /// Tries to open the file for reading with FileShare.None. Any exception counts as in use,
        /// including a missing file or denied access; success means no other handle was open.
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
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用
        }

        public void MergeWavAndMp4(string wav, string mp4, string tmpNoExe)
        {
            // Nothing happens unless both files exist and neither can be locked open right now.
            if (!File.Exists(mp4) || !File.Exists(wav) || IsFileInUse(wav) || IsFileInUse(mp4)) return;
            string dir = Path.GetDirectoryName(mp4);

            // An existing tmpAd file means this video has already been renamed for merging, so a
            // second call returns instead of renaming again.
            if (File.Exists(Path.Combine(dir, tmpNoExe + "tmpAd.mp4")))
                return;
            Console.WriteLine(" ===========》 wav 和 mp4 开始合并");
            var vfilename = Path.GetFileName(mp4);
            var adfilename = Path.GetFileName(wav);
            FileInfo fileInfo1 = new FileInfo(mp4);
            // Moves the video aside so ffmpeg can write the merged result under the original name.
            // For example, with mp4 "lesson.mp4" and tmpNoExe "lesson", the moved file is
            // "lessontmpAd.mp4".
            fileInfo1.MoveTo(Path.Combine(dir, tmpNoExe + "tmpAd.mp4"));
            // Runs on a background task, so MergeWavAndMp4 returns before ffmpeg starts or
            // finishes.
            Task t = new Task(() =>
            {
                #region 合成
                var FFMpegPath = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                ProcessStartInfo startinfo = new ProcessStartInfo(FFMpegPath);

                startinfo.WindowStyle = ProcessWindowStyle.Hidden;
                // The arguments use bare file names, so they resolve against this directory; both
                // inputs and the output sit next to the original video.
                startinfo.WorkingDirectory = ImageShop.GetShortPath(dir);
                //配置该属性 StandardOutput 才可用
                startinfo.UseShellExecute = false;
                //必须 使用这种方式启动程序 这样才能杀掉进程
                startinfo.CreateNoWindow = true;
                startinfo.RedirectStandardInput = true;

                // Takes video from the moved file and audio from the wav, copies the video stream,
                // encodes the audio as AAC, and writes the result under the video's original file
                // name.
                startinfo.Arguments = "-i \"" + tmpNoExe + "tmpAd.mp4\"" + " -i \"" + adfilename + "\" -c:v copy -c:a aac -strict experimental \"" + vfilename + "\"";

                Process process = new Process();
                process.StartInfo = startinfo;
                process.EnableRaisingEvents = true;
                bool merged = false;
                try
                {
                    //启动执行转化
                    bool started = process.Start();
                    // Blocks this task until FFmpeg exits. A failed merge puts the original video
                    // back under its name, so a later check starts the merge again.
                    process.WaitForExit();
                    // Only exit code 0 counts as merged; a failed start or an exception leaves
                    // merged false.
                    merged = process.ExitCode == 0;
                }
                catch (Exception)
                {
                }
                #endregion
                // On failure, any partial output is deleted and the moved video goes back under
                // its own name, so no tmpAd file is left and a later check can try again.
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
                // After success the tmpAd file stays; CkeckVideoCobination takes the video, wav
                // and tmpAd files existing together as a finished merge and updates the row, and
                // the local list is then redisplayed.
                CkeckVideoCobination();
                ChgShowType(MicroCourseFileType.LOCAL, MicroCourseDisplayType.ALL);
            });
            t.Start();

        }

        /// <summary>
        /// 检查待合成的记录，已合成的更新数据库，未合成的进行合成
        /// </summary>
        public void CkeckVideoCobination()
        {
            // Scans every local row; only rows whose sphczt is "1" are waiting for a merge and get
            // handled.
            List<Dictionary<string, string>> SQLData = UpdateDatabaseHelper.QuerySQLDataList("id", "");

            for (int i = 0; i < SQLData.Count; i++)
            {
                var data = SQLData[i];
                var sphczttmp = data[Sql_zd.sphczt];
                if ("1" == sphczttmp)
                {
                    var inidir = data[Sql_zd.IniDir];
                    // Text before the first dot of the video file name: "lesson.mp4" gives
                    // "lesson", and "a.b.mp4" gives "a".
                    string mp4noext = data[Sql_zd.spwj].Split('.')[0];
                    // Every file of a record lives in IniDir / LoginPhone / ml, so IniDir, ml and
                    // the file-name columns must be present in the row.
                    var videoPath = Path.Combine(inidir, ProjectConfig.Instance.LoginPhone, data[Sql_zd.ml], data[Sql_zd.spwj]);
                    var audioPath = Path.Combine(inidir, ProjectConfig.Instance.LoginPhone, data[Sql_zd.ml], data[Sql_zd.ypwj]);
                    var videoPath_Copy = Path.Combine(inidir, ProjectConfig.Instance.LoginPhone, data[Sql_zd.ml], mp4noext + "tmpAd.mp4");
                    // All three files present means the merge has run; when any is missing, the
                    // loop falls through to MergeWavAndMp4.
                    if (File.Exists(videoPath) && File.Exists(audioPath) && File.Exists(videoPath_Copy))
                    {
                        // If any of the three is still locked, the row is left with sphczt "1" and
                        // the continue below skips it, so a later scan handles it.
                        if (!IsFileInUse(videoPath) && !IsFileInUse(audioPath) && !IsFileInUse(videoPath_Copy))
                        {
                            #region 更改SQL
                            // Clearing sphczt marks the row done, so later scans skip it.
                            var changesqldic = new Dictionary<string, string>() {
                     { Sql_zd.sphczt, string.Empty}
                    };
                            string nameVideoCopy = mp4noext + "_copy.mp4";
                            var picpath = Path.Combine(inidir, ProjectConfig.Instance.LoginPhone, data[Sql_zd.ml], data[Sql_zd.spfm]);
                            var filecopy = Path.Combine(inidir, ProjectConfig.Instance.LoginPhone, data[Sql_zd.ml], nameVideoCopy);
                            // The _copy file is made once and never overwritten by later runs.
                            if (!File.Exists(filecopy))
                            {
                                File.Copy(videoPath, filecopy, true);
                            }
                            // Writes the video's last frame as the cover image at the spfm path;
                            // the size read just below assumes that file now exists.
                            ImageShop.GetVideoLastImg(videoPath, picpath);
                            #region 文件大小
                            var wavx = DalbedexCommon.DalbedexModel.GetFileSizeToString(audioPath);
                            long wavxlong = 0;
                            // An empty size string for the audio counts as 0; the picture and
                            // video sizes are parsed without that guard, so an empty string there
                            // makes long.Parse throw.
                            if (wavx != "")
                            {
                                wavxlong = long.Parse(wavx);
                            }
                            var picx = long.Parse(DalbedexCommon.DalbedexModel.GetFileSizeToString(picpath));
                            var videox = long.Parse(DalbedexCommon.DalbedexModel.GetFileSizeToString(videoPath));
                            long sumxx = 0;
                            var filename = data[Sql_zd.zmwj];
                            var haszmvideo = data[Sql_zd.sfyzm];
                            // The stored size is the sum of the audio, picture and video sizes,
                            // plus the zmwj video when sfyzm is "1". For example, audio 1000 +
                            // picture 50 + video 2000 gives 3050. When zmwj is set but sfyzm is
                            // not "1", the zmwj video is not counted.
                            if (filename != null && filename.Length > 0 && haszmvideo == "1")
                            {
                                if (haszmvideo == "1")
                                {
                                    var videoPathadd = Path.Combine(inidir, ProjectConfig.Instance.LoginPhone, data[Sql_zd.ml], data[Sql_zd.zmwj]);
                                    var videox1 = long.Parse(DalbedexCommon.DalbedexModel.GetFileSizeToString(videoPathadd));
                                    sumxx = wavxlong + videox1 + picx + videox; ;
                                }
                            }
                            else
                            {
                                sumxx = wavxlong + picx + videox;
                            }
                            // Stores the total computed above as wjdx.
                            changesqldic[Sql_zd.wjdx] = sumxx.ToString();
                            #endregion
                            #region 时间
                            // ffmpeg also reads the video duration; that value replaces zsc only
                            // when above 60, so at 60 or less the stored zsc stays as it was.
                            var FFMpegPath = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                            //视频的总时间
                            long timesum = ImageShop.GetShowTime(FFMpegPath, videoPath);
                            //如果小于60秒，就不改变,
                            if (timesum > 60)
                                changesqldic[Sql_zd.zsc] = timesum.ToString();
                            #endregion

                            // One update per row by id, with sphczt, wjdx and possibly zsc.
                            UpdateDatabaseHelper.UpdateSQLData(data["id"], changesqldic);
                            #endregion
                            changesqldic.Clear();
                            Console.WriteLine("合成成功");
                        }

                        // Rows whose three files all exist never reach the merge call, whether
                        // they were just updated or are still locked.
                        continue;
                    }
                    //如果没有video和wav合并文件，就合并
                    MergeWavAndMp4(audioPath, videoPath, mp4noext);
                }

            }
            // The row list is local to this call, so clearing it only frees it early.
            SQLData.Clear();

        }

        /// <summary>
        /// Order matters: pending merges are checked and local rows loaded before the controls are
        /// used, and mode, query flag and page are reset. It returns the local row count, or -1
        /// when no content control is given.
        /// </summary>
        public int Intial(UcMicroCourseContent centerCtrl,string Path, UcPage cpageChg)
        {
            CkeckVideoCobination();
            UcPage = cpageChg;
            LoadLocal(Path);
            localpath = Path;
            isQuerry = false;
            MicroCourseFileType = MicroCourseFileType.LOCAL;
            MicroCourseDisplayType = MicroCourseDisplayType.ALL;
            int value = GetNumNew(MicroCourseFileType);
            currentindex = 0;
            UcMicroCourseContent = centerCtrl;
            // Returns -1 only after the local data is already loaded and the state reset.
            if (UcMicroCourseContent == null) return -1;
            // Re-enables every item control, which may have been disabled before this call.
            for (int i = 0; i < UcMicroCourseContent.LukeItems.Count; i++)
            {
                centerCtrl.LukeItems[i].Enabled = true;
            }
            // Shows page 1 as items 0 to 2, matching the three rows per page requested from the
            // server.
            ShowNew(0, 2, 1);

            return value;
        }

        /// <summary>
        /// Loads the detail by id and returns mcd.MicroCourseDetailModel right after the load call;
        /// BroadShow reads from it straight away.
        /// </summary>
        internal MicroCourseDetailModel getWkxq(string wkid)
        {
            MicroCourseDetail mcd = new MicroCourseDetail();
            mcd.LoadMicroCourseDetail(wkid);
            return mcd.MicroCourseDetailModel;
        }

        /// <summary>
        /// 获取详细信息给学科工具
        /// </summary>
        /// <param name="wkid"></param>
        /// <param name="loaded">gets the course when the detail arrives (on the reply's thread)</param>
        public void GetResourceDetailedInfo(string wkid, Action<DalbedexModel> loaded)
        {
            //调用接口，存在data里
            MicroCourseDetail mcd = new MicroCourseDetail();
            // The callback form: loaded receives the model ResourceDetailedInfo builds from the
            // detail data.
            mcd.LoadMicroCourseDetail(wkid, detail => loaded(ResourceDetailedInfo(detail.MicroCourseDetailData)));
        }

        /// <summary>
        /// Turns a detail reply into a server list model; SQLData carries only spwj, zmwj and
        /// ypnrsfwk. spwjxx and zmwjxx must be non-null, since their fields are read directly.
        /// </summary>
        DalbedexModel ResourceDetailedInfo(HOGetWkxxById_Data data)
        {
            DalbedexModel luk = new DalbedexModel()
            {
                id = data.id,
                isLocal = false,
                Data = new HOSearchMyWkxxListV2_Rows_sub()
                {
                    id = data.id,

                    wkfm = data.wkfm,

                    wkmc = data.wkmc,

                    xd = data.xd,

                    nj = data.nj,

                    km = data.km,

                    createtime = data.createtime,

                    gkfw = data.gkfw,

                    zt = data.zt,

                    loginid = data.loginid,

                    sfdzm = data.sfdzm,

                    zsc = data.spwjxx.zsc,

                    jczjmlmc = data.jczjmlmc,

                    bqList = data.bqList,

                    zsdList = data.zsdList,

                    //学科工具
                    tjxx = data.tjxx
                },
                SQLData = new Dictionary<string, string> { { Sql_zd.spwj, data.spwjxx.wjid }, { Sql_zd.zmwj, data.zmwjxx.wjid }, { Sql_zd.ypnrsfwk, data.ypnrsfwk } }
            };
            return luk;
        }

        public void ChgShowType(MicroCourseFileType lukeType, MicroCourseDisplayType lukeSType)
        {
            // Stored before branching, so a running search or a server reply uses the new mode.
            MicroCourseFileType = lukeType;
            MicroCourseDisplayType = lukeSType;
            // While a query is active, switching source reruns the stored query against the new
            // source instead of showing the full list.
            if (isQuerry)
            {
                SearchMyWk(querystring,true);
            }
            else
            {
                if (lukeType == MicroCourseFileType.LOCAL)
                {
                    // Rereads the database so the local list reflects merges and deletions before
                    // redisplay.
                    LoadLocal(localpath);
                    ChgShowTypeSub(lukeType, lukeSType);
                }
                else
                {
                    // Asks for page 1 of all server courses; HandlerResult then calls
                    // ChgShowTypeSub, which redisplays.
                    LoadSeverNewf(ProjectConfig.Instance.LoginID, "1", "3", "");
                }

            }
        }

        public void ChgShowTypeSub(MicroCourseFileType lukeType, MicroCourseDisplayType lukeSType)
        {
            MicroCourseFileType = lukeType;
            MicroCourseDisplayType = lukeSType;
            // With no subscriber, neither the redisplay nor the event happens, so the view keeps
            // its old page.
            if (ChgTypeHandler != null)
            {
                // LocUnSyncNum is the local row count whatever the source.
                MicroCourseDisplayData value = new MicroCourseDisplayData() { MicroCourseFileType = lukeType, MicroCourseDisplayType = lukeSType,LocUnSyncNum=DataLocal.Count };
                value.Num = isQuerry ? GetNumQuerryNew(lukeType) : GetNumNew(lukeType);
                // Every type change returns to the first page, index 0.
                currentindex = 0;
                ShowNew(0, 2, 1);
                ChgTypeHandler?.Invoke(value, null);
            }
        }
        /// <summary>
        /// 搜索方法
        /// </summary>
        /// <param name="query"></param>
        public void SearchMyWk(object query,bool e)
        {
            // Local search works on memory; server search is sent to the server as wkmc.
            if (MicroCourseFileType == MicroCourseFileType.LOCAL)
            {
                // Reloads from the database first, so the search covers rows added since the last
                // load.
                LoadLocal(localpath);
                string qrystrings = query as string;
                querystring = qrystrings;
                // An empty string ends query mode, and the full local list shows again.
                if (qrystrings != "")
                {
                    QueryData(qrystrings);
                    isQuerry = true;
                }
                else
                {
                    isQuerry = false;
                }
                ChgShowTypeSub(MicroCourseFileType, MicroCourseDisplayType);
            }
            else
            {
                querystring = query as string;
                //排除前一次查询后分页
                isQuerry = e;
                // Always asks for page 1 of the query, three rows per page.
                LoadSeverNewRender(ProjectConfig.Instance.LoginID, "1", "3", querystring);
            }

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="lk"></param>
        public void DeleteSome(DalbedexModel lk)
        {
            if (lk.Data.zt == "01")
            {
                // Removes the item from whichever in-memory lists match the current source.
                Delete(lk, MicroCourseFileType);
            }
            else
            {
                Delete(lk, MicroCourseFileType);
            }
            // Also removes it from a freshly loaded MylukeList by its row data.
            MylukeList myLuke = new MylukeList("");
            myLuke.Load();
            myLuke.DeleteSome(lk.Data);

            // Reloads and redisplays with the current source and query state, so the removal shows
            // up.
            ChgShowType(MicroCourseFileType, MicroCourseDisplayType);
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        public void Show(int begin, int end)
        {
            // Renders the inclusive begin..end slice right away, for either source, from whatever
            // the lists hold now.
            if (!isQuerry)
                Render(GetPages(MicroCourseFileType, begin, end, false));
            else
                Render(GetPages(MicroCourseFileType, begin, end, true));
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="page"></param>
        public void ShowNew(int begin, int end, int page)
        {
            // A local page renders before this returns; a server page is only requested here and
            // renders later from the reply.
            if (MicroCourseFileType == MicroCourseFileType.LOCAL)
                Render(GetPagesLocal(MicroCourseFileType, begin, end, page, isQuerry));
            else
                GetPagesSeverNew(begin, end, page, isQuerry);
        }
        /// <summary>
        /// 后台视频预览
        /// </summary>
        /// <param name="mvprew">预览父控件，用于隐藏和显示</param>
        /// <param name="data">数据，本地or服务器</param>
        public void BroadShow(UcResourcePreview mvprew, DalbedexModel data)
        {
            // A server item has no local row, so its file ids come from a detail load that blocks
            // before the player opens.
            if (!data.isLocal)
            {
                MicroCourseDetailModel detail = Instance.getWkxq(data.Data.id);
                data.SQLData = new Dictionary<string, string> { { Sql_zd.spwj, detail.MicroCourseDetailData.spwjxx.wjid }, { Sql_zd.zmwj, detail.MicroCourseDetailData.zmwjxx.wjid }, { Sql_zd.ypnrsfwk, detail.MicroCourseDetailData.ypnrsfwk }, { "sfbhrw", "0" } };
            }
            else
            {
                // A local item already has SQLData from LoadLocal; only sfbhrw is set, to "0" for
                // both kinds.
                data.SQLData["sfbhrw"] = "0";
            }

            // Kept so the close handler can hide this preview.
            UcResourcePreview = mvprew;
            FDalbedexPlay fLukePlay = new FDalbedexPlay();
            fLukePlay.Initial(data);
            fLukePlay.Show();
            // Subscribed after Show, and the handler works only on the stored UcResourcePreview.
            fLukePlay.FormClosed += FLukePlay_FormClosed;
        }


        /// <summary>
        /// Only resets the last preview passed to BroadShow; a null one is skipped.
        /// </summary>
        private void FLukePlay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (UcResourcePreview != null)
            {
                UcResourcePreview.IsShow = false;
            }
        }



        private void Render(List<DalbedexModel> showdata)
        {
            // Server replies and the merge task call this from worker threads; Invoke runs it
            // again on the UI thread and waits until it finishes.
            if (UcMicroCourseContent.InvokeRequired)
            {
                UcMicroCourseContent.Invoke(new Action(() => Render(showdata)));
                return;
            }
            UcMicroCourseContentLayout(showdata);
        }

        void UcMicroCourseContentLayout(List<DalbedexModel> MicroCourseData)
        {
            // A null or empty list shows the no-course layout.
            if (MicroCourseData != null && MicroCourseData.Count > 0)
            {
                UcPage.Visible = true;
                for (int i = 0; i < MicroCourseData.Count; i++)
                {
                    // Assumes LukeItems has at least as many controls as the page has items; pages
                    // here have up to three.
                    UcMicroCourseContent.LukeItems[i].Visible = true;
                    UcMicroCourseContent.LukeItems[i].Initialization(MicroCourseData[i]);
                }
                // Hides item controls left over from a longer earlier page.
                for (int i = MicroCourseData.Count; i < UcMicroCourseContent.LukeItems.Count; i++)
                {
                    UcMicroCourseContent.LukeItems[i].Visible = false;
                }
                UcMicroCourseContent.Refresh();
                UcMicroCourseContent.BringToFront();
                // Row 1 at height 0 means the last render showed the empty layout, so the card
                // rows are restored: three 150-pixel item rows between 8-pixel gaps, then a
                // 400-pixel row.
                if (UcMicroCourseContent.TlpContent.RowStyles[1].Height == 0)
                {
                    UcMicroCourseContent.TlpContent.RowStyles.Clear();
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 8));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 150));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 8));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 150));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 8));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 150));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 8));
                    UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 400));
                    UcMicroCourseContent.TlpNoCourse.RowStyles.Clear();
                    UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Percent, 37.2549f));
                    UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Percent, 62.7451f));
                    UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
                    UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Absolute, 199));
                    UcMicroCourseContent.PanTag.Visible = false;
                    UcMicroCourseContent.PicNoCourse.Visible = false;
                    UcMicroCourseContent.BtnRecordCourse.Visible = false;
                }
            }
            else
            {
                // Collapses every item row to 0 and gives the last row 963 pixels, then shows the
                // no-course picture, the tag panel and the record button.
                UcPage.Visible = false;
                for (int i = 0; i < UcMicroCourseContent.LukeItems.Count; i++)
                {
                    UcMicroCourseContent.LukeItems[i].Visible = false;
                }
                UcMicroCourseContent.TlpContent.RowStyles.Clear();
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 0));
                UcMicroCourseContent.TlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 963));
                UcMicroCourseContent.TlpNoCourse.RowStyles.Clear();
                UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Absolute, 100));
                UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Absolute, 200));
                UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                UcMicroCourseContent.TlpNoCourse.RowStyles.Add(new RowStyle(SizeType.Absolute, 472));
                UcMicroCourseContent.PanTag.Visible = true;
                UcMicroCourseContent.PicNoCourse.Visible = true;
                UcMicroCourseContent.BtnRecordCourse.Visible = true;

            }
        }
        /// <summary>
        /// Static, so it is set up before Instance first locks on it, even though it is declared
        /// last.
        /// </summary>
        private static readonly object syncObj = new object();
    }
}
