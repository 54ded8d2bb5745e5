/*
 * Holds four lists of DalbedexModel records: local, server, and the local and server results of a
 * query. The base class gives virtual members for loading, counting, querying, deleting and
 * paging, and each of them does nothing or returns 0 or null. MyWkSyncDraftList fills its own
 * local and server lists once, at construction, by filtering another instance's lists down to the
 * records whose zt is "01".
 */
using DalbedexCommon;
using SytaRo;
using ObleFen;
using EvvoZa;
using ZalroLio;
using EvdaVo.Global;
using EvdaVo.MsgForms.Msgctrls;
using DalvaRel;
using DalbedexUtility;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace EvdaVo.Contrlers.DealContrls
{
    public class MyWkBase
    {
        public List<DalbedexModel> DataLocal = new List<DalbedexModel>();
        public List<DalbedexModel> DataSever = new List<DalbedexModel>();
        public List<DalbedexModel> DataLocalquery = new List<DalbedexModel>();
        public List<DalbedexModel> DataSeverquery = new List<DalbedexModel>();
        public MyWkBase()
        {
        }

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
        /// The base returns null rather than an empty list, so a caller holding a plain MyWkBase
        /// must check for null before it enumerates the result.
        /// </summary>
        public virtual List<DalbedexModel> GetPages(MicroCourseFileType dalbedexType, int begin, int end, bool isquery = false)
        {
            return null;
        }
    }
    public class MyWkSyncDraftList : MyWkBase
    {
        /// <summary>
        /// This is the instance whose lists GetData filters. It is only read, during construction.
        /// </summary>
        private MyWkBase basesource = null;

        public MyWkSyncDraftList(MyWkBase basesource)
        {
            this.basesource = basesource;
            // The filter runs once, here. Records added to the source lists later do not appear,
            // because ToList builds new lists rather than views over the source.
            GetData();
        }

        private void GetData()
        {
            // Only records whose Data.zt equals "01" exactly are kept, for both the local and the
            // server list.
            base.DataLocal = basesource.DataLocal.Where(o => o.Data.zt == "01").ToList();

            base.DataSever = basesource.DataSever.Where(o => o.Data.zt == "01").ToList();
        }
    }
}
