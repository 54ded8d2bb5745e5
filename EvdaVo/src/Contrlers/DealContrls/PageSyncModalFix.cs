
namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// Pager that also moves in groups of SubRegion (8) page numbers. The default page size is 3
    /// items.
    /// </summary>
    public class PageSyncModalFix : PageModal
    {
        public const  int SubRegion = 8;
        public PageSyncModalFix(int allnum, int pagesize=3) : base(allnum, pagesize)
        {
           
        }
        /// <summary>
        /// Moves to the first page of the previous group. Example: page 17 gives 17/8 = 2, so page
        /// 9. Pages 1 to 7 give 0, so nothing moves.
        /// </summary>
        public bool GetPageDown()
        {
            bool bl = false;
            int pgnm = CrntnPg / SubRegion;
            if (pgnm > 0)
            {
                CrntnPg = (pgnm-1) * SubRegion + 1;
                bl = true;
            }
            return bl;
        }
        /// <summary>
        /// Moves to the first page of the next group if the next group exists. Example: page 5 goes
        /// to 9 when Numofpg is at least 9. Page 8 counts as part of the first group, so it also
        /// goes to 9.
        /// </summary>
        public bool GetPageUp()
        {
            bool bl = false;
            int pgnm = CrntnPg / SubRegion;
            int i = pgnm * SubRegion;
            if (CrntnPg % SubRegion == 0)
            {
                i = pgnm + 1;
                pgnm--;
            }
            i = (pgnm + 1) * SubRegion;
            if (i < Numofpg)
            {
                CrntnPg = i + 1;
                bl = true;
            }
            return bl;
        }
        /// <summary>
        /// Rounds the page count up. Example: 7 items at 3 per page give 3 pages. With 0 items the
        /// count and the current page are both 0.
        /// </summary>
        protected override void getData()
        {
            if (allnum == 0)
            {
                numofpg = 0;
                crntnPg = 0;
            }
            else
            {
                numofpg = allnum / pagesize;
                if (allnum % pagesize != 0)
                    numofpg++;
            }
        }
    }
}
