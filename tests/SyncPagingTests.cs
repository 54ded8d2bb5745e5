using EvdaVo.Contrlers.DealContrls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sync page's page strip (011 PageModalFix): page buttons in blocks of eight, the arrows moving a block.
    /// </summary>
    public class SyncPagingTests
    {
        [Fact]
        public void The_arrows_move_a_block_of_eight_pages_and_stop_at_the_ends()
        {
            PageModalFix pages = new PageModalFix(30, 3);
            Assert.Equal(10, pages.PageCount);

            pages.CurPageNum = 5;
            Assert.False(pages.GetPageDown());   // already in the first block
            Assert.True(pages.GetPageUp());
            Assert.Equal(9, pages.CurPageNum);   // the next block's first page
            Assert.False(pages.GetPageUp());     // no block after pages 9-10
            Assert.Equal(9, pages.CurPageNum);
            Assert.True(pages.GetPageDown());
            Assert.Equal(1, pages.CurPageNum);

            pages.CurPageNum = 8;                // a block's last page belongs to that block
            Assert.True(pages.GetPageUp());
            Assert.Equal(9, pages.CurPageNum);

            // Exactly eight pages: there is no next block, so page 5 stays (no page 9 of 8).
            PageModalFix eight = new PageModalFix(24, 3);
            eight.CurPageNum = 5;
            Assert.False(eight.GetPageUp());
            Assert.Equal(5, eight.CurPageNum);
            PageSyncModalFix syncEight = new PageSyncModalFix(24, 3) { CrntnPg = 5 };
            Assert.False(syncEight.GetPageUp());
            Assert.Equal(5, syncEight.CrntnPg);

            PageModalFix none = new PageModalFix(0, 3);
            Assert.Equal((0, 0), (none.PageCount, none.CurPageNum));
        }
    }
}
