using DalbedexCommon;
using System.Collections.Generic;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// Default data source. Counts are 0 and GetPages returns null, so callers must handle null
    /// from subclasses that don't override it.
    /// </summary>
    public class MyWkSyncBase
    {
        public virtual void LoadLocal(string Path)
        { 
        }
        public virtual void LoadSever(string loginid)
        { 
        }
        public virtual int GetNum(DalbedexType dalbedexType)
        {
            return 0;
        }
        public virtual void QueryData(string qurystring)
        { 
        }
        public virtual int GetNumQuerry(DalbedexType dalbedexType)
        {
            return 0;
        }
        public virtual void Delete(dalbedexModel data, DalbedexType dalbedexType)
        {
        }
        public virtual List<dalbedexModel> GetPages(DalbedexType dalbedexType, int begin, int end, bool isquery=false)
        {
            return null;
        }
        /// <summary>
        /// Local and server lists are kept apart, and each has its own filtered copy that is used
        /// when isquery is true.
        /// </summary>
        public List<dalbedexModel> DataLocal = new List<dalbedexModel>();
        public List<dalbedexModel> DataSever = new List<dalbedexModel>();
        public List<dalbedexModel> DataLocalquery = new List<dalbedexModel>();
        public List<dalbedexModel> DataSeverquery = new List<dalbedexModel>();
    }

}
