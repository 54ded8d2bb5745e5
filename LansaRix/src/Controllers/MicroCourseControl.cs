/*
 * Holds the state behind the micro-course view as one lazily created instance. The host passes in
 * models, and the controller copies their captions, visibility flags and paging numbers into view
 * models that the view binds to. It also builds the rows for the current page on the view's
 * dispatcher thread. Commands and page-turn requests pass between the view and the host through
 * delegates and events. Preview video URLs that arrive before a content model has loaded are held
 * in a dictionary and applied once MicroCourseContentModelLoad marks loading finished.
 * RefreshMcListInital switches back to holding them. UcMicroCourseView must be assigned before any
 * rows are loaded, because row building uses its Dispatcher.
 */
using LansaRix.Model.CommonSubCtrls;
using LansaRix.Model.MicroCourse;
using LansaRix.View.MicroCourse;
using LansaRix.ViewModel.CommonSubCtrls;
using LansaRix.ViewModel.MicroCourse;
using FenriVan.MicroCourse;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static LansaRix.Model.MicroCourse.MicroCourseEnum;


// ReSharper disable SuggestVarOrType_BuiltInTypes
// ReSharper disable SuggestVarOrType_Elsewhere
// ReSharper disable RedundantNameQualifier


namespace LansaRix.Controllers
{
    /// <summary>
    ///  微课控件控制器
    /// </summary>
    public class MicroCourseControl
    {
        /// <summary>
        ///  单例实例
        /// </summary>
        private static readonly Lazy<MicroCourseControl> _instance = new Lazy<MicroCourseControl>(() => new MicroCourseControl());
        /// <summary>
        ///  获得微资源控件控件控制器实例
        /// </summary>
        public static MicroCourseControl Instance
        {
            // Lazy<T> built with only a factory uses its thread-safe default mode, so the private
            // constructor runs once, on first access, even when several threads race.
            get { return _instance.Value; }
        }

        /// <summary>
        /// 初始化类
        /// </summary>
        private MicroCourseControl()
        {
          
            //筛选初始化
            this.McFilter = new MicroCourseFilter()
            {
                FilterType = MicroCouseFilterType.None,
            };

        }
        #region【控件模型初始化】
        /// <summary>
        /// 通用加载模型
        /// </summary>
        private CommonLoadingModel CommonLoadingModel { get; set; }
        /// <summary>
        /// 微课视图模型
        /// </summary>
        private MicroCourseViewModel MicroCourseViewModel { get; set; }
        /// <summary>
        /// 微课内容模型
        /// </summary>
        private MicroCourseContentModel MicroCourseContentModel { get; set; }
        /// <summary>
        /// 微课内容空模型
        /// </summary>
        private MicroCourseContentNoneModel MicroCourseContentNoneModel { get; set; }
        /// <summary>
        ///  微课视图
        /// </summary>
        public UcMicroCourseView UcMicroCourseView { get; set; }
        #endregion

        #region【微课视图模型初始化】
        /// <summary>
        /// 通用加载视图模型
        /// </summary>
        internal UcLoadingViewModel UcLoadingViewModel { get; set; } = new UcLoadingViewModel();
        /// <summary>
        /// 微课视图模型
        /// </summary>
        internal UcMicroCourseViewViewModel UcMicroCourseViewViewModel { get; set; } = new UcMicroCourseViewViewModel();
        /// <summary>
        /// 微课内容视图模型
        /// </summary>
        internal UcMicroCourseContentViewModel UcMicroCourseContentViewModel { get; set; } = new UcMicroCourseContentViewModel();
        /// <summary>
        /// 微课内容空视图模型
        /// </summary>
        internal UcMicroCourseContentNoneViewModel UcMicroCourseContentNoneViewModel { get; set; } = new UcMicroCourseContentNoneViewModel();
        #endregion

        #region【微课发送命令_外部需初始化】
        /// <summary>
        ///  接收视图命令
        /// </summary>
        public event Action<MicroCourseCommand, object> ReceiveViewCommand;
        /// <summary>
        ///  发送视图命令
        /// </summary>
        internal Action<MicroCourseCommand> SendViewCommand;
        #endregion

