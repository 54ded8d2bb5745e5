/*
 * Drives the micro-course list page for both local and cloud courses. It answers commands and page
 * turns raised by MicroCourseControl, builds view models for the list header, the items and the
 * empty state, and hands them back to that control. Local rows come from the database through
 * CreateLocModels into LocalModels. Cloud rows come from an asynchronous search call whose
 * callback fills CloudModels, and both kinds pass through CreateMcciModel to become items.
 * RefreshMcList stores the list type, page and page size that later handlers reuse, and item
 * actions look courses up by id in whichever cached list matches the current type.
 */
using MibeRa.Business.MicroCourse;
using MibeRa.CoreHelper.SoftwareHelper;
using MibeRa.Core.Model.CodeTable;
using DalbedexCommon;
using DalbedexUtility;
using UpdateDatabaseHelper = JalraTro.UpdateDatabaseHelper;
using DatabaseOperationType = JalraTro.DatabaseOperationType;
using SytaRo;
using LansaRix.Controllers;
using LansaRix.Model.CommonSubCtrls;
using LansaRix.Model.MicroCourse;
using RalviRex;
using ObleFen;
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.UIHelper;
using DalbedexUtility;
using EvdaVo.Cotrols.DealCtrls.MyDalbedex;
using EvdaVo.Global;
using EvdaVo.Contrlers;
using EvvoZa;
using EvvoZa.alivideo;
using FenriVan.MicroCourse;
using AlteVia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EvdaVo.Controllers
{
    /// <summary>
    /// 微课列表页面-逻辑处理
    /// </summary>
    public class MicroCourseListCtrl
    {
        #region fields

        /// <summary>
        /// Lazy singleton: the private constructor, and with it every event subscription it makes,
        /// runs once, on first access to Instance.
        /// </summary>
        private static readonly Lazy<MicroCourseListCtrl> _instance = new Lazy<MicroCourseListCtrl>(() => new MicroCourseListCtrl());

        /// <summary>
        /// File name of the placeholder image in the cloud cover folder. GetVideoPreviewUrl returns
        /// it while a missing cover is still being fetched in the background.
        /// </summary>
        private const string DefaultVideoPreviewName = "wkdefault1.png";

        /// <summary>
        /// A WPF pack URI to a resource in LansaRix, shown when no preview file
        /// exists.
        /// </summary>
        private const string DisconnectVideoPreviewUrl = @"pack://application:,,,/LansaRix;component/Resources/UcMicroCourseContentItem_ImgVideoPreviewNone.png";

         /// <summary>
         /// Compared against a row's zylx to choose the play time and play button. It is also
         /// searched for inside gkfw to decide whether the permission list collapses to a single
         /// entry.
         /// </summary>
         private const string PrivatePermission = "01";

        /// <summary>
        /// ItemCaption
        /// </summary>
        private ItemCaption ItemCaption { get; set; }

        #endregion fields

        /// <summary>
        /// Instance
        /// </summary>
        public static MicroCourseListCtrl Instance
        {
            // Value builds the controller on first use; Lazy's default thread-safety mode lets
            // only one thread run the constructor.
            get { return _instance.Value; }
        }

        #region properties

        /// <summary>
        /// 更新当前页
        /// </summary>
        private int CurPage { get; set; } = 1;

        /// <summary>
        /// 更新每页微课数目
        /// </summary>
        private int PageEachCount { get; set; } = 10;

        /// <summary>
        /// 更新页面保留数量
        /// </summary>
        private int PageKeepCount { get; set; } = 2;

        /// <summary>
        /// 本地数据
        /// </summary>
        private List<DalbedexModel> LocalModels { get; set; } = null;

        /// <summary>
        /// 云端数据
        /// </summary>
        private List<HOSearchMyWkxxListV2_Rows_sub> CloudModels { get; set; } = null;

        #endregion properties

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private MicroCourseListCtrl()
        {
            // Subscribes to the view's command and page-turn events. Because the object is a
            // singleton, these handlers are attached once for the life of the program.
            MicroCourseControl.Instance.ReceiveViewCommand += Instance_ReceiveViewCommand;
            MicroCourseControl.Instance.TurnPage += Instance_TurnPage;

            // Database change notifications refresh the visible page only when the changed row
            // falls on it (see UpdateDatabaseHelper_SQLDataOperation). Sync requests raised by
            // MicroCourseOperation go straight to Sync on the raising thread.
            UpdateDatabaseHelper.SQLDataOperation += UpdateDatabaseHelper_SQLDataOperation;
            MicroCourseOperation.Instance.SyncMicroCourse += Sync;

            // Loading captions are pushed to the view before any list is built, so the overlay has
            // its text when RefreshMcList first turns it on.
            CommonLoadingLoad();//加载公共组件内容

            // Fills LocalModels up front so that id lookups in item actions and in update events
            // have rows before the first refresh.
            LocalModels = CreateLocModels();//创建本地数据Models
        }

        #endregion constructor

        #region events

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="turnPageNum"></param>
        private void Instance_TurnPage(int turnPageNum)
        {
            // Keeps the current list type and the stored page size; only the page number comes
            // from the event.
            Instance.RefreshMcList(MicroCourseControl.Instance.McType, turnPageNum, PageEachCount);
        }

        /// <summary>
        /// 微课-外部页面接收命令事件
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="obj">命令携带参数</param>
        private void Instance_ReceiveViewCommand(MicroCourseEnum.MicroCourseCommand cmd, object obj)
        {
            // Commands carry their argument in obj, usually a course id. A non-string argument
            // becomes null through the as-casts, and the action methods then return at once on
            // their empty-id check.
            switch (cmd)
            {
                case MicroCourseEnum.MicroCourseCommand.MicroCourseCloudContent: /* - tips - 在线 - 命令 */
                case MicroCourseEnum.MicroCourseCommand.MicroCourseLocalContent: /* - tips - 本地 - 命令 */
                    // The command name is parsed into MicroCourseType, so this relies on both
                    // enums having members named MicroCourseCloudContent and
                    // MicroCourseLocalContent. Switching the list type always starts again at page
                    // 1.
                    Instance.RefreshMcList((MicroCourseType)Enum.Parse(typeof(MicroCourseType), cmd.ToString()), 1, PageEachCount);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdFilterMicroCourseFromView: /* - tips - 过滤 - 命令 */
                    var view = MicroCourseControl.Instance.McFilter;
                    // A null argument clears the name-filter flag and text. Otherwise the flag is
                    // set and the text kept. CreateLocModels and RefreshMclCloud both read
                    // McFilter.MicroCourseName. The list restarts at page 1 because the filtered
                    // set may have fewer pages.
                    if (obj == null)
                    {
                        view.FilterType &= ~MicroCourseEnum.MicroCouseFilterType.MicroCouseNameFilter;
                        view.MicroCourseName = string.Empty;
                    }
                    else
                    {
                        view.FilterType |= MicroCourseEnum.MicroCouseFilterType.MicroCouseNameFilter;
                        view.MicroCourseName = obj as string;
                    }

                    Instance.RefreshMcList(MicroCourseControl.Instance.McType, 1, PageEachCount);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdRecordMicroCourseFromView: /* - tips - 返回录制（空列表按钮） - 命令 */
                    // Switches the title and the main view back to recording, with the drawing
                    // palette in its initial sub-view.
                    Contrlers.CenterCtrl.Instance.TitleController(EvdaVo.Core.Model.EnumObject.ViewBusinessModel.RecordMainView);
                    Contrlers.CenterCtrl.Instance.ViewController(EvdaVo.Core.Model.EnumObject.ViewBusinessModel.RecordMainView, EvdaVo.Core.Model.EnumObject.SubViewModel_Operation.SubView_DrawingPalette_Initial);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdPlayMicroCourseFromView: /* - tips - 播放视频 - 命令 */
                    PlayVideo(obj as string);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdEditInfoFromView: /* - tips - 编辑微课 - 命令 */
                    EditInfo(obj as string);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdEditSubtitleFromView: /* - tips - 编辑字幕 - 命令 */
                    EditSubtitle(obj as string);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdSyncFromView: /* - tips - 同步到云端 - 命令 */
                    // Sync may open modal dialogs and rebuilds LocalModels, so it runs on a pool
                    // task instead of inside this handler.
                    new Task(() =>
                    {
                        Sync(obj as string);
                    }).Start();
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdShareFromView: /* - tips - 分享 - 命令 */
                    Share(obj as string);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdDeleteFromView: /* - tips - 删除 - 命令 */
                    Delete(obj as string);
                    // Refreshes the same page at once. For a local course the database row is
                    // already gone. A cloud delete is still in flight and is refreshed again by
                    // DeleteMclCloudHandlerResult.
                    Instance.RefreshMcList(MicroCourseControl.Instance.McType, CurPage, PageEachCount);
                    break;
                case MicroCourseEnum.MicroCourseCommand.SendCmdDownloadFromView: /* - tips - 下载到本地 - 命令 */
                    break;
            }
        }

        /// <summary>
        /// 数据库操作类型(增加、删除、因需要写入网络数据而修改数据)
        /// </summary>
        /// <param name="type"></param>
        /// <param name="obj"></param>
        private void UpdateDatabaseHelper_SQLDataOperation(DatabaseOperationType type, object obj)
        {
            // curModelNum is the 1-based position of the changed row in the full local list. -1
            // means no position, which the range test below always rejects.
            int curModelNum = -1;
            switch (type)
            {
                case DatabaseOperationType.Inserte:
                    // A new row is counted as position 1, matching the newest-first order that
                    // CreateLocModels gives the list.
                    curModelNum = 1;
                    break;
                case DatabaseOperationType.Delete:
                    // For deletes, obj must be a boxed int giving the position of the removed row;
                    // any other type throws InvalidCastException here.
                    curModelNum = (int)obj;
                    break;
                case DatabaseOperationType.Update:
                    var microCourseId = (string)obj;
                    // Searches the cached LocalModels by exact id. An id that is not there leaves
                    // -1, so nothing refreshes.
                    for (int i = 0; i < LocalModels.Count; i++)
                    {
                        if (LocalModels[i].id.Equals(microCourseId, StringComparison.InvariantCulture))
                        {
                            curModelNum = i + 1;
                            break;
                        }
                    }
                    break;
            }

            // Refreshes only when the position lies on the current page, that is
            // (CurPage-1)*PageEachCount < curModelNum <= CurPage*PageEachCount. Example: page 2 at
            // 10 per page accepts 11 to 20, so an insert (position 1) refreshes only while page 1
            // is shown.
            if ((CurPage - 1) * PageEachCount >= curModelNum || curModelNum > CurPage * PageEachCount) return;

            // Passes false so that a background change refreshes the list without the loading
            // overlay covering it.
            Instance.RefreshMcList(MicroCourseControl.Instance.McType, CurPage, PageEachCount, false);
        }

        #endregion events

        /// <summary>
        /// 更新微课列表
        /// </summary>
        /// <param name="mcType"></param>
        /// <param name="curPage"></param>
        /// <param name="pageEachCount"></param>
        /// <param name="isIsLoading"></param>
        public void RefreshMcList(MicroCourseType mcType, int curPage, int pageEachCount, bool isIsLoading = true)
        {
            // Resets the view and records the type first, because GetVideoPreviewUrl and
            // MicroCourseViewLoad read McType while the items are built.
            MicroCourseControl.Instance.RefreshMcListInital();
            MicroCourseControl.Instance.McType = mcType;

            // Stored for later handlers (delete, sync, page turns and database events), which
            // refresh CurPage with PageEachCount.
            CurPage = curPage;
            PageEachCount = pageEachCount;

            // The overlay is turned off again by the content step of each branch, or by the cloud
            // callback when no reply arrives.
            MicroCourseControl.Instance.MicroCourseLoading(isIsLoading);

            switch (mcType)
            {
                case MicroCourseType.MicroCourseLocalContent: /* - tips - 本地 - 更新操作 */
                    RefreshMclLocal();
                    break;
                case MicroCourseType.MicroCourseCloudContent: /* - tips - 云端 - 更新操作 */
                    RefreshMclCloud();
                    break;
            }
        }

        #region tips - 更新操作函数

        /// <summary>
        /// 本地MicroCourse-界面部分的刷新
        /// </summary>
        internal void RefreshMclLocal()
        {
            //数据初始化
            using (var tokenSource = new CancellationTokenSource())
            {
                // Reloads the rows from the database on a long-running task. The four
                // continuations below start only after LocalModels has been replaced.
                var taskInitial = Task.Factory.StartNew(() =>
                {
                    LocalModels = CreateLocModels();
                }, tokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

                //正在课程合成
                var taskMergeVideo = taskInitial.ContinueWith(t =>
                {
                    try
                    {
                        // Restarts merging for rows still marked in sphczt. Errors are logged so
                        // that a failed restart does not stop the list from showing.
                        VerifyDocuments();
                    }
                    catch (Exception e)
                    {
                        ObleFen.Logger.ErrorLog("MiroCourseListCtrl.RefreshMclLocal():" + e.Message);
                    }
                }, TaskScheduler.Default);

                //微课列表
                var taskContentHeader = taskInitial.ContinueWith(t =>
                {
                    // The header shows the count of all filtered local rows, not only the rows on
                    // the current page.
                    MicroCourseViewLoad(LocalModels.Count);
                }, TaskScheduler.Default);

                //微课内容
                var taskContent = taskInitial.ContinueWith(t =>
                {
                    // Builds an item for every local row; the page number, size and total go to
                    // the view in PageModel, followed by the ReCalculatePage command.
                    var mccModel = new MicroCourseContentModel() { LstItem = new List<MicroCourseContentItemModel>() };
                    foreach (var itemModel in LocalModels)
                    {
                        var mcciModel = new MicroCourseContentItemModel();

                        var isUpload = itemModel.IsUpload();
                        // sphczt equal to "1" is treated as the merging state here, the same test
                        // that PlayVideo, Sync and VerifyDocuments use.
                        var isMergeVideo = itemModel.SQLData["sphczt"].Equals("1", StringComparison.InvariantCulture);
                        // Permissions are set before CreateMcciModel, whose permission step may
                        // overwrite the edit, sync, share and delete flags from the row's
                        // gkfwList.
                        CreateMcciModelPermission(mcciModel, isUpload, isMergeVideo);
                        CreateMcciModel(mcciModel, itemModel.Data);

                        // Local items show the source tag, while RefreshMclCloudHandlerResult
                        // hides it for cloud items.
                        mcciModel.ItemPermission.ItemTagVisible = true;

                        // Any non-empty sphczt, not only "1", replaces the preview with the
                        // localized text found under the VideoPreviewMergeUrl key.
                        if (!string.IsNullOrEmpty(itemModel.SQLData["sphczt"]))
                            mcciModel.ItemData.VideoPreviewUrl = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.VideoPreviewMergeUrl, NormalConfig.Current.UILanguage) ?? "";

                        mccModel.LstItem.Add(mcciModel);
                    }
                    // PageContentCount is the total count of filtered local rows. The page number
                    // and size are the values stored by RefreshMcList.
                    mccModel.PageModel = new MicroCoursePageModel()
                    {
                        CurPageNum = CurPage,
                        PageContentCount = LocalModels.Count,
                        PageEachCount = PageEachCount,
                        PageKeepCount = PageKeepCount
                    };

                    // Loads the items, asks the view to recompute paging, and then hides the
                    // overlay shown by RefreshMcList.
                    MicroCourseControl.Instance.MicroCourseContentModelLoad(mccModel);
                    MicroCourseControl.Instance.SendCommand(MicroCourseEnum.MicroCourseCommand.ReCalculatePage);
                    MicroCourseControl.Instance.MicroCourseLoading(false);
                }, TaskScheduler.Default);

                //是否程序记载时跳出
                var taskContentNone = taskInitial.ContinueWith(t =>
                {
                    // Empty-state captions are loaded on every refresh. The header's
                    // ViewNoneVisible, set from the count, decides whether they are seen.
                    MicroCourseContentNoneLoad();
                }, TaskScheduler.Default);

                // Waits only for the header and empty-state tasks. Item building and the merge
                // check may still be running when this method returns, after the token source has
                // been disposed.
                Task.WaitAll(taskContentHeader, taskContentNone);
            }
        }

        /// <summary>
        /// 云端MicroCourse-界面的部分的刷新
        /// </summary>
        internal void RefreshMclCloud()
        {
            // Paging is done by the server: the stored page and size are sent as strings, and the
            // current name filter is sent as wkmc.
            int page = CurPage;/* - tips - 当前的页 */
            int rows = PageEachCount;/* - tips - 每页显示的数量 */

            HOSearchMyWkxxListV2_InParam input = new HOSearchMyWkxxListV2_InParam();
            input.loginid = ProjectConfig.Instance.LoginID;
            input.page = page.ToString(CultureInfo.CurrentCulture);
            input.rows = rows.ToString(CultureInfo.CurrentCulture);
            input.wkmc = MicroCourseControl.Instance.McFilter.MicroCourseName;

            // Returns without waiting; RefreshMclCloudHandlerResult receives the reply and builds
            // the list.
            DalbedexHomeAPI.searchMyWkxxListV2(input, RefreshMclCloudHandlerResult);
        }

        /// <summary>
        /// 验证未完成课程
        /// </summary>
        private void VerifyDocuments()
        {
            // Loops over every cached local row and calls VideoSynthesis for each row whose sphczt
            // is "1", passing the login id, the phone and the row id.
            for (var i = 0; i < LocalModels.Count; i++)
            {
                var model = LocalModels[i];
                if (!model.SQLData["sphczt"].Equals("1", StringComparison.InvariantCulture)) continue;

                MicroCourseOperation.Instance.VideoSynthesis(ProjectConfig.Instance.LoginID, ProjectConfig.Instance.LoginPhone, model.SQLData["id"], true);
            }
        }
        #endregion

        #region tips - 界面刷新部分

        /// <summary>
        /// CommonLoadingLoad
        /// </summary>
        private static void CommonLoadingLoad()
        {
            // Looks up the loading caption by its key in the current UI language; a missing entry
            // becomes an empty string.
            var commonLoading = DatabaseHelper.Instance;
            var commonLoadingModel = new CommonLoadingModel();
            commonLoadingModel.LoadingCaption.TxtLoadingCaption = commonLoading.GetUILanguage(commonLoadingModel.LoadingName.TxtLoadingName, NormalConfig.Current.UILanguage) ?? "";

            MicroCourseControl.Instance.CommonLoadingLoad(commonLoadingModel);
        }

        /// <summary>
        /// 微课列表-头部信息刷新
        /// </summary>
        /// <param name="total">微课数目</param>
        private static void MicroCourseViewLoad(int total)
        {
            var language = DatabaseHelper.Instance;
            var vM = new MicroCourseViewModel();
            // The visibility flags come from the count alone. With total 0 the content, sum and
            // tag are hidden and the empty view is shown. The tag appears only for a non-empty
            // local list.
            vM.ViewPermission.ViewContentVisible = total > 0;
            vM.ViewPermission.ViewNoneVisible = total <= 0;
            vM.ViewPermission.MicroCourseTagVisible = MicroCourseControl.Instance.McType == MicroCourseType.MicroCourseLocalContent && total > 0;
            vM.ViewPermission.MicroCourseSumVisible = total > 0;

            vM.ViewCaption.TxtDescriptionCaption = language.GetUILanguage(vM.ViewName.TxtDescriptionName, NormalConfig.Current.UILanguage) ?? "";
            vM.ViewCaption.SearchCaption = language.GetUILanguage(vM.ViewName.SearchName, NormalConfig.Current.UILanguage) ?? "";
            vM.ViewCaption.LocalMicroCourseCaption = language.GetUILanguage(vM.ViewName.LocalMicroCourseName, NormalConfig.Current.UILanguage) ?? "";
            vM.ViewCaption.CloudMicroCourseCaption = language.GetUILanguage(vM.ViewName.CloudMicroCourseName, NormalConfig.Current.UILanguage) ?? "";
            vM.ViewCaption.MicroCourseTagCaption = language.GetUILanguage(vM.ViewName.MicroCourseTagName, NormalConfig.Current.UILanguage) ?? "";
            vM.ViewCaption.MicroCourseSumCaption = language.GetUILanguage(vM.ViewName.MicroCourseSumName, NormalConfig.Current.UILanguage) ?? "";

            vM.ViewData.MicroCourseTotal = total;
            MicroCourseControl.Instance.MicroCourseViewModelLoad(vM);
        }

        /// <summary>
        /// 微课列表为空-界面刷新
        /// </summary>
        private static void MicroCourseContentNoneLoad()
        {
            // Fills only the captions of the empty view; whether that view is visible is decided
            // by MicroCourseViewLoad.
            var language = DatabaseHelper.Instance;
            var mccnM = new MicroCourseContentNoneModel();
            mccnM.NoneCaption.BtnCaption = language.GetUILanguage(mccnM.NoneName.BtnName, NormalConfig.Current.UILanguage) ?? "";
            mccnM.NoneCaption.TxtCaption = language.GetUILanguage(mccnM.NoneName.TxtName, NormalConfig.Current.UILanguage) ?? "";
            MicroCourseControl.Instance.MicroCourseContentNoneModelLoad(mccnM);
        }
        #endregion

        #region  tips - 云端数据获取操作函数

        /// <summary>
        /// 云端微课列表刷新操作
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        private void RefreshMclCloudHandlerResult<T>(T result, Foundation.Error error) where T : HOSearchMyWkxxListV2_OutParam
        {
            // With no result the current list and header are left as they are, a console line is
            // written and the loading overlay is switched off.
            if (result == null)
            {
                Console.WriteLine(DatabaseHelper.Instance.GetUILanguage("Message_ServerOffline", NormalConfig.Current.UILanguage) ?? "");
                MicroCourseControl.Instance.MicroCourseLoading(false);
                return;
            }

            // hrsModels is written by taskRes and read by the content continuation, which starts
            // only after taskRes has completed.
            List<HOSearchMyWkxxListV2_Rows_sub> hrsModels = null;
            using (var tokenSource = new CancellationTokenSource())
            {
                var taskRes = Task.Factory.StartNew(() =>
                {
                    // Sorting applies only to the returned page, newest createtime first by
                    // default string comparison. CloudModels keeps this page for the EditInfo and
                    // EditSubtitle lookups.
                    hrsModels = result.rows.OrderByDescending(o => o.createtime).ToList();
                    CloudModels = hrsModels;
                }, tokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Current);

                var taskContentHeader = taskRes.ContinueWith(t =>
                {
                    // The header uses the server's total across all pages, parsed with the
                    // invariant culture. A non-numeric total throws FormatException inside this
                    // continuation.
                    MicroCourseViewLoad(int.Parse(result.total, CultureInfo.InvariantCulture));//重新加载微课列表头部信息
                }, TaskScheduler.Default);

                var taskContent = taskRes.ContinueWith(t =>
                {
                    var mccModel = new MicroCourseContentModel() { LstItem = new List<MicroCourseContentItemModel>() };
                    // Cloud rows have no SQLData, so CreateMcciModelPermission is not used; the
                    // flags come only from CreateMcciModel and the three lines below.
                    foreach (var item in hrsModels)
                    {
                        var mcciModel = new MicroCourseContentItemModel();
                        CreateMcciModel(mcciModel, item);

                        mcciModel.ItemPermission.SyncStateVisible = false;//云端不显示状态列表
                        mcciModel.ItemPermission.SyncVisible = false;//云端不显示同步操作
                        mcciModel.ItemPermission.ItemTagVisible = false;//云端不显示微课数据来源
                        mccModel.LstItem.Add(mcciModel);
                    }

                    // The page number and total come from the server reply; the page size and
                    // kept-page count come from the stored settings.
                    mccModel.PageModel = new MicroCoursePageModel()
                    {
                        CurPageNum = int.Parse(result.page, CultureInfo.CurrentCulture),
                        PageContentCount = int.Parse(result.total, CultureInfo.CurrentCulture),
                        PageEachCount = PageEachCount,
                        PageKeepCount = PageKeepCount
                    };
                    MicroCourseControl.Instance.MicroCourseContentModelLoad(mccModel);
                    MicroCourseControl.Instance.SendCommand(MicroCourseEnum.MicroCourseCommand.ReCalculatePage);
                    MicroCourseControl.Instance.MicroCourseLoading(false);
                }, TaskScheduler.Current);

                var taskContentNone = taskRes.ContinueWith(t =>
                {
                    MicroCourseContentNoneLoad();
                }, TaskScheduler.Current);

                // As in RefreshMclLocal, only the header and empty-state tasks are awaited before
                // the token source is disposed.
                Task.WaitAll(taskContentHeader, taskContentNone);
            }
        }

        /// <summary>
        /// 云端数据-删除微课后的回调
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private static void DeleteMclCloudHandlerResult<T>(T result, Foundation.Error error) where T : VIDeleteWkxxById_OutParam//删除云端微课后的函数返回
        {
            // With no reply, only a console line is written, and the list keeps the refresh made
            // right after the delete command.
            if (result == null)
            {
                Console.WriteLine(DatabaseHelper.Instance.GetUILanguage("Message_ServerOffline", NormalConfig.Current.UILanguage) ?? "");
            }
            else
            {
                // The reload after the delete command ran before this reply; the list is reloaded
                // again now that the server has removed the course.
                Instance.RefreshMcList(MicroCourseControl.Instance.McType, Instance.CurPage, Instance.PageEachCount, false);
            }
        }
        #endregion

        #region tips - 界面刷新公共函数

        /// <summary>
        /// 微课列表项权限
        /// </summary>
        /// <param name="mcciModel">要更新的ItemContent对象</param>
        /// <param name="isUpload">上传操作</param>
        /// <param name="isMergeVideo">正在合成微课</param>
        private static void CreateMcciModelPermission(MicroCourseContentItemModel mcciModel, bool isUpload, bool isMergeVideo)
        {
            //正常操作
            if (isUpload)
            {
                // The three states differ only in the sync flags. IsUpload true shows the sync
                // state, merging shows neither flag, and the remaining state shows the sync
                // button. Upload takes precedence over merging. Delete is visible in all three
                // states, and edit, share and download are hidden.
                mcciModel.ItemPermission.EditVisible = false;
                mcciModel.ItemPermission.EditInfoVisible = false;
                mcciModel.ItemPermission.EditSubtitleVisible = false;
                mcciModel.ItemPermission.SyncStateVisible = true;
                mcciModel.ItemPermission.SyncVisible = false;
                mcciModel.ItemPermission.ShareVisible = false;
                mcciModel.ItemPermission.DeleteVisible = true;
                mcciModel.ItemPermission.DownloadVisible = false;
            }
            else if (isMergeVideo)
            {
                mcciModel.ItemPermission.EditVisible = false;
                mcciModel.ItemPermission.EditInfoVisible = false;
                mcciModel.ItemPermission.EditSubtitleVisible = false;
                mcciModel.ItemPermission.SyncStateVisible = false;
                mcciModel.ItemPermission.SyncVisible = false;
                mcciModel.ItemPermission.ShareVisible = false;
                mcciModel.ItemPermission.DeleteVisible = true;
                mcciModel.ItemPermission.DownloadVisible = false;
            }
            else
            {
                mcciModel.ItemPermission.EditVisible = false;
                mcciModel.ItemPermission.EditInfoVisible = false;
                mcciModel.ItemPermission.EditSubtitleVisible = false;
                mcciModel.ItemPermission.SyncStateVisible = false;
                mcciModel.ItemPermission.SyncVisible = true;
                mcciModel.ItemPermission.ShareVisible = false;
                mcciModel.ItemPermission.DeleteVisible = true;
                mcciModel.ItemPermission.DownloadVisible = false;
            }
        }

        /// <summary>
        /// 刷新微课列表-微课内容项
        /// </summary>
        /// <param name="mcciModel">要刷新的Model</param>
        /// <param name="item">云端或本地信息</param>
        private void CreateMcciModel(MicroCourseContentItemModel mcciModel, HOSearchMyWkxxListV2_Rows_sub item)
        {
            //task of intialize
            var taskInitial = new Task(() =>
            {
                // A trivial starting task. Every later step is a continuation of it, so the steps
                // can run side by side, and the final WaitAll makes the whole method synchronous
                // for its caller.
                Console.WriteLine();
            });
            taskInitial.Start();

            //task of caption
            var taskItemCaption = taskInitial.ContinueWith(t =>
            {
                // Captions are loaded once into this field and each item gets its own copy.
                if (ItemCaption == null)
                {
                    // The first item ever built fills the shared ItemCaption cache. The key names
                    // come from that item's ItemName, and each lookup runs as its own continuation
                    // of the already completed task t.
                    ItemCaption = new ItemCaption();
                    //task of edit caption
                    var taskEdit = t.ContinueWith(subT =>
                    {
                        ItemCaption.EditCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.EditName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of editinfo caption
                    var taskEditInfo = t.ContinueWith(subT =>
                    {
                        ItemCaption.EditInfoCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.EditInfoName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of editsubtitle caption
                    var taskEditSubtitle = t.ContinueWith(subT =>
                    {
                        ItemCaption.EditSubtitleCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.EditSubtitleName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of sync caption
                    var taskSync = t.ContinueWith(subT =>
                    {
                        ItemCaption.SyncCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.SyncName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of share caption
                    var taskShare = t.ContinueWith(subT =>
                    {
                        ItemCaption.ShareCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.ShareName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of delete caption
                    var taskDelete = t.ContinueWith(subT =>
                    {
                        ItemCaption.DeleteCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.DeleteName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of download caption
                    var taskDownload = t.ContinueWith(subT =>
                    {
                        ItemCaption.DownloadCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.DownloadName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of section caption
                    var taskSection = t.ContinueWith(subT =>
                    {
                        ItemCaption.SectionCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.SectionName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of keypoint caption
                    var taskKeypoint = t.ContinueWith(subT =>
                    {
                        ItemCaption.KeyPointCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.KeyPointName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of tag caption
                    var taskTag = t.ContinueWith(subT =>
                    {
                        ItemCaption.TagCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.TagName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of permission caption
                    var taskPermission = t.ContinueWith(subT =>
                    {
                        ItemCaption.PermissionCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.PermissionName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    //task of microcourseItem type caption
                    var taskMcType = t.ContinueWith(subT =>
                    {
                        ItemCaption.ItemTagCaption = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.ItemTagName, NormalConfig.Current.UILanguage) ?? "";
                    }, TaskScheduler.Current);

                    // Blocks until every caption lookup has finished, so the copy made below sees
                    // complete values.
                    Task.WaitAll(taskEdit, taskEditInfo, taskEditSubtitle, taskSync, taskShare, taskDelete, taskDownload, taskSection, taskKeypoint, taskKeypoint, taskTag, taskPermission, taskMcType);
                }
                // Each item gets its own copy because taskItemType later writes ItemTypeContent
                // into mcciModel.ItemCaption. Writing into the shared cache would carry one item's
                // type text over to the others.
                mcciModel.ItemCaption = new ItemCaption
                {
                    EditCaption = ItemCaption.EditCaption,
                    EditInfoCaption = ItemCaption.EditInfoCaption,
                    EditSubtitleCaption = ItemCaption.EditSubtitleCaption,
                    SyncCaption = ItemCaption.SyncCaption,
                    ShareCaption = ItemCaption.ShareCaption,
                    DeleteCaption = ItemCaption.DeleteCaption,
                    DownloadCaption = ItemCaption.DownloadCaption,
                    SectionCaption = ItemCaption.SectionCaption,
                    KeyPointCaption = ItemCaption.KeyPointCaption,
                    TagCaption = ItemCaption.TagCaption,
                    PermissionCaption = ItemCaption.PermissionCaption,
                    ItemTagCaption = ItemCaption.ItemTagCaption
                };

            }, TaskScheduler.Current);


            //task of microcourse information
            var taskItem = taskInitial.ContinueWith(t =>
            {
                // The preview path depends on the current McType (see GetVideoPreviewUrl). For
                // cloud items it can be a placeholder while the real cover downloads.
                mcciModel.ItemData.MicroCourseID = item.id;
                mcciModel.ItemData.VideoPreviewUrl = GetVideoPreviewUrl(item.id, item.wkfm);
                mcciModel.ItemData.TitleContent = item.wkmc;
                mcciModel.ItemData.PublishDate = item.createtime;
            }, TaskScheduler.Current);

            //task of time
            var taskTime = taskInitial.ContinueWith(t =>
            {
                // With zylx null, only the time is set, from zsc or "00:00". With a value other
                // than the three cases, both VideoTime and PlayVisible are left untouched.
                if (item.zylx != null)
                {
                    switch (item.zylx)
                    {
                        case PrivatePermission:
                            // An empty zsc gives "00:00". Otherwise zsc must parse as an integer,
                            // which MathUtl.GetPlayTime formats.
                            mcciModel.ItemData.VideoTime = (!string.IsNullOrEmpty(item.zsc)) ? MathUtl.GetPlayTime(Convert.ToInt32(item.zsc, CultureInfo.CurrentCulture)) : "00:00";
                            mcciModel.ItemPermission.PlayVisible = true;
                            break;
                        case "02":
                            // These types show a localized tag in the time slot and hide the play
                            // button.
                            mcciModel.ItemData.VideoTime = DatabaseHelper.Instance.GetUILanguage("UcResourcePreview_Tag_Resource", NormalConfig.Current.UILanguage);
                            mcciModel.ItemPermission.PlayVisible = false;
                            break;
                        case "03":
                            mcciModel.ItemData.VideoTime = DatabaseHelper.Instance.GetUILanguage("UcResourcePreview_Tag_Essay", NormalConfig.Current.UILanguage);
                            mcciModel.ItemPermission.PlayVisible = false;
                            break;
                    }
                }

                else mcciModel.ItemData.VideoTime = string.IsNullOrEmpty(item.zsc) ? "00:00" : MathUtl.GetPlayTime(Convert.ToInt32(item.zsc, CultureInfo.CurrentCulture));
            }, TaskScheduler.Current);

            //task of microcourse type
            var taskItemType = taskItemCaption.ContinueWith(t =>
            {
                // Chained after taskItemCaption rather than taskInitial because it writes into the
                // ItemCaption copy created there. A zyly of "02" picks the first brush and the
                // ItemTypeUpdate text; any other value, including null, gets the other brush and
                // the ItemTypeRecord text.
                if (!string.IsNullOrEmpty(item.zyly) && item.zyly.Equals("02", StringComparison.InvariantCulture))
                {
                    mcciModel.ItemData.ItemTypeBrush = "#FF75C741";
                    mcciModel.ItemCaption.ItemTypeContent = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.ItemTypeUpdate, NormalConfig.Current.UILanguage) ?? "";
                }
                else
                {
                    mcciModel.ItemData.ItemTypeBrush = "#FF1081FF";
                    mcciModel.ItemCaption.ItemTypeContent = DatabaseHelper.Instance.GetUILanguage(mcciModel.ItemName.ItemTypeRecord, NormalConfig.Current.UILanguage) ?? "";
                }
            }, TaskScheduler.Current);

            //task of grade/subject/section
            var taskMicroCourseInformation = taskInitial.ContinueWith(t =>
            {
                // The grade text joins the Grade_String label of xd and the Grade label of nj with
                // " - ". For example, labels A and B give "A - B", and either one alone gives just
                // that label. Codes without a label are skipped.
                if (!string.IsNullOrEmpty(item.xd) && !string.IsNullOrEmpty(CodeTableHelper.Instance.GetLabel(CodeTableKey.Grade_String.ToString(), item.xd)))
                    mcciModel.ItemData.GradeContent += CodeTableHelper.Instance.GetLabel(CodeTableKey.Grade_String.ToString(), item.xd);
                if (!string.IsNullOrEmpty(item.nj) && !string.IsNullOrEmpty(CodeTableHelper.Instance.GetLabel(CodeTableKey.Grade.ToString(), item.nj)))
                    mcciModel.ItemData.GradeContent = string.IsNullOrEmpty(mcciModel.ItemData.GradeContent) ? CodeTableHelper.Instance.GetLabel(CodeTableKey.Grade.ToString(), item.nj) : mcciModel.ItemData.GradeContent + " - " + CodeTableHelper.Instance.GetLabel(CodeTableKey.Grade.ToString(), item.nj);
                // The subject is set only when km has a label. The section name is taken from
                // jczjmlmc only when jczjmlid is non-empty.
                if (!string.IsNullOrEmpty(item.km) && !string.IsNullOrEmpty(CodeTableHelper.Instance.GetLabel(CodeTableKey.SubjectType.ToString(), item.km))) mcciModel.ItemData.SubjectContent = CodeTableHelper.Instance.GetLabel(CodeTableKey.SubjectType.ToString(), item.km);
                if (!string.IsNullOrEmpty(item.jczjmlid)) mcciModel.ItemData.SectionContent = item.jczjmlmc;
            }, TaskScheduler.Current);

            //task of keypoint
            var taskKeypointInfo = taskInitial.ContinueWith(t =>
            {
                // Key-point names are joined with "|", so names A, B and C give "A|B|C". A null or
                // empty list leaves the text unset.
                if (item.zsdList != null && item.zsdList.Count > 0)
                {
                    for (var i = 0; i < item.zsdList.Count; i++)
                    {
                        mcciModel.ItemData.KeyPointContent = string.IsNullOrEmpty(mcciModel.ItemData.KeyPointContent) ? item.zsdList[i].zsdmc : mcciModel.ItemData.KeyPointContent + "|" + item.zsdList[i].zsdmc;
                    }
                }
            }, TaskScheduler.Current);

            //task of tag
            var taskTagInfo = taskInitial.ContinueWith(t =>
            {
                // Tag names are joined in the same way, with "|".
                if (item.bqList != null && item.bqList.Count > 0)
                {
                    for (var i = 0; i < item.bqList.Count; i++)
                    {
                        mcciModel.ItemData.TagContent = string.IsNullOrEmpty(mcciModel.ItemData.TagContent) ? item.bqList[i].bqmc : mcciModel.ItemData.TagContent + "|" + item.bqList[i].bqmc;
                    }
                }
            }, TaskScheduler.Current);

            //task of permission
            var taskPermission = taskInitial.ContinueWith(t =>
            {
                // When gkfw contains PrivatePermission, the list collapses to a single entry
                // labelled from the whole gkfw value, with no state and no change to the action
                // flags.
                mcciModel.ItemData.PermissionItems = new List<PermissionItem>();
                if (item.gkfw.Contains(PrivatePermission))
                {
                    var pirItem = new PermissionItem() { PermissionContent = CodeTableHelper.Instance.GetLabel(CodeTableKey.Permission.ToString(), item.gkfw) };
                    mcciModel.ItemData.PermissionItems.Add(pirItem);
                    return;
                }

                foreach (var subItem in item.gkfwList)
                {
                    // Otherwise there is one entry per gkfwList item, with its state label in
                    // brackets when the code table has one.
                    var pirState = CodeTableHelper.Instance.GetLabel(CodeTableKey.Permissionshzt.ToString(), subItem.shzt);
                    var pirItem = new PermissionItem()
                    {
                        PermissionContent = CodeTableHelper.Instance.GetLabel(CodeTableKey.Permission.ToString(), subItem.gkfw),
                        PermissionState = string.IsNullOrEmpty(pirState) ? null : "(" + pirState + ")"
                    };

                    // Each handled state sets every action flag, so with several entries the last
                    // one whose state is 1, 2 or 3 decides the buttons. Any other state leaves the
                    // flags as they were. State 2 hides edit and delete, while states 1 and 3 show
                    // them.
                    switch (subItem.shzt)
                    {
                        case "1": //待审核
                            pirItem.PermissionStateForecolor = "#FFFFC034";
                            mcciModel.ItemPermission.EditVisible = true;
                            mcciModel.ItemPermission.EditInfoVisible = true;
                            mcciModel.ItemPermission.EditSubtitleVisible = true;
                            mcciModel.ItemPermission.SyncVisible = false;
                            mcciModel.ItemPermission.ShareVisible = true;
                            mcciModel.ItemPermission.DeleteVisible = true;
                            mcciModel.ItemPermission.DownloadVisible = false;
                            break;
                        case "2": //已通过
                            pirItem.PermissionStateForecolor = "#FF75C741";
                            mcciModel.ItemPermission.EditVisible = false;
                            mcciModel.ItemPermission.EditInfoVisible = false;
                            mcciModel.ItemPermission.EditSubtitleVisible = false;
                            mcciModel.ItemPermission.SyncVisible = false;
                            mcciModel.ItemPermission.ShareVisible = true;
                            mcciModel.ItemPermission.DeleteVisible = false;
                            mcciModel.ItemPermission.DownloadVisible = false;
                            break;
                        case "3": //未通过
                            pirItem.PermissionStateForecolor = "#FFFF6855";
                            mcciModel.ItemPermission.EditVisible = true;
                            mcciModel.ItemPermission.EditInfoVisible = true;
                            mcciModel.ItemPermission.EditSubtitleVisible = true;
                            mcciModel.ItemPermission.SyncVisible = false;
                            mcciModel.ItemPermission.ShareVisible = true;
                            mcciModel.ItemPermission.DeleteVisible = true;
                            mcciModel.ItemPermission.DownloadVisible = false;
                            break;
                    }
                    mcciModel.ItemData.PermissionItems.Add(pirItem);
                }
            }, TaskScheduler.Current);

            // Returns only when every item step has finished, so callers can add mcciModel to
            // their list straight after.
            Task.WaitAll(taskItemCaption, taskItem, taskTime, taskItemType, taskMicroCourseInformation, taskKeypointInfo, taskTagInfo, taskPermission);
        }
        #endregion

        #region tips - 公共函数

        /// <summary>
        /// 创建本地数据的Models
        /// </summary>
        /// <returns></returns>
        private static List<DalbedexModel> CreateLocModels()
        {
            var dalbedexModels = new List<DalbedexModel>();
            // Reads every stored course row; each row is a string dictionary keyed by column name.
            var sqlDatas = UpdateDatabaseHelper.QuerySQLDataList("id", "");
            foreach (var oncSqlData in sqlDatas)//数据库读出的数据
            {
                // Takes the upload queue's model for this id when GetModel returns one, otherwise
                // a new model. Its SQLData, Data, isLocal and id are set further down.
                var dalbedex = UploadQueue.Instance.GetModel(oncSqlData["id"]) ?? new DalbedexModel();
                // The name filter is an ordinal, case-sensitive substring test on wkmc. Rows that
                // fail it are skipped entirely, so they are absent from LocalModels, the counts
                // and the id lookups.
                if (MicroCourseControl.Instance.McFilter != null && !string.IsNullOrEmpty(MicroCourseControl.Instance.McFilter.MicroCourseName) && !oncSqlData["wkmc"].Contains(MicroCourseControl.Instance.McFilter.MicroCourseName)) continue;

                // Maps the database columns onto the cloud row type so that local and cloud items
                // share CreateMcciModel. spfm becomes wkfm, and cjsj becomes createtime.
                var hrsmResult = new HOSearchMyWkxxListV2_Rows_sub
                {
                    id = oncSqlData["id"],
                    wkmc = oncSqlData["wkmc"],
                    wkfm = oncSqlData["spfm"],
                    zsc = oncSqlData["zsc"],
                    xd = oncSqlData["xd"],
                    nj = oncSqlData["nj"],
                    km = oncSqlData["km"],
                    createtime = oncSqlData["cjsj"],//录制日期+弃用后为：cjsj,
                    gkfw = oncSqlData["gkfw"],
                    zt = oncSqlData["zt"],
                    zylx = oncSqlData["zylx"],
                };

                // IniDir is optional and is copied only when the row has that column.
                if (oncSqlData.Keys.Contains("IniDir")) dalbedex.MicroCourseInitialPath = oncSqlData["IniDir"];
                // The section column is parsed after its own key and separator are prefixed to it.
                // Only its title is kept, or an empty string when there is none.
                var dicSection = UpdateDatabaseHelper.StringToChildDictionary("zjml✡" + oncSqlData["zjml"]);
                hrsmResult.jczjmlmc = dicSection.ContainsKey("title") ? dicSection["title"] : string.Empty;
                // Key points and tags keep only the entries that have a title.
                hrsmResult.zsdList = UpdateDatabaseHelper.StringToListForDictionary(oncSqlData["zsd"])
                    .Where(dicKeyPointItem => dicKeyPointItem.ContainsKey("title"))
                    .Select(dicKeyPointItem => new HOZsdList_sub { zsdmc = dicKeyPointItem["title"] })
                    .ToList();
                hrsmResult.bqList = UpdateDatabaseHelper.StringToListForDictionary(oncSqlData["bq"])
                    .Where(dicTagItem => dicTagItem.ContainsKey("title"))
                    .Select(dicTagItem => new HOBqList_sub { bqmc = dicTagItem["title"] })
                    .ToList();

                // ddxx is optional, and without it the list is empty. Each entry that has a title
                // maps its id to ddsj and its title to ddnr.
                hrsmResult.ddxxList = oncSqlData.Keys.Contains("ddxx") ? UpdateDatabaseHelper.StringToSubListForDictionary(oncSqlData["ddxx"])
                        .Where(dotItem => dotItem.ContainsKey("title"))
                        .Select(dotItem => new HODdxxList_sub { ddsj = dotItem["id"], ddnr = dotItem["title"] })
                        .ToList()
                    : new List<HODdxxList_sub>();
                dalbedex.SQLData = oncSqlData;
                dalbedex.Data = hrsmResult;
                dalbedex.isLocal = true;
                dalbedex.id = oncSqlData["id"];
                dalbedexModels.Add(dalbedex);
            }
            if (dalbedexModels.Count > 0)
            {
                // Sorts newest first by comparing createtime strings, which follows time order
                // only while the stored format sorts lexically.
                dalbedexModels.Sort((dalbedexModelItem1, dalbedexModelItem2) =>
                {
                    return -string.Compare(dalbedexModelItem1.Data.createtime, dalbedexModelItem2.Data.createtime, StringComparison.InvariantCulture);
                });
            }

            var models = dalbedexModels;
            return models;
        }

        /// <summary>
        /// 根据文件名，创建图片路径
        /// </summary>
        /// <param name="videoPreviewName">文件名</param>
        /// <param name="microCourseID">微课id</param>
        /// <returns></returns>
        private static string GetVideoPreviewUrl(string microCourseID, string videoPreviewName)
        {
            var videoPreviewUrl = string.Empty;
            switch (MicroCourseControl.Instance.McType)
            {
                case MicroCourseType.MicroCourseLocalContent: /* -tips 本地微课列表 */
                    // Local covers sit in a folder named after the fourth underscore-separated
                    // part of the file name, cut at its first dot, under the application base plus
                    // the login phone. For example, a_b_c_d.png gives folder d. A name with fewer
                    // than four parts throws.
                    videoPreviewUrl = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + ProjectConfig.Instance.LoginPhone + "\\" + (videoPreviewName.Split('_').ToList())[3].Split('.').ToArray()[0] + "\\" + videoPreviewName;
                    break;
                case MicroCourseType.MicroCourseCloudContent: /* -tips 云端微课列表 */
                    // Cloud covers are cached in the cover folder, and a file already there is
                    // returned at once.
                    videoPreviewUrl = GlobalMicroCourseVideo.MicroCourseVideoPreviewCover + "\\" + videoPreviewName;
                    if (File.Exists(videoPreviewUrl)) return videoPreviewUrl;

                    // Otherwise the download runs in the background. The image is saved, and if
                    // that throws after the image was fetched, it is saved again after 500 ms. The
                    // final path, or the pack URI when no file exists, is then sent to
                    // SaveVideosPreview for this course id.
                    new Task(() =>
                    {
                        Image imageTmp = null;

                        try
                        {
                            imageTmp = new AliFIleUpLoadHelper().DownloadImg(AliData.GetDownload(videoPreviewName, videoPreviewUrl));
                            if (imageTmp != null)
                                imageTmp.Save(videoPreviewUrl);
                        }
                        catch
                        {
                            Thread.Sleep(500);
                            if (imageTmp != null)
                                imageTmp.Save(videoPreviewUrl);
                        }

                        videoPreviewUrl = File.Exists(videoPreviewUrl) ? videoPreviewUrl : DisconnectVideoPreviewUrl;

                        MicroCourseControl.Instance.SaveVideosPreview(microCourseID, videoPreviewUrl);
                    }).Start();


                    // Until SaveVideosPreview is called, the item shows the default image path,
                    // which is not checked for existence.
                    return GlobalMicroCourseVideo.MicroCourseVideoPreviewCover + @"\" + DefaultVideoPreviewName;
            }

            // Local paths, and any list type other than the two cases, fall back to the pack URI
            // when the file is missing.
            return File.Exists(videoPreviewUrl) ? videoPreviewUrl : DisconnectVideoPreviewUrl;
        }

        /// <summary>
        /// 获取本地微课model
        /// </summary>
        /// <param name="microCourseID">微课id</param>
        /// <returns></returns>
        private DalbedexModel MicroCourseLocalModel(string microCourseID)
        {
            // Linear search by exact id in the cached local list. It returns null when the list is
            // unloaded or lacks the id.
            if (LocalModels == null) return null;
            foreach (var model in LocalModels)
            {
                if (model.id.Equals(microCourseID, StringComparison.InvariantCulture)) return model;
            }
            return null;
        }

        /// <summary>
        /// 获取云端微课model
        /// </summary>
        /// <param name="microCourseID">微课id</param>
        /// <returns></returns>
        private HOSearchMyWkxxListV2_Rows_sub MicroCourseCloudModel(string microCourseID)
        {
            // Only the last cloud page fetched is searched, so ids from other pages return null.
            if (CloudModels == null) return null;
            foreach (var model in CloudModels)
            {
                if (model.id.Equals(microCourseID, StringComparison.InvariantCulture)) return model;
            }
            return null;
        }
        #endregion

        #region tips - 右边改动操作

        /// <summary>
        /// 播放视频
        /// </summary>
        /// <param name="microCourseID"></param>
        private void PlayVideo(string microCourseID)
        {
            // An empty id, an unknown local id, or a list type other than the two cases does
            // nothing.
            if (string.IsNullOrEmpty(microCourseID)) return;
            switch (MicroCourseControl.Instance.McType)
            {
                case MicroCourseType.MicroCourseLocalContent: /* - tips - 本地 - 播放视频 */
                    var model = MicroCourseLocalModel(microCourseID);
                    if (model == null) return;

                    // A course in the merging state only shows MsgBox4 and is not played.
                    if (model.SQLData["sphczt"] == "1")
                    {
                        using (var msg4 = new MsgBox4() { TopMost = true })
                        {
                            msg4.ShowDialog();
                        }
                        return;
                    }

                    // Sets sfbhrw to "0" in the in-memory row before the modal player is opened
                    // with the model.
                    model.SQLData["sfbhrw"] = "0";
                    using (var dalbedexPlay = new FDalbedexPlay())
                    {
                        dalbedexPlay.Initial(model);
                        dalbedexPlay.ShowDialog();
                    }
                    break;
                case MicroCourseType.MicroCourseCloudContent: /* - tips - 云端 - 播放视频 */
                    // Cloud playback minimizes the main window and passes a detail-page URI to
                    // Process.Start. The course id, login id, token, region and UI language go in
                    // its query string.
                    CenterCtrl.Instance.FrmMain.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    var uri = SeverGlobal.Current["teacherWeb"] + "microLession-detail?wkid=" + microCourseID + "&from=01&loginid=" + ProjectConfig.Instance.LoginID + "&token=" + ProjectConfig.Instance.Token + "&region=" + NormalConfig.Current.BusinessDistrict + "&language=" + NormalConfig.Current.UILanguage;
                    Process.Start(new ProcessStartInfo(uri));
                    break;
            }
        }

        /// <summary>
        /// 编辑微课
        /// </summary>
        /// <param name="microCourseID">微课id</param>
        private void EditInfo(string microCourseID)
        {
            // Acts only on the cloud list, so nothing happens for local courses. The course must
            // be in CloudModels, because its zyly is passed to CloudEditInfo after the main window
            // is minimized.
            if (string.IsNullOrEmpty(microCourseID)) return;
            HOSearchMyWkxxListV2_Rows_sub model;
            switch (MicroCourseControl.Instance.McType)
            {
                case MicroCourseType.MicroCourseCloudContent: /* - tips - 云端 - 编辑微课 */
                    model = MicroCourseCloudModel(microCourseID);
                    if (model == null) return;

                    CenterCtrl.Instance.FrmMain.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    MicroCourseOperation.Instance.CloudEditInfo(microCourseID, model.zyly);
                    break;
            }
        }

        /// <summary>
        /// 编辑字幕
        /// </summary>
        /// <param name="microCourseID">微课id</param>
        private void EditSubtitle(string microCourseID)
        {
            // Uses the same cloud-only lookup as EditInfo, but the subtitle editor receives only
            // the id.
            if (string.IsNullOrEmpty(microCourseID)) return;
            HOSearchMyWkxxListV2_Rows_sub model;
            switch (MicroCourseControl.Instance.McType)
            {
                case MicroCourseType.MicroCourseCloudContent: /* - tips - 云端 - 编辑字幕 */
                    model = MicroCourseCloudModel(microCourseID);
                    if (model == null) return;

                    CenterCtrl.Instance.FrmMain.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    MicroCourseOperation.Instance.CloudEditSubtitle(microCourseID);
                    break;
            }
        }

        /// <summary>
        /// 同步微课
        /// </summary>
        /// <param name="microCourseID">微课id</param>
        private void Sync(string microCourseID)
        {
            // Called from a pool task by the sync command and directly by
            // MicroCourseOperation.SyncMicroCourse. It reloads LocalModels from the database
            // first, so the lookup sees the latest rows and filter.
            if (string.IsNullOrEmpty(microCourseID)) return;

            LocalModels = CreateLocModels();
            var dalbedexModel = MicroCourseLocalModel(microCourseID);
            // A course in the merging state shows MsgBox4 and is not uploaded.
            if (dalbedexModel.SQLData["sphczt"] == "1")
            {
                using (var msg4 = new MsgBox4() { TopMost = true })
                {
                    msg4.ShowDialog();
                }
                return;
            }

            //开始上传
            new Task(() =>
            {
                try
                {
                    // Upload starts only when isUp is false, and failures are logged.
                    if (!dalbedexModel.isUp) dalbedexModel.Upload();
                }
                catch (Exception e)
                {
                    ObleFen.Logger.ErrorLog("MicroCourseListCtrl.Sync():" + e.Message);
                }
            }).Start();

            //提示
            new Task(() =>
            {
                // Drops the course from the cached list and shows a modal notice owned by the main
                // window. This runs on its own task, so the refresh below does not wait for the
                // dialog.
                LocalModels.Remove(dalbedexModel);

                using (var msgContent = new MsgBox3("MicroCourse_Sync_Content", "MicroCourse_Sync") { TopMost = true, Owner = CenterCtrl.Instance.FrmMain, StartPosition = System.Windows.Forms.FormStartPosition.CenterParent })
                {
                    msgContent.ShowDialog();
                }
            }).Start();

            // Refreshes without the overlay; RefreshMclLocal then reloads LocalModels from the
            // database again.
            Instance.RefreshMcList(MicroCourseControl.Instance.McType, CurPage, PageEachCount, false);
        }

        /// <summary>
        /// 微课列表-分享操作
        /// </summary>
        /// <param name="microCourseID"></param>
        private static void Share(string microCourseID)
        {
            if (string.IsNullOrEmpty(microCourseID)) return;
            // Builds the share link from the course id, renders it as a QR code and shows it
            // modally. It behaves the same for the local and cloud lists.
            var uri = "https://m.share-portal.example/detail_h5.html?share_from=pc_t&wkid=" + microCourseID + "&spgkly=01";
            var qrcUrl = QrcodeHelper.Instance.CreateQrcode(uri);
            using (var share = new UcShareQrCode(qrcUrl) { TopMost = true })
            {
                share.ShowDialog();
            }
        }

        /// <summary>
        /// 删除本地微课和云端微课
        /// </summary>
        /// <param name="microCourseID">微课id</param>
        private void Delete(string microCourseID)
        {
            if (string.IsNullOrEmpty(microCourseID)) return;
            // The confirmation text depends on the list type, and any result other than OK
            // cancels.
            using (var msg = new MsgBox((MicroCourseControl.Instance.McType == MicroCourseType.MicroCourseCloudContent) ? "File_Delete_Content_Clouds" : "File_Delete_Content_Locality", "File_Delete") { TopMost = true })
            {
                if (msg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                switch (MicroCourseControl.Instance.McType)
                {
                    case MicroCourseType.MicroCourseCloudContent:
                        //删除云端微课                    
                        VIDeleteWkxxById_InParam input = new VIDeleteWkxxById_InParam();
                        // Cloud deletion is asynchronous; DeleteMclCloudHandlerResult refreshes
                        // the list once the server answers.
                        input.loginid = ProjectConfig.Instance.LoginID;
                        input.wkid = microCourseID;
                        DalbedexVideoEditingAPI.deleteWkxxById(input, DeleteMclCloudHandlerResult);
                        break;

                    case MicroCourseType.MicroCourseLocalContent:
                        //删除本地微课
                        DalbedexModel model = MicroCourseLocalModel(microCourseID);
                        // A local course for which IsUpload returns true is not deleted; a notice
                        // is shown instead.
                        if (model.IsUpload())
                        {
                            using (var msgContent = new MsgBox2("MicroCourse_Delete_Content_Sync", "MicroCourse_Delete") { TopMost = true })
                            {
                                msgContent.ShowDialog();
                            }
                            return;
                        }
                        // Removes the row by id from the database; the delete command handler then
                        // refreshes the current page.
                        UpdateDatabaseHelper.DeleteSQLData(microCourseID);
                        break;
                }
            }
        }
        #endregion
    }
}
