using System.Collections.Generic;

namespace LansaRix.Model.MicroCourse
{
    /// <summary>
    /// 微课内容项模型
    /// </summary>
    public class MicroCourseContentItemModel
    {
        /// <summary>
        /// 权限
        /// </summary>
        public ItemPermission ItemPermission { get; set; } = new ItemPermission();
        /// <summary>
        /// 名称
        /// </summary>
        public ItemName ItemName { get; set; } = new ItemName();
        /// <summary>
        /// 标题
        /// </summary>
        public ItemCaption ItemCaption { get; set; } = new ItemCaption();
        /// <summary>
        /// 数据
        /// </summary>
        public ItemData ItemData { get; set; } = new ItemData();
        /// <summary>
        /// 初始数据
        /// </summary>
        public ItemInitalModel ItemInitalModel { get; set; } = new ItemInitalModel();
    }

    /// <summary>
    /// 项权限
    /// </summary>
    public class ItemPermission
    {
        public bool EditEnable { get; set; } = true;
        public bool EditVisible { get; set; } = true;
        public bool EditInfoEnable { get; set; } = true;
        public bool EditInfoVisible { get; set; } = true;
        public bool EditSubtitleEnable { get; set; } = true;
        public bool EditSubtitleVisible { get; set; } = true;
        public bool SyncEnable { get; set; } = true;
        public bool SyncVisible { get; set; } = true;
        /// <summary>
        /// 同步状态
        /// </summary>
        public bool SyncStateVisible { get; set; } = false;
        public bool ShareEnable { get; set; } = true;
        public bool ShareVisible { get; set; } = true;
        public bool DeleteEnable { get; set; } = true;
        public bool DeleteVisible { get; set; } = true;
        /// <summary>
        /// Every list state the host sets hides download, and its command does nothing, so it
        /// starts hidden too.
        /// </summary>
        public bool DownloadEnable { get; set; } = true;
        public bool DownloadVisible { get; set; } = false;
        /// <summary>
        /// 微课来源标签
        /// </summary>
        public bool ItemTagVisible { get; set; } = true;
        /// <summary>
        /// 播放
        /// </summary>
        public bool PlayVisible { get; set; } = true;
    }

    /// <summary>
    /// 项名称
    /// </summary>
    public class ItemName
    {
        // Constant lookup keys, one for each caption in ItemCaption, in the form of the other
        // models' keys.
        public string EditName { get { return "LansaRix_UcMicroCourseContentItem_Edit"; } }
        public string EditInfoName { get { return "LansaRix_UcMicroCourseContentItem_EditInfo"; } }
        public string EditSubtitleName { get { return "LansaRix_UcMicroCourseContentItem_EditSubtitle"; } }
        public string SyncName { get { return "LansaRix_UcMicroCourseContentItem_Sync"; } }
        public string ShareName { get { return "LansaRix_UcMicroCourseContentItem_Share"; } }
        public string DeleteName { get { return "LansaRix_UcMicroCourseContentItem_Delete"; } }
        public string DownloadName { get { return "LansaRix_UcMicroCourseContentItem_Download"; } }
        public string SectionName { get { return "LansaRix_UcMicroCourseContentItem_Section"; } }
        public string KeyPointName { get { return "LansaRix_UcMicroCourseContentItem_KeyPoint"; } }
        public string TagName { get { return "LansaRix_UcMicroCourseContentItem_Tag"; } }
        public string PermissionName { get { return "LansaRix_UcMicroCourseContentItem_Permission"; } }
        public string ItemTagName { get { return "LansaRix_UcMicroCourseContentItem_ItemTag"; } }
        public string ItemTypeUpdate { get { return "LansaRix_UcMicroCourseContentItem_ItemTypeUpdate"; } }
        public string ItemTypeRecord { get { return "LansaRix_UcMicroCourseContentItem_ItemTypeRecord"; } }
        /// <summary>
        /// The value under this key is the image shown while a course is being merged (a pack URI
        /// to UcMicroCourseContentItem_ImgVideoPreviewMerge_zh or _en), so it follows the UI language.
        /// </summary>
        public string VideoPreviewMergeUrl { get { return "LansaRix_UcMicroCourseContentItem_VideoPreviewMergeUrl"; } }
    }

    /// <summary>
    /// 项标题
    /// </summary>
    public class ItemCaption
    {
        public string EditCaption { get; set; }
        public string EditInfoCaption { get; set; }
        public string EditSubtitleCaption { get; set; }
        public string SyncStateCaption { get; set; }
        public string SyncCaption { get; set; }
        public string ShareCaption { get; set; }
        public string DeleteCaption { get; set; }
        public string DownloadCaption { get; set; }
        public string SectionCaption { get; set; }
        public string KeyPointCaption { get; set; }
        public string TagCaption { get; set; }
        public string PermissionCaption { get; set; }
        public string ItemTagCaption { get; set; }
        public string ItemTypeContent { get; set; }
    }

    /// <summary>
    /// 项数据
    /// </summary>
    public class ItemData
    {
        public string MicroCourseID { get; set; }
        public string VideoPreviewUrl { get; set; }
        public string TitleContent { get; set; }
        public string PublishDate { get; set; }
        public string VideoTime { get; set; }
        /// <summary>
        /// 类型颜色，如 "#FF1081FF"
        /// </summary>
        public string ItemTypeBrush { get; set; }
        public string GradeContent { get; set; }
        public string SubjectContent { get; set; }
        public string SectionContent { get; set; }
        public string KeyPointContent { get; set; }
        public string TagContent { get; set; }
        public List<PermissionItem> PermissionItems { get; set; } = new List<PermissionItem>();
    }

    /// <summary>
    /// 项初始数据
    /// </summary>
    public class ItemInitalModel
    {
        /// <summary>
        /// 无预览图时显示的图片
        /// </summary>
        public string VideoPreviewNoneUrl
        {
            get { return "pack://application:,,,/LansaRix;component/Resources/UcMicroCourseContentItem_ImgVideoPreviewNone.png"; }
        }
    }

    /// <summary>
    /// 公开范围项
    /// </summary>
    public class PermissionItem
    {
        public string PermissionContent { get; set; }
        /// <summary>
        /// 审核状态，如 "(待审核)"
        /// </summary>
        public string PermissionState { get; set; }
        public string PermissionStateForecolor { get; set; }
        public bool PermissionVisible { get; set; } = true;
    }
}
