/*
 * Handles paging and thumbnail layout for a list of pages, and turns page edits into commands for
 * the edit control. Intial creates the PageModal that SetCurPage, IsInThisPage and DelePic read,
 * so it must run first. The page commands all go through RecordCtrl.Current.SendMsgIn to the
 * control registered as CPICEDITE. LoadSourceModal and GetPageNum stand alone and use no instance
 * state.
 */
using EvdaVo.Core.Model;
using EvdaVo.Core.Model.UIObject;
using EvdaVo.Protocol;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 互控件通讯类
    /// </summary>
    public class SelectCtrl
    {
        public SelectCtrl() { }

        /// <summary>
        /// Raised by ResetShow with the page status boxed as the sender, so subscribers read that
        /// int from sender.
        /// </summary>
        public event EventHandler RefreshPreImgHandler;

        public Core.Model.UIObject.PageModal pageModal;//总页数


        #region SetData
        //加载源文件
        /// <summary>
        /// 初始化资源数据结构
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public SourceModal LoadSourceModal(string path)
        {
            SourceModal objectSM = new SourceModal();
            objectSM.GetDataIni(path);
            return objectSM;
        }

        //最小页大小依赖
        /// <summary>
        /// 初始化分页信息
        /// </summary>
        /// <param name="all"></param>
        /// <param name="pagesize"></param>
        public void Intial(int all, int pagesize)
        {
            // Replaces any earlier paging state, so the current page must be set again afterwards.
            this.pageModal = new Core.Model.UIObject.PageModal(all, pagesize);
        }

        //设置当前页面
        /// <summary>
        /// 设置现在的页数
        /// </summary>
        /// <param name="curpage"></param>
        public void SetCurPage(int curpage)
        {
            //判断之前
            // Items covered up to the end of the requested page; for example page 4 with 5 per
            // page gives 20.
            int each_page_count = curpage * this.pageModal.PageEachCount;
            // A request past the end is clamped to the last page. For example, with 23 items at 5
            // per page, page 6 gives 30 > 23, and 23 / 5 = 4 remainder 3, so the current page
            // becomes 5. PageEachCount is a divisor here and must be nonzero.
            if (each_page_count > this.pageModal.PageContentCount)//条目数大于总条目数
            {
                int result = this.pageModal.PageContentCount / this.pageModal.PageEachCount;
                // With an exact multiple, such as 20 items at 5 per page, the quotient 4 is
                // already the last page; any remainder needs one more page.
                if (this.pageModal.PageContentCount % this.pageModal.PageEachCount == 0)
                    this.pageModal.CurPageNum = result;
                else
                    this.pageModal.CurPageNum = result + 1;
            }
            else
            {
                // A requested page within range is stored as given, with no lower bound, so 0 or a
                // negative value is kept.
                this.pageModal.CurPageNum = curpage;
            }
        }

        //当前页面最小的宽度是100=10*10=100*1，那么编程12应该有5*24，和4*30，最大尽量等于5
        /// <summary>
        /// 获取页情况
        /// </summary>
        /// <param name="height"></param>
        /// <param name="subheight"></param>
        /// <returns></returns>
        public Point GetPageNum(int height, int subheight)
        {
            Point result = new Point();
            //subheight =13-403
            // How many whole thumbnails fit in the height; for example height 500 with thumbnail
            // 120 gives 4.
            int part_n = height / subheight;//矩形部分数
            int dif = height - subheight * part_n;
            // The leftover pixels are spread evenly between thumbnails: 500 - 480 = 20, so 20 / 4
            // = 5. When height is less than subheight no thumbnail fits and the spacing is 0.
            int difBetUnit = part_n > 0 ? dif / part_n : 0;
            // X carries the thumbnail count and Y the spacing between them.
            result.X = part_n;
            result.Y = difBetUnit;
            return result;
        }

        //重设文档控制专用
        /// <summary>
        /// 强制刷新
        /// </summary>
        public void ResetShow(int pagestatus = 0)
        {
            if (RefreshPreImgHandler != null)
                RefreshPreImgHandler(pagestatus, null);
        }
        #endregion

        //注意需要等待（入栈和出栈的耗时）
        #region Ctrl FunAControlpicGroup
        public void AddPic(string pgname, bool first = false)
        {
            // The first picture is sent as SAVEPAGE with its name; later ones are sent as ADDPAGE.
            if (first)
            {
                RecordCtrl.Current.SendMsgIn<string>
                (
                    new LKRecordPackage<string>() { type = TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.SAVEPAGE, pathname = pgname }
                );
            }
            else
            {

                RecordCtrl.Current.SendMsgIn<string>
                 (
                     new LKRecordPackage<string>() { type = TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.ADDPAGE, pathname = pgname }
                 );
            }

        }

        public void AddPic(Bitmap bit)
        {
        }
        public void DelePic(string pgname, SourceModal sourceModal)
        {
            int pmcnt = this.pageModal.PageContentCount;

            //还有最后一页的情况
            if (this.pageModal.PageContentCount != 1)
            {
                RecordCtrl.Current.SendMsgIn<string>
                    (
                        new LKRecordPackage<string>() { type = TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.DELETEPAGE, pathname = pgname }
                    );
            }
            else
            {
                //更新sourcemodel
                //直接清空元素
                sourceModal.ClearAll();
                RecordCtrl.Current.SendMsgIn<string>
                (
                    new LKRecordPackage<string>() { type = TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.DELETEALL, pathname = pgname }
                );
            }
        }
        //编辑照片更新界面
        public void EditePic(string pgname)
        {
            RecordCtrl.Current.SendMsgIn<string>
                (
                    new LKRecordPackage<string>() { type = TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.EDITPAGE, pathname = pgname }
                );
        }

        /// <summary>
        /// 保存当前的样子
        /// </summary>
        public void SaveCurPic()
        {
            // Sent with no pathname, so the edit control saves whatever page it currently shows.
            RecordCtrl.Current.SendMsgIn<string>
                (
                    new LKRecordPackage<string>() { type = TypeILKRecorderCtrl.CPICEDITE, lkrecord = LKRECORD.SAVEPAGE }
                );
        }
        /// <summary>
        /// 判断索引是否在当前页内
        /// </summary>
        /// <param name="index">当前图片索引</param>
        /// <returns></returns>
        public bool IsInThisPage(int index)
        {
            bool result = false;
            // The current page covers indexes from its start up to, but not including, its end,
            // counted from zero. For example, page 2 at 5 per page covers indexes 5 to 9.
            int starindex = (this.pageModal.CurPageNum - 1) * this.pageModal.PageEachCount;
            int endindex = (this.pageModal.CurPageNum) * this.pageModal.PageEachCount;
            if (index >= starindex && index < endindex) result = true;
            return result;
        }
        #endregion
    }
    /// <summary>
    /// Payload that RecordCtrl builds from a package and hands to a recorder control through
    /// ModifyData; Preview and ToolH are filled only for the preview control.
    /// </summary>
    public class EditPage
    {
        public LKRECORD lkrecord;
        public string pathname;
        public bool IsMouse = false;
        public Bitmap Preview = null;

        public System.Windows.Forms.Control ToolH = null;//有可能是整个dialog也有可能是某个控件,为了回传的时候调用ctrl的方法
    }
}
