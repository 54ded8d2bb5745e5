/*
 * Keeps two item lists, DataLocal and DataSever, plus filtered copies that QueryData builds, and
 * serves pages of them by inclusive index range. LoadLocal fills DataLocal with four fixed entries
 * marked local. LoadSever sends a search request, and its callback HandlerResult appends the
 * returned rows, newest first, to DataSever as non-local entries. GetPages and the count methods
 * read either the full or the filtered list, so filtered reads see whatever QueryData last built.
 * Delete removes an entry from the full list and the filtered list of its kind.
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Forms.DealForm.MyLuke;
using EvdaVo.Forms.DealForm.MyLuke.CourseShlef.course;
using RalviRex;
using System;
using System.Collections.Generic;
using JalraTro;
using Foundation;
using System.Linq;
using System.Windows.Forms;

namespace EvdaVo.Contrlers.DealContrls
{
    public class MyWkSyncList : MyWkBase
    {
        /// <summary>
        /// Total reported by the server in its last successful response; TryParse leaves it at 0
        /// when total is not an integer.
        /// </summary>
        private int NumofSevers = 0;
        public MyWkSyncList()
        {
            
        }
        /// <summary>
        /// Builds four entries from literal values. Each one wraps a HOSearchMyWkxxList_Rows_sub,
        /// the same row type the server search returns, so local and server items share the
        /// lukeModel shape.
        /// </summary>
        public override void LoadLocal(string Path)
        {
            
            MylukeList luke = new MylukeList("");
            luke.Load();
            List<lukeModel> list = new List<lukeModel>();
            lukeModel node = new lukeModel();
            RalviRex.HOSearchMyWkxxList_Rows_sub data = new RalviRex.HOSearchMyWkxxList_Rows_sub();
            data.wkmc = "本地微课测试1";
            data.wkfm = "lk_5499129084_20190618111505.png";
            data.zsc = "11111";
            data.xd = "01";
            data.nj = "01";
            data.km = "13";
            data.jczjmlmc = "第1章 算法初步 - 1.1 算法与程序框图";
            List<HOZsdList_sub> zsdsublist = new List<HOZsdList_sub>();
            HOZsdList_sub zsdsub = new HOZsdList_sub();
            zsdsub.zsdmc = "知识点1-1";
            HOZsdList_sub zsdsub1 = new HOZsdList_sub();
            zsdsub1.zsdmc = "知识点1-2";
            zsdsublist.Add(zsdsub);
            zsdsublist.Add(zsdsub1);
            data.zsdList = zsdsublist;

            List<HOBqList_sub> bqsublist = new List<HOBqList_sub>();
            HOBqList_sub bqsub = new HOBqList_sub();
            bqsub.bqmc = "标签1-1";
            HOBqList_sub bqsub1 = new HOBqList_sub();
            bqsub1.bqmc = "标签1-2";
            bqsublist.Add(bqsub);
            bqsublist.Add(bqsub1);
            data.bqList = bqsublist;

            data.createtime = "2019-06-25 11:00";
            HOTjxx webinfo = new HOTjxx();
            webinfo.dzcs = "1";
            webinfo.gkcs = "2";
            webinfo.plcs = "3";
            data.tjxx = webinfo;
            data.sfdzm = "1";
            data.gkfw = "01";
            data.zt = "01";
            
            node.data = data;
            // isLocal true marks these entries as local; HandlerResult sets it to false for server
            // rows.
            node.isLocal = true;
            node.id = "1";


            lukeModel node1 = new lukeModel();
            RalviRex.HOSearchMyWkxxList_Rows_sub data1 = new RalviRex.HOSearchMyWkxxList_Rows_sub();
            data1.wkmc = "本地微课测试2";
            data1.wkfm = "lk_5499129084_20190618111505.png";
            data1.zsc = "222222";
            data1.xd = "01";
            data1.nj = "02";
            data1.km = "14";
            data1.jczjmlmc = "第2章 算法初步 - 1.1 算法与程序框图";
            List<HOZsdList_sub> zsdsublist1 = new List<HOZsdList_sub>();
            HOZsdList_sub zsdsub2 = new HOZsdList_sub();
            zsdsub2.zsdmc = "知识点2-1";
            HOZsdList_sub zsdsub3 = new HOZsdList_sub();
            zsdsub3.zsdmc = "知识点2-2";
            zsdsublist1.Add(zsdsub2);
            zsdsublist1.Add(zsdsub3);
            data1.zsdList = zsdsublist1;

            List<HOBqList_sub> bqsublist1 = new List<HOBqList_sub>();
            HOBqList_sub bqsub2 = new HOBqList_sub();
            bqsub2.bqmc = "标签2-1";
            HOBqList_sub bqsub3 = new HOBqList_sub();
            bqsub3.bqmc = "标签2-2";
            bqsublist1.Add(bqsub2);
            bqsublist1.Add(bqsub2);
            data1.bqList = bqsublist;

            data1.createtime = "2019-06-26 11:00";
            HOTjxx webinfo1 = new HOTjxx();
            webinfo1.dzcs = "4";
            webinfo1.gkcs = "5";
            webinfo1.plcs = "6";
            data1.tjxx = webinfo1;
            data1.sfdzm = "1";
            data1.gkfw = "01";
            data1.zt = "02";
            node1.data = data1;
            node1.isLocal = true;
            node1.id = "1";



            lukeModel node2 = new lukeModel();
            RalviRex.HOSearchMyWkxxList_Rows_sub data2 = new RalviRex.HOSearchMyWkxxList_Rows_sub();
            data2.wkmc = "本地微课测试3";
            data2.wkfm = "lk_5499129084_20190618111505.png";
            data2.zsc = "33333";
            data2.xd = "01";
            data2.nj = "03";
            data2.km = "16";
            data2.jczjmlmc = "第3章 算法初步 - 1.1 算法与程序框图";
            List<HOZsdList_sub> zsdsublist2 = new List<HOZsdList_sub>();
            HOZsdList_sub zsdsub4 = new HOZsdList_sub();
            zsdsub4.zsdmc = "知识点3-1";
            HOZsdList_sub zsdsub5 = new HOZsdList_sub();
            zsdsub5.zsdmc = "知识点3-2";
            zsdsublist2.Add(zsdsub4);
            zsdsublist2.Add(zsdsub5);
            data2.zsdList = zsdsublist2;

            List<HOBqList_sub> bqsublist2 = new List<HOBqList_sub>();
            HOBqList_sub bqsub4 = new HOBqList_sub();
            bqsub4.bqmc = "标签3-1";
            HOBqList_sub bqsub5 = new HOBqList_sub();
            bqsub5.bqmc = "标签3-2";
            bqsublist2.Add(bqsub4);
            bqsublist2.Add(bqsub4);
            data2.bqList = bqsublist2;

            data2.createtime = "2019-06-27 11:00";
            HOTjxx webinfo2 = new HOTjxx();
            webinfo2.dzcs = "7";
            webinfo2.gkcs = "8";
            webinfo2.plcs = "9";
            data2.tjxx = webinfo2;
            data2.sfdzm = "1";
            data2.gkfw = "02";
            data2.zt = "01";
            node2.data = data2;
            node2.isLocal = true;
            node2.id = "1";



            lukeModel node3 = new lukeModel();
            RalviRex.HOSearchMyWkxxList_Rows_sub data3 = new RalviRex.HOSearchMyWkxxList_Rows_sub();
            data3.wkmc = "本地微课测试4";
            data3.wkfm = "lk_5499129084_20190618111505.png";
            data3.zsc = "444444";
            data3.xd = "01";
            data3.nj = "04";
            data3.km = "17";
            data3.jczjmlmc = "第4章 算法初步 - 1.1 算法与程序框图";
            List<HOZsdList_sub> zsdsublist3 = new List<HOZsdList_sub>();
            HOZsdList_sub zsdsub6 = new HOZsdList_sub();
            zsdsub6.zsdmc = "知识点4-1";
            HOZsdList_sub zsdsub7 = new HOZsdList_sub();
            zsdsub7.zsdmc = "知识点4-2";
            zsdsublist3.Add(zsdsub6);
            zsdsublist3.Add(zsdsub7);
            data3.zsdList = zsdsublist3;

            List<HOBqList_sub> bqsublist3 = new List<HOBqList_sub>();
            HOBqList_sub bqsub6 = new HOBqList_sub();
            bqsub6.bqmc = "标签4-1";
            HOBqList_sub bqsub7 = new HOBqList_sub();
            bqsub7.bqmc = "标签4-2";
            bqsublist3.Add(bqsub6);
            bqsublist3.Add(bqsub7);

            data3.bqList = bqsublist3;

            data3.createtime = "2019-06-25 11:00";
            HOTjxx webinfo3 = new HOTjxx();
            webinfo3.dzcs = "10";
            webinfo3.gkcs = "11";
            webinfo3.plcs = "12";
            data3.tjxx = webinfo3;
            data3.sfdzm = "1";
            data3.gkfw = "02";
            data3.zt = "02";
            node3.data = data3;
            node3.isLocal = true;
            node3.id = "1";
            // The order added here is the display order, since GetPages reads entries by index.
            list.Add(node);
            list.Add(node1);
            list.Add(node2);
            list.Add(node3);

            // DataLocal is replaced, not appended to; DataLocalquery keeps its old entries until
            // QueryData runs again.
            this.DataLocal = list;
        }
        /// <summary>
        /// Only sends the request. The rows arrive later through HandlerResult, which fills
        /// DataSever, so DataSever is unchanged when this method returns.
        /// </summary>
        public override void LoadSever(string loginid)
        {
            RalviRex.HOSearchMyWkxxList_InParam param = new RalviRex.HOSearchMyWkxxList_InParam();
            param.loginid = loginid;
            param.rows = 2000.ToString();
            handler<RalviRex.HOSearchMyWkxxList_OutParam> handlertemp = HandlerResult<HOSearchMyWkxxList_OutParam>;
            RalviRex.LukeHomeAPI.searchMyWkxxList(param,handlertemp );
            
        }
        /// <summary>
        /// Returns entries begin to end inclusive, from the local or server list, or from its
        /// filtered copy when isquery is set. A page comes back only when the list holds more than
        /// end entries; otherwise the result is empty, not partial. With 4 entries, 0 to 2 gives
        /// three entries and 2 to 4 gives none, so end must be clipped to the last index before
        /// calling.
        /// </summary>
        public override List<lukeModel> GetPages(LukeType lukeType, int begin, int end, bool isquery = false)
        {
            List<lukeModel> outlusy = new List<lukeModel>();
            int lorsc = 0;
            if (isquery)
                lorsc = DataLocalquery.Count;
            else
                lorsc = DataLocal.Count;
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    if (lorsc > end)
                    {
                        if (!isquery)
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                outlusy.Add(DataLocal[i]);
                            }
                        }
                        else
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                outlusy.Add(DataLocalquery[i]);
                            }
                        }
                    }
                    break;
                // Any type other than LOCAL reads the server lists, and lorsc is recounted from
                // them.
                default:
                    if (isquery)
                        lorsc = DataSeverquery.Count;
                    else
                        lorsc = DataSever.Count;
                    if (lorsc > end)
                    {
                        if (!isquery)
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                outlusy.Add(DataSever[i]);
                            }
                        }
                        else
                        {
                            for (int i = begin; i <= end; i++)
                            {
                                outlusy.Add(DataSeverquery[i]);
                            }
                        }
                    }

                    break;
             }
            return outlusy;
        }
        /// <summary>
        /// Counts the unfiltered lists: DataLocal for LOCAL, and DataSever for every other type.
        /// </summary>
        public override int GetNum(LukeType lukeType)
        {
            switch (lukeType)
            {
                case LukeType.LOCAL:
                    return DataLocal.Count;
            }
            return DataSever.Count;
        }
        /// <summary>
        /// Rebuilds both filtered lists from scratch on each call, keeping the source order.
        /// Matching is an ordinal, case-sensitive substring test on wkmc, so an empty query keeps
        /// every entry.
        /// </summary>
        public override void QueryData(string qurystring)
        {
            DataLocalquery = new List<lukeModel>();
            DataSeverquery = new List<lukeModel>();
            if (DataLocal != null && DataLocal.Count > 0)
            {
                foreach (lukeModel node in DataLocal)
                {
                    if (node.data.wkmc.Contains(qurystring))
                    {
                        DataLocalquery.Add(node);
                    }
                }
            }
            if (DataSever != null && DataSever.Count > 0)
            {
                foreach (lukeModel node in DataSever)
                {
                  if(  node.data.wkmc.Contains(qurystring))
                    {
                        DataSeverquery.Add(node);
                    }
                }
            }
        }
        /// <summary>
        /// For online data the count of filtered online matches is returned as is.
        /// </summary>
        public override int GetNumQuerry(LukeType lukeType)
        {
            // LOCAL reads the filtered local list instead.
            switch (lukeType)
            {
                case LukeType.LOCAL:

                    return DataLocalquery.Count;
            }
            return DataSeverquery.Count;
        }

        /// <summary>
        /// List.Remove drops only the first matching entry and does nothing when none matches. The
        /// filtered list is searched only when it is non-empty, and in both lists the GetNum and
        /// GetNumQuerry counts drop with each removal.
        /// </summary>
        public override void Delete(lukeModel data, LukeType lukeType)
        {
            if (lukeType == LukeType.LOCAL)
            {
                DataLocal.Remove(data);
                if (DataLocalquery.Count > 0)
                    DataLocalquery.Remove(data);
            }
            else
            {
                DataSever.Remove(data);
                if (DataSeverquery.Count > 0)
                    DataSeverquery.Remove(data);
            }
        }
        public void Add(string lkID, LukeType lukeType)
        {

        }
        public void Modify(lukeModel data)
        {

        }
        public void Modify(string lkID, LukeStatus lukeStatus)
        {

        }
        /// <summary>
        /// A null result only logs. A result whose isSuccess is not "true", compared without regard
        /// to case, changes nothing.
        /// </summary>
        private void HandlerResult<T>(T result, Error error) where T : RalviRex.HOSearchMyWkxxList_OutParam
        {
            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
            }
            else
            {
                //执行成功 
                if (result != null && result.isSuccess.ToLower() == "true")
                {
               // Rows are sorted by createtime as strings, newest first, which matches
               // chronological order when the text has a fixed-width form such as "yyyy-MM-dd
               // HH:mm". They are appended after whatever DataSever already holds; the list is not
               // cleared first.
               List<RalviRex.HOSearchMyWkxxList_Rows_sub> rows = result.rows.OrderByDescending(o => o.createtime).ToList();
                    foreach (RalviRex.HOSearchMyWkxxList_Rows_sub row in rows)
                    {
                        lukeModel model = new lukeModel();
                        model.isLocal = false;
                        model.data = row;
                        DataSever.Add(model);
                    }
                    NumofSevers = 0;
                    Int32.TryParse(result.total, out NumofSevers);
                }
                //执行失败
                else
                {

                }
            }
        }
        /// <summary>
        /// Counts the DataLocal entries whose id is not null; each of the four entries from
        /// LoadLocal has one.
        /// </summary>
        private int selectNoId()
        {
            int Num = 0;
            foreach (lukeModel node in DataLocal)
            {
                if (node.id != null)
                {
                    Num++;
                }
            }
            return Num ;
        }



    }
}
