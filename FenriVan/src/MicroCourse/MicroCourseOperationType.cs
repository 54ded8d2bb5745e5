/*
 * Lists the operations a micro-course queue item can request; None, the zero value, means no
 * operation.
 */
namespace FenriVan.MicroCourse
{
    public enum MicroCourseOperationType
    {
        None = 0,
        Save = 1,
        VideoMerging = 2,
        MicroCourseUpload = 3,
        Delete = 4,
        Download = 5,
        EditInfo = 6,
        EditSubtitle = 7,
        Share = 8,
        PlayVideo = 9,
        Actived = 10
    }
}