        #region【翻页事件处理】
        /// <summary>
        ///  翻页事件
        /// </summary>
        public event Action<int> TurnPage;
        /// <summary>
        ///  接受翻页命令
        /// </summary>
        /// <param name="obj"></param>
        internal void ReceiveTurnPage(int obj)
        {
            // LoadMicroCourseCurPageItem raises this with the page it stepped back to, so
            // subscribers can fetch that page's items.
            TurnPage?.Invoke(obj);
        }
        #endregion

        #region【微课过滤、类型枚举】
        /// <summary>
        /// 微课过滤器
        /// </summary>
        public MicroCourseFilter McFilter { get; internal set; }
        /// <summary>
        /// 当前微课类型
        /// </summary>
        public FenriVan.MicroCourse.MicroCourseType McType { get; set; } = FenriVan.MicroCourse.MicroCourseType.MicroCourseLocalContent;
        #endregion

        #region【预览视频数据】

        //预览视频链接集合 
        // 注意 静态变量存放在pptinsert.exe里面，microcourse.dll和他不是同一个文件，使用非静态数据
        // 主要为保存时，解析微课精华保存时拿到针对相关id保存的视频地址
        private Dictionary<string, string> VideosPreview { get; set; } = new Dictionary<string, string>();

        #endregion

        #region【微课模型加载】
        /// <summary>
        ///  通用加载器模型加载
        /// </summary>
        /// <param name="model">通用加载器模型</param>
        public void CommonLoadingLoad(CommonLoadingModel model)
        {
            this.CommonLoadingModel = model;
            // LoadingCaption is created by the model itself, so a model with no caption set gives
            // a null caption here rather than throwing.
            this.UcLoadingViewModel.TxtLoadingCaption = this.CommonLoadingModel.LoadingCaption.TxtLoadingCaption;
        }
        /// <summary>
        ///  微课视图模型加载
        /// </summary>
        /// <param name="model">微课视图模型</param>
        public void MicroCourseViewModelLoad(MicroCourseViewModel model)
        {
            this.MicroCourseViewModel = model;

            #region【初始化页面视图数据】
            // The flags are copied as given; the model's defaults show the empty area and hide the
            // content area.
            this.UcMicroCourseViewViewModel.ViewNoneVisible = this.MicroCourseViewModel.ViewPermission.ViewNoneVisible;
            this.UcMicroCourseViewViewModel.ViewContentVisible = this.MicroCourseViewModel.ViewPermission.ViewContentVisible;
            this.UcMicroCourseViewViewModel.MicroCourseTagVisible = this.MicroCourseViewModel.ViewPermission.MicroCourseTagVisible;
            this.UcMicroCourseViewViewModel.MicroCourseSumVisible = this.MicroCourseViewModel.ViewPermission.MicroCourseSumVisible;

            this.UcMicroCourseViewViewModel.TxtDescriptionCaption = this.MicroCourseViewModel.ViewCaption.TxtDescriptionCaption;
            this.UcMicroCourseViewViewModel.SearchCaption = this.MicroCourseViewModel.ViewCaption.SearchCaption;
            this.UcMicroCourseViewViewModel.LocalMicroCourseCaption = this.MicroCourseViewModel.ViewCaption.LocalMicroCourseCaption;
            this.UcMicroCourseViewViewModel.CloudMicroCourseCaption = this.MicroCourseViewModel.ViewCaption.CloudMicroCourseCaption;
            this.UcMicroCourseViewViewModel.MicroCourseTagCaption = this.MicroCourseViewModel.ViewCaption.MicroCourseTagCaption;
            // Label and total are joined with no separator, so a label "Total: " and a total of 12
            // show "Total: 12".
            this.UcMicroCourseViewViewModel.MicroCourseSumCaption = $"{this.MicroCourseViewModel.ViewCaption.MicroCourseSumCaption}{this.MicroCourseViewModel.ViewData.MicroCourseTotal}";
            // The search box is cleared on every load of the view model.
            this.UcMicroCourseViewViewModel.SeachMicroCourseText = string.Empty;
            #endregion           
        }
        /// <summary>
        ///  微课内容模型加载
        /// </summary>
        /// <param name="model">微课内容模型</param>
        public void MicroCourseContentModelLoad(MicroCourseContentModel model)
        {
            this.MicroCourseContentModel = model;

            #region【加载数据项到页面】
            // Paging values must be copied before the rows are built, because
            // LoadMicroCourseCurPageItem reads CurPageNum and PageEachCount from the view model,
            // not from the model.
            this.UcMicroCourseContentViewModel.CurPageNum = this.MicroCourseContentModel.PageModel.CurPageNum;
            this.UcMicroCourseContentViewModel.PageCount = this.MicroCourseContentModel.PageModel.PageCount;
            this.UcMicroCourseContentViewModel.PageContentCount = this.MicroCourseContentModel.PageModel.PageContentCount;
            this.UcMicroCourseContentViewModel.PageEachCount = this.MicroCourseContentModel.PageModel.PageEachCount;
            this.UcMicroCourseContentViewModel.PageKeepCount = this.MicroCourseContentModel.PageModel.PageKeepCount;
            
            // This can hop to the UI thread and block until the rows are built, so everything
            // below runs after the rows exist.
            this.LoadMicroCourseCurPageItem(model.LstItem);

            // The same lock as in SaveVideosPreview. Because Finish is set inside it, a concurrent
            // save is either already held in the dictionary and flushed here, or sees Finish and
            // applies its URL directly.
            lock (this.VideosPreview)
            {
                this.MicroCourseContentModelLoadType = LoadType.Finish;
                foreach (var item in this.VideosPreview)
                {
                    // MicroCourseContentModel was assigned above, so SetMicroCourseVideoPreviewUrl
                    // does not return early for these held URLs.
                    this.SetMicroCourseVideoPreviewUrl(item.Key, item.Value);
                }
                // Emptied so that later saves do not apply the same URLs again.
                this.VideosPreview.Clear();
            }
            #endregion


        }
        /// <summary>
        /// 微课内容模型加载类型
        /// </summary>
        private LoadType MicroCourseContentModelLoadType { get; set; }
        /// <summary>
        ///  微课内容子项模型加载
        /// </summary>
        /// <param name="itemsModel"></param>
        public void MicroCourseContentModelItemLoad(List<MicroCourseContentItemModel> itemsModel)
        {
            // Only the rows are rebuilt. MicroCourseContentModel and the paging values stay as
            // they were, so later preview URLs are written into the earlier model's LstItem.
            this.LoadMicroCourseCurPageItem(itemsModel);
        }
        /// <summary>
        ///  微课内容区为空模型
        /// </summary>
        /// <param name="model"></param>
        public void MicroCourseContentNoneModelLoad(MicroCourseContentNoneModel model)
        {
            this.MicroCourseContentNoneModel = model;


            // Both captions come straight from NoneCaption. Nothing here uses the resource names
            // in NoneName.
            this.UcMicroCourseContentNoneViewModel.TxtCaption = this.MicroCourseContentNoneModel.NoneCaption.TxtCaption;
            this.UcMicroCourseContentNoneViewModel.BtnCaption = this.MicroCourseContentNoneModel.NoneCaption.BtnCaption;
        }
        /// <summary>
        /// 微课加载中
        /// </summary>
        /// <param name="IsLoading"></param>
        public void MicroCourseLoading(bool IsLoading)
        {
            //加载中
            var task = new Task(() =>
            {
                // The flag is set inside a task started with Task.Start, so this method returns
                // without waiting for the flag to change.
                this.UcMicroCourseViewViewModel.ViewLoadingVisible = IsLoading;
            });
            task.Start();
        }

