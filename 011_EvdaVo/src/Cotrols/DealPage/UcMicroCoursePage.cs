using EvdaVo.Controllers;
using LansaRix.Controllers;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace EvdaVo.Cotrols.DealPage
{
    /// <summary>
    /// 微课页面：通过 ElementHost 承载 LansaRix 的 WPF 微课列表（UcMicroCourseView），显示时刷新列表
    /// </summary>
    public class UcMicroCoursePage : UcBaseView
    {
        private const int PageEachCount = 10;
        private ElementHost EhtMicroCourse;

        public UcMicroCoursePage()
        {
            EhtMicroCourse = new ElementHost() { Dock = DockStyle.Fill };
            // The view registers itself with MicroCourseControl, which MicroCourseListCtrl drives.
            EhtMicroCourse.Child = new LansaRix.View.MicroCourse.UcMicroCourseView();
            Controls.Add(EhtMicroCourse);
        }

        /// <summary>
        /// 显示页面时从第一页刷新当前类型（本地/云端）的微课列表
        /// </summary>
        public override void Start(object obj)
        {
            MicroCourseListCtrl.Instance.RefreshMcList(MicroCourseControl.Instance.McType, 1, PageEachCount);
        }
    }
}
