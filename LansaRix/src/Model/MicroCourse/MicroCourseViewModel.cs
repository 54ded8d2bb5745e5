namespace LansaRix.Model.MicroCourse
{
    /// <summary>
    /// 微课视图模型
    /// </summary>
    public class MicroCourseViewModel
    {
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// 权限
        /// </summary>
        public ViewPermission ViewPermission { get; set; } = new ViewPermission();
        /// <summary>
        /// 名称
        /// </summary>
        public ViewName ViewName { get; set; } = new ViewName();
        /// <summary>
        /// 标题
        /// </summary>
        public ViewCaption ViewCaption { get; set; } = new ViewCaption();
        /// <summary>
        /// 数据
        /// </summary>
        public ViewData ViewData { get; set; } = new ViewData();
    }

    /// <summary>
    /// 视图权限
    /// </summary>
    public class ViewPermission
    {
        /// <summary>
        /// 显示微课内容区
        /// </summary>
        public bool ViewContentVisible { get; set; } = false;
        /// <summary>
        /// 显示微课内容区空
        /// </summary>
        public bool ViewNoneVisible { get; set; } = true;
        /// <summary>
        /// 显示微课标签
        /// </summary>
        public bool MicroCourseTagVisible { get; set; } = true;
        /// <summary>
        /// 显示微课统计
        /// </summary>
        public bool MicroCourseSumVisible { get; set; } = true;
    }

    /// <summary>
    /// 视图名称
    /// </summary>
    public class ViewName
    {
        /// <summary>
        /// 微课说明标题名称
        /// </summary>
        public string TxtDescriptionName
        {
            get
            {
                // These getters return constant keys, one for each caption in ViewCaption. Names
                // and captions are paired by member, so a new caption needs a matching key here.
                return "LansaRix_UcMicroCourseView_Description";
            }
        }
        /// <summary>
        /// 搜索文本名称
        /// </summary>
        public string SearchName
        {
            get
            {
                return "LansaRix_UcMicroCourseView_Search";
            }
        }
        /// <summary>
        /// 本地微课标签名称
        /// </summary>
        public string LocalMicroCourseName
        {
            get
            {
                return "LansaRix_UcMicroCourseView_LocalMicroCourse";
            }
        }
        /// <summary>
        /// 云端微课标签名称
        /// </summary>
        public string CloudMicroCourseName
        {
            get
            {
                // Local and cloud tab keys. The controller's McType, not these keys, decides how
                // items are paged.
                return "LansaRix_UcMicroCourseView_CloudMicroCourse";
            }
        }
        /// <summary>
        /// 微课标签名称
        /// </summary>
        public string MicroCourseTagName
        {
            get
            {
                return "LansaRix_UcMicroCourseView_MicroCourseTag";
            }
        }
        /// <summary>
        /// 微课统计名称
        /// </summary>
        public string MicroCourseSumName
        {
            get
            {
                // The view gets this key's caption followed directly by ViewData.MicroCourseTotal,
                // with no separator. For example, "Total: " and 12 give "Total: 12".
                return "LansaRix_UcMicroCourseView_MicroCourseSum";
            }
        }
    }

    /// <summary>
    /// 视图标题
    /// </summary>
    public class ViewCaption
    {
        /// <summary>
        /// 微课说明标题名称
        /// </summary>
        public string TxtDescriptionCaption { get; set; }
        /// <summary>
        /// 搜索文本名称
        /// </summary>
        public string SearchCaption { get; set; }
        /// <summary>
        /// 本地微课标签名称
        /// </summary>
        public string LocalMicroCourseCaption { get; set; }
        /// <summary>
        /// 云端微课标签名称
        /// </summary>
        public string CloudMicroCourseCaption { get; set; }
        /// <summary>
        /// 微课标签名称
        /// </summary>
        public string MicroCourseTagCaption { get; set; }
        /// <summary>
        /// 微课统计名称
        /// </summary>
        public string MicroCourseSumCaption { get; set; }
    }

    /// <summary>
    /// 视图数据
    /// </summary>
    public class ViewData
    {
        /// <summary>
        /// 微课总数
        /// </summary>
        public int MicroCourseTotal { get; set; }
    }
}