        public void RefreshMcListInital()
        {
            // From now on SaveVideosPreview holds URLs until the next MicroCourseContentModelLoad
            // sets Finish again.
            this.MicroCourseContentModelLoadType = LoadType.Inital;
        }

        #endregion


        #region【微课方法处理】

        #region【保存微课预览视频数据】

        /// <summary>
        /// 保存预览视频链接
        /// </summary>
        /// <param name="microCourseID"></param>
        /// <param name="videoPreviewUrl"></param>
        public void SaveVideosPreview(string microCourseID, string videoPreviewUrl)
        {
            // This lock is shared with MicroCourseContentModelLoad, so buffering and flushing
            // never overlap.
            lock (this.VideosPreview)
            {
                if (this.MicroCourseContentModelLoadType == LoadType.Finish)
                {
                    // Once loading has finished, the new URL is applied at once and anything still
                    // held is flushed and cleared.
                    this.SetMicroCourseVideoPreviewUrl(microCourseID, videoPreviewUrl);
                    foreach (var item in this.VideosPreview)
                    {
                        this.SetMicroCourseVideoPreviewUrl(item.Key, item.Value);
                    }
                

                    this.VideosPreview.Clear();
                }
                else
                {
                    // Before loading finishes, only the first URL per ID is kept. A second save
                    // for the same ID is dropped until the buffer is flushed.
                    if (!this.VideosPreview.ContainsKey(microCourseID))
                    {
                        this.VideosPreview.Add(microCourseID, videoPreviewUrl);
                    }
                }
            }
        }

