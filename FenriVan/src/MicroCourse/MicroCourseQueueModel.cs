/*
 * Describes one micro-course job: which operation, for which login, phone and course ID, plus
 * handling flags.
 */
namespace FenriVan.MicroCourse
{
    public class MicroCourseQueueModel
    {
        public MicroCourseOperationType McOperation { get; set; } = MicroCourseOperationType.None;

        public string LoginID { get; set; } = string.Empty;

        public string LoginPhone { get; set; } = string.Empty;

        public string McID { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true, unlike the two database flags, which default to false.
        /// </summary>
        public bool IsBackTask { get; set; } = true;

        public bool IsWriteDatabase { get; set; } = false;

        public bool IsDeleteDatabase { get; set; } = false;
    }
}
