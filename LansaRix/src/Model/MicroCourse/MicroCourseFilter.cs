/*
 * Holds course search criteria: a filter kind plus text fields for name, source, type, a start and
 * end time, and permission.
 */
namespace LansaRix.Model.MicroCourse
{
    /// <summary>
    /// 微课过滤模型
    /// </summary>
    public class MicroCourseFilter
    {
        /// <summary>
        /// The controller's constructor starts this at the None kind.
        /// </summary>
        public MicroCourseEnum.MicroCouseFilterType FilterType { get; set; }
        public string MicroCourseName { get; set; }
        public string MicroCourseSource { get; set; }
        public string MicroCourseType { get; set; }
        public string MicroCourseTypeStartTime { get; set; }
        public string MicroCourseTypeEndTime { get; set; }
        public string MicroCoursePermission { get; set; }
        public string MicroCoursePermissionState { get; set; }
    }
}