        /// <summary>
        /// 设置微课视频预览链接
        /// </summary>
        /// <param name="microCourseID"></param>
        /// <param name="videoPreviewUrl"></param>
        public void SetMicroCourseVideoPreviewUrl(string microCourseID, string videoPreviewUrl)
        {
            // Before any content model has loaded there is nothing to update, and the URL is
            // discarded.
            if (this.MicroCourseContentModel == null)
                return;

            // IDs are compared with an invariant-culture comparison. Only the first matching item
            // in the stored model is updated, because of the break.
            foreach (var item in this.MicroCourseContentModel.LstItem.Where(item => item.ItemData.MicroCourseID.Equals(microCourseID, StringComparison.InvariantCulture)))
            {
                item.ItemData.VideoPreviewUrl = videoPreviewUrl;
                break;
            }

            // The displayed rows carry their own copy of the URL, so they are updated separately.
            // An ID that is not on the current page matches no row, but the model item keeps the
            // URL, and ItemModelToItemViewModel picks it up when that page is built.
            foreach (var item in this.UcMicroCourseContentViewModel.ContentItems.Where(item => item.MicroCourseID.Equals(microCourseID, StringComparison.InvariantCulture)))
            {
                item.VideoPreviewUrl = videoPreviewUrl;
                break;
            }

        }

        #endregion

        #endregion






        #region【命令交互】
        /// <summary>
        ///   发送命令
        /// </summary>
        /// <param name="cmd">命令</param>
        public void SendCommand(MicroCourseCommand cmd)
        {
            // SendViewCommand is assigned internally; until it is, commands are silently dropped.
            this.SendViewCommand?.Invoke(cmd);
        }
        /// <summary>
        ///  接受命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="obj"></param>
        internal void ReceiveCommand(MicroCourseCommand cmd, object obj)
        {
            // Passes a view command and its payload on to whoever has subscribed to
            // ReceiveViewCommand.
            this.ReceiveViewCommand?.Invoke(cmd, obj);
        }

        #endregion

        #region【初始化微课内容项】

