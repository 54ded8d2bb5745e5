namespace FenriVan.MicroCourse
{
    public enum MicroCourseType
    {
        /// <summary>
        /// Zero, so unset values count as local.
        /// </summary>
        MicroCouseLocal = 0,
        MicroCouseCloud = 1
    }
}
