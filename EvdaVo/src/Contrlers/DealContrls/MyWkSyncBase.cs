/*
 * Base for sources of DalbedexModel lists. Every virtual method here does nothing or returns 0 or
 * null, so real loading, counting, querying and paging come only from overrides. The four lists
 * hold local and server items and their query results.
 */
using DalbedexCommon;
using System.Collections.Generic;

namespace EvdaVo.Contrlers.DealContrls
{
    public class MyWkSyncBase
    {
        public virtual void LoadLocal(string Path)
        { 
        }
        public virtual void LoadSever(string loginid)
        { 
        }
        public virtual int GetNum(MicroCourseFileType dalbedexType)
        {
            return 0;
        }
        public virtual void QueryData(string qurystring)
        { 
        }
        public virtual int GetNumQuerry(MicroCourseFileType dalbedexType)
        {
            return 0;
        }
        public virtual void Delete(DalbedexModel data, MicroCourseFileType dalbedexType)
        {
        }
        /// <summary>
        /// begin and end select the slice of items to return; this base version returns null.
        /// </summary>
        public virtual List<DalbedexModel> GetPages(MicroCourseFileType dalbedexType, int begin, int end, bool isquery=false)
        {
            return null;
        }
        public List<DalbedexModel> DataLocal = new List<DalbedexModel>();
        public List<DalbedexModel> DataSever = new List<DalbedexModel>();
        public List<DalbedexModel> DataLocalquery = new List<DalbedexModel>();
        public List<DalbedexModel> DataSeverquery = new List<DalbedexModel>();
    }

}