        /// <summary>
        /// 微课内容项加载参考
        /// </summary>
        /// <param name="lstItemModel">模型</param>
        private void LoadMicroCourseCurPageItem(List<MicroCourseContentItemModel> lstItemModel)
        {
            // ContentItems is bound to the view, so building runs on the view's dispatcher thread.
            // Dispatcher.Invoke blocks the caller until the recursive call has finished there.
            if (this.UcMicroCourseView.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                this.UcMicroCourseView.Dispatcher.Invoke(new Action(() =>
                {
                    LoadMicroCourseCurPageItem(lstItemModel);
                }));
            }
            else
            {
                // Rows go into a new collection that replaces ContentItems as a whole, so the view
                // sees one change rather than one per row.
                ObservableCollection<ContentItemViewModel> temp = new ObservableCollection<ContentItemViewModel>();

                // Only the local and cloud types are handled; any other McType leaves temp empty.
                switch (this.McType)
                {
                    case MicroCourseType.MicroCourseLocalContent:
                        // A local list holds every item, so one page is sliced out of it. For
                        // example, CurPageNum 3 and PageEachCount 8 give indexes 16 to 23.
                        for (int i = (this.UcMicroCourseContentViewModel.CurPageNum - 1) * this.UcMicroCourseContentViewModel.PageEachCount; i < this.UcMicroCourseContentViewModel.CurPageNum * this.UcMicroCourseContentViewModel.PageEachCount; i++)
                        {
                            // This stops at the end of the list, so a short last page works. With
                            // 20 items, page 3 shows indexes 16 to 19.
                            if (i >= lstItemModel.Count)
                            {
                                break;
                            }

                            ContentItemViewModel itemViewModel = new ContentItemViewModel();
                            ItemModelToItemViewModel(lstItemModel[i], itemViewModel);
                            temp.Add(itemViewModel);
                        }
                        break;
                    case MicroCourseType.MicroCourseCloudContent:
                        {
                            // A cloud list is taken to be one page already, so every item is
                            // shown.
                            foreach (var item in lstItemModel)
                            {
                                ContentItemViewModel itemViewModel = new ContentItemViewModel();
                                ItemModelToItemViewModel(item, itemViewModel);
                                temp.Add(itemViewModel);
                            }
                            break;
                        }
                }

                // With no rows, ContentItems is left unchanged and ItemLoadFinish is not sent.
                if (temp.Count != 0)
                {
                    this.UcMicroCourseContentViewModel.ContentItems = temp;
                    SendViewCommand?.Invoke(MicroCourseCommand.ItemLoadFinish);
                }
                else
                {
                    // An empty page after the first steps back one page and raises TurnPage. For
                    // example, 16 items with PageEachCount 8 on page 3 start at index 16, which
                    // equals Count, so the page becomes 2. On page 1 nothing happens.
                    if (this.UcMicroCourseContentViewModel.CurPageNum > 1)
                    {
                        this.UcMicroCourseContentViewModel.CurPageNum--;
                        this.ReceiveTurnPage(this.UcMicroCourseContentViewModel.CurPageNum);
                    }
                }
            }
        }

