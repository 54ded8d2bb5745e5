/*
 * Identifies the kinds of queue, with None as the zero value.
 */
namespace FenriVan.QueueStruct
{
    public enum QueueType
    {
        None = 0,
        MicroCourse = 1,
        MicroCourseUpload = 2,
        AliYunASR = 3
    }
}
