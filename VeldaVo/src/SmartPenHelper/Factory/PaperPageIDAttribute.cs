using System;

namespace VeldaVo.SmartPenHelper.Factory
{
    /// <summary>
    /// Page id of the printed paper a PaperPage describes (the pen's pageId).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class PaperPageIDAttribute : Attribute
    {
        internal int PageID { get; }

        internal PaperPageIDAttribute(int pageID)
        {
            PageID = pageID;
        }
    }
}
