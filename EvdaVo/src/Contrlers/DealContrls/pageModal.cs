/*
 * Holds paging counts for a list: total items, page size, page count, current page and a selection
 * index. getData derives the page count from the first two.
 */
using EvdaVo.Contrlers;
using EvdaVo.Protocol;
using System.Windows.Forms;



using EvdaVo.UItool;

namespace EvdaVo.Contrlers.DealContrls
{
    public class PageModal
    {
        //子页一共多少个
        protected int allnum = 0;
        /// <summary>
        /// Setting Allnum or Pagesize through these properties does not recompute Numofpg; only the
        /// constructor and Refresh call getData.
        /// </summary>
        public int Allnum
        {
            get
            {
                return allnum;
            }
            set
            {
                allnum = value;
            }
        }
        //每页多少个
        protected int pagesize = 1;
        public int Pagesize
        {
            get
            {
                return pagesize;
            }
            set
            {
                pagesize = value;
            }
        }

        //一共多少页
        protected int numofpg = 1;
        public int Numofpg
        {
            get
            {
                return numofpg;
            }
            set
            {
                numofpg = value;
            }
        }

        //当前第几页
        protected int crntnPg = 1;
        public int CrntnPg
        {
            get
            {
                return crntnPg;
            }
            set
            {
                crntnPg = value;
            }
        }


        protected int selectIndex = 0;
        public int SelectIndex
        {
            get
            {
                return selectIndex;
            }

            set
            {
                selectIndex = value;
            }
        }

        /// <summary>
        /// getData is virtual and is called here, so an override runs before any derived
        /// constructor body.
        /// </summary>
        public PageModal(int allnum, int pagesize)
        {
            this.allnum = allnum;
            this.pagesize = pagesize;
            //设置最大页码

            getData();
        }

        //更换为4课时，需要更新
        public void Refresh(int pagesize)
        {
            // Keeps allnum and crntnPg as they are; crntnPg is reset only when allnum is 0.
            this.pagesize = pagesize;
            getData();
        }

        /// <summary>
        /// 得到字页数
        /// </summary>
        protected virtual void getData()
        {
            //防止丢失0
            if (pagesize == 0) pagesize = 1;
            // Zero items still counts as one page and forces pagesize back to 1.
            if (allnum == 0)
            {
                pagesize = 1;
                numofpg = 1;
                crntnPg = 1;
            }
            else
            {
                //是也考虑被除数不能为0
                numofpg = allnum / pagesize;
                // Ceiling division: allnum 7 and pagesize 3 give 2, plus 1 for the remainder, so 3
                // pages.
                if (allnum % pagesize != 0) numofpg++;
            }
        }

    }
}