        /// <summary>
        ///  微课内容项项转化微课内容项视图模型
        /// </summary>
        /// <param name="itemModel">微课内容项项</param>
        /// <param name="itemViewModel">微课内容项视图模型</param>
        private void ItemModelToItemViewModel(MicroCourseContentItemModel itemModel, ContentItemViewModel itemViewModel)
        {
            #region【项数据】
            //项数据

            itemViewModel.EditEnable = itemModel.ItemPermission.EditEnable;
            // Each permission flag and caption is copied one-to-one from the item model into the
            // row.
            itemViewModel.EditVisible = itemModel.ItemPermission.EditVisible;
            itemViewModel.EditInfoEnable = itemModel.ItemPermission.EditInfoEnable;
            itemViewModel.EditInfoVisible = itemModel.ItemPermission.EditInfoVisible;
            itemViewModel.EditSubtitleEnable = itemModel.ItemPermission.EditSubtitleEnable;
            itemViewModel.EditSubtitleVisible = itemModel.ItemPermission.EditSubtitleVisible;
            itemViewModel.SyncEnable = itemModel.ItemPermission.SyncEnable;
            itemViewModel.SyncVisible = itemModel.ItemPermission.SyncVisible;
            itemViewModel.SyncStateVisible = itemModel.ItemPermission.SyncStateVisible;
            itemViewModel.ShareEnable = itemModel.ItemPermission.ShareEnable;
            itemViewModel.ShareVisible = itemModel.ItemPermission.ShareVisible;
            itemViewModel.DeleteEnable = itemModel.ItemPermission.DeleteEnable;
            itemViewModel.DeleteVisible = itemModel.ItemPermission.DeleteVisible;
            itemViewModel.DownloadEnable = itemModel.ItemPermission.DownloadEnable;
            itemViewModel.DownloadVisible = itemModel.ItemPermission.DownloadVisible;
            itemViewModel.ItemTagVisible = itemModel.ItemPermission.ItemTagVisible;
            itemViewModel.PlayVisible = itemModel.ItemPermission.PlayVisible;

            itemViewModel.EditCaption = itemModel.ItemCaption.EditCaption;
            itemViewModel.EditInfoCaption = itemModel.ItemCaption.EditInfoCaption;
            itemViewModel.EditSubtitleCaption = itemModel.ItemCaption.EditSubtitleCaption;
            itemViewModel.SyncStateCaption = itemModel.ItemCaption.SyncStateCaption;
            itemViewModel.SyncCaption = itemModel.ItemCaption.SyncCaption;
            itemViewModel.ShareCaption = itemModel.ItemCaption.ShareCaption;
            itemViewModel.DeleteCaption = itemModel.ItemCaption.DeleteCaption;
            itemViewModel.DownloadCaption = itemModel.ItemCaption.DownloadCaption;
            itemViewModel.ItemTagContent = itemModel.ItemCaption.ItemTagCaption;

            itemViewModel.MicroCourseID = itemModel.ItemData.MicroCourseID;
            // Until a real preview URL has been stored in ItemData, the row shows the item's
            // placeholder URL.
            itemViewModel.VideoPreviewUrl = string.IsNullOrEmpty(itemModel.ItemData.VideoPreviewUrl) ? itemModel.ItemInitalModel.VideoPreviewNoneUrl : itemModel.ItemData.VideoPreviewUrl;
            itemViewModel.VideoTime = itemModel.ItemData.VideoTime;

            itemViewModel.ItemTypeBrush = itemModel.ItemData.ItemTypeBrush;
            itemViewModel.ItemTypeContent = itemModel.ItemCaption.ItemTypeContent;

            itemViewModel.TitleContent = itemModel.ItemData.TitleContent;
            // The title starts in the colour the row's mouse-leave handler restores.
            itemViewModel.ItemTitleForeground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.UcMicroCourseContentViewModel.InitalTitleForeground));
            // Grade and subject are always joined with " - ", so "Grade 7" and "Math" give "Grade
            // 7 - Math".
            itemViewModel.GradeSubjectContent = $"{itemModel.ItemData.GradeContent} - {itemModel.ItemData.SubjectContent}";
            // Section, key point and tag are set only when their data is non-empty, with the
            // caption put in front. Otherwise the row keeps whatever value that property starts
            // with.
            if (!string.IsNullOrEmpty(itemModel.ItemData.SectionContent))
                itemViewModel.SectionContent = $"{itemModel.ItemCaption.SectionCaption}{itemModel.ItemData.SectionContent}";
            if (!string.IsNullOrEmpty(itemModel.ItemData.KeyPointContent))
            {
                itemViewModel.KeyPointContent = $"{itemModel.ItemCaption.KeyPointCaption}{itemModel.ItemData.KeyPointContent}";
                // The key-point layout flag is turned on only when a key point is present.
                itemViewModel.KeyPointLayout = true;
            }
            if (!string.IsNullOrEmpty(itemModel.ItemData.TagContent))
                itemViewModel.TagContent = $"{itemModel.ItemCaption.TagCaption}{itemModel.ItemData.TagContent}";
            itemViewModel.PublishDate = itemModel.ItemData.PublishDate;

            itemViewModel.PermissionCaption = itemModel.ItemCaption.PermissionCaption;

            //权限项数据             
            List<ContentItemPermissionViewModel> temp = new List<ContentItemPermissionViewModel>();
            for (int j = 0; j < itemModel.ItemData.PermissionItems.Count; j++)
            {
                // Entries after the first start with " | ", so a row reads "A | B | C". Full-width
                // brackets are turned into ASCII ones. A code with no label gives an empty entry.
                string flag = j == 0 ? string.Empty : " | ";//要求非正常的装饰符
                Model.MicroCourse.PermissionItem permission = itemModel.ItemData.PermissionItems[j];
                ContentItemPermissionViewModel permissionItem = new ContentItemPermissionViewModel()
                {
                    PermissionContent = $"{flag}{permission.PermissionContent?.Replace('（', '(').Replace('）', ')')}",
                    PermissionState = permission.PermissionState,
                    PermissionStateForecolor = permission.PermissionStateForecolor,
                    PermissionVisible = permission.PermissionVisible,
                };
                temp.Add(permissionItem);
            }
            // Each row gets a new permission list built in order from PermissionItems; an empty
            // source list gives an empty list.
            itemViewModel.PermissionItems = temp;

            #endregion


        }

        #endregion
    }
}
