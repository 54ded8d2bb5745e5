using System.Collections.Generic;

namespace LansaRix.Model.MicroCourse
{
    /// <summary>
    /// 微课内容模型
    /// </summary>
    public class MicroCourseContentModel
    {
        /// <summary>
        /// 微课内容项
        /// </summary>
        public List<MicroCourseContentItemModel> LstItem { get; set; } = new List<MicroCourseContentItemModel>();
        /// <summary>
        /// 分页
        /// </summary>
        public MicroCoursePageModel PageModel { get; set; } = new MicroCoursePageModel();
    }

    /// <summary>
    /// 微课分页模型
    /// </summary>
    public class MicroCoursePageModel
    {
        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurPageNum { get; set; } = 1;
        /// <summary>
        /// 内容总数
        /// </summary>
        public int PageContentCount { get; set; }
        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageEachCount { get; set; } = 10;
        /// <summary>
        /// 当前页码附近显示的页数
        /// </summary>
        public int PageKeepCount { get; set; } = 2;
        /// <summary>
        /// 总页数，由内容总数与每页数量算出（与 UcPageControl 同式），至少 1 页
        /// </summary>
        public int PageCount
        {
            get { return (PageContentCount - 1) / PageEachCount + 1; }
        }
    }
}
