using LKDATAMANAGER;
using EvdaVo.Uitools;
using System;
using System.Drawing;

namespace EvdaVo.Contrlers.DealContrls
{
    public class selectCtrl
    {
        /// <summary>
        /// Stays null until intial is called.
        /// </summary>
        public PageModal pageModal;

        public event EventHandler refreshPreImgHandler;

        public selectCtrl()
        {

        }

        //加载源文件

        public SourceModal loadSourceModal(string path)
        {

            SourceModal sourceModal = new SourceModal();
            sourceModal.GetDataIni(path);
            return sourceModal;
        }

        //最小页大小依赖
        public void intial(int all, int pagesize)
        {
            pageModal = new PageModal(all, pagesize);

        }

        //设置当前页面
        public void SetCurPage(int curpage)
        {
            //判断之前
            int temp = curpage * pageModal.Pagesize;
            // Any page past the items is clamped to the last page. For example, with Allnum 10 and
            // pagesize 4, page 5 gives 20 > 10, so 10 / 4 = 2 plus a remainder, which gives page
            // 3. When Allnum is 0, any positive page gives 0.
            if (temp > pageModal.Allnum)
            {
                int allnum = pageModal.Allnum / pageModal.Pagesize;

                if (pageModal.Allnum % pageModal.Pagesize == 0)
                    pageModal.CrntnPg = allnum;
                else
                    pageModal.CrntnPg = allnum + 1;

            }
            else
            {
                pageModal.CrntnPg = curpage;
            }
        }

        //当前页面最小的宽度是100=10*10=100*1，那么编程12应该有5*24，和4*30，最大尽量等于5


        public Point GetPageNum(int height, int subheight)
        {
            Point pt;
            pt = new Point();
            //subheight =13-403
            int tmpr2 = height / subheight;
            int reme2 = height - subheight * tmpr2;

            int rem = reme2 / tmpr2;

            pt.X = tmpr2;
            pt.Y = rem;
            return pt;
        }

        //重设文档控制专用
        public void ResetShow(int pagestatus = 0)
        {
            // pagestatus is passed boxed as the sender, with null event arguments.
            if (refreshPreImgHandler != null) refreshPreImgHandler(pagestatus, null);
        }

        //注意需要等待（入栈和出栈的耗时）

        public void AddPic(string pgname, bool first = false)
        {
            // The first page is sent as SAVEPAGE, and later pages as ADDPAGE.
            if(first)
            {
                RecordCtrl.Current.SendMsgIn<string>(new LKRecordPackage<string>()
                {
                    type = TypeILKRecorderCtrl.CPICEDITE,
                    lkrecord = LKRECORD.SAVEPAGE,
                    pathname = pgname

                });
            }
            else
            {
                RecordCtrl.Current.SendMsgIn<string>(new LKRecordPackage<string>()
                {
                    type = TypeILKRecorderCtrl.CPICEDITE,
                    lkrecord = LKRECORD.ADDPAGE,
                    pathname = pgname

                });
            }
           
        }

        public void AddPic(Bitmap bit)
        {

        }

        public void DelePic(string pgname, SourceModal sourceModal)
        {
            int temp = pageModal.Allnum;

            // Removing the last remaining page clears sourceModal and sends DELETEALL instead of
            // DELETEPAGE.
            if (pageModal.Allnum != 1)
            {

                RecordCtrl.Current.SendMsgIn<string>(new LKRecordPackage<string>()
                {
                    type = TypeILKRecorderCtrl.CPICEDITE,
                    lkrecord = LKRECORD.DELETEPAGE,
                    pathname = pgname

                });
            }
            else
            {

                //直接清空元素
                sourceModal.ClearAll();
                RecordCtrl.Current.SendMsgIn<string>(new LKRecordPackage<string>()
                {
                    type = TypeILKRecorderCtrl.CPICEDITE,
                    lkrecord = LKRECORD.DELETEALL,
                    pathname = pgname

                });

            }

        }


        //编辑照片更新界面

        public void EditePic(string pgname)
        {
            RecordCtrl.Current.SendMsgIn<string>(new LKRecordPackage<string>()
            {
                type = TypeILKRecorderCtrl.CPICEDITE,
                lkrecord = LKRECORD.EDITPAGE,
                pathname = pgname

            });
        }


        public void SaveCurPic()
        {
            // No pathname is set, so only the current page is saved.
            RecordCtrl.Current.SendMsgIn<string>(new LKRecordPackage<string>()
            {
                type = TypeILKRecorderCtrl.CPICEDITE,
                lkrecord = LKRECORD.SAVEPAGE
               

            });
            return;
        }



        public bool isInThisPage(int index)
        {
            bool have = false;

            // Indexes are zero-based and the range is half-open. For example, page 2 with pagesize
            // 4 holds 4 to 7.
            int pagebegin = (pageModal.CrntnPg - 1) * pageModal.Pagesize;
            int pageEnd = pageModal.CrntnPg * pageModal.Pagesize;
            if (index >= pagebegin && index < pageEnd) have = true;
            return have;
        }
    }
}
