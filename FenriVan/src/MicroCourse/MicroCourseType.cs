/*
 * Distinguishes micro-course content held locally from content held in the cloud.
 */
namespace FenriVan.MicroCourse
{
    public enum MicroCourseType
    {
        MicroCourseLocalContent = 0,
        MicroCourseCloudContent = 1
    }
}
