/*
 * Tracks paging over a list: item count, items per page, and a 1-based current page that is 0 when
 * there are no items. Page moves stay between 1 and the page count.
 */
namespace MELTETIX.ModooPos.App.common
{
    class PageInfo
    {
        public int mItemCnt = 0;        //총아이템수
        public int mItemPerPage = 0;    //한페이기 당 아아템 수
        public int mCurPage = 0;        //현재페이지

        // 최소 디폴트 1페이지로 본다
        public int GetTotalPages()
        {
            int nTotalPages = 1;

            // A page size of 0 or less keeps the default of one page; otherwise 25 items at 10 per
            // page give 2 full pages plus 1 for the remainder, so 3.
            if (mItemPerPage > 0)
            {
                nTotalPages = mItemCnt / mItemPerPage;
                if (mItemCnt % mItemPerPage > 0)
                {
                    nTotalPages++; // 나머지가 존재하면 한페이지 +
                }
            }

            return nTotalPages;
        }

        public PageInfo()
        {
            mCurPage = 0;
        }

        public PageInfo(int nItemCnt, int nItemPerPage)
        {
            this.mCurPage = 0;
            this.mItemCnt = nItemCnt;
            this.mItemPerPage = nItemPerPage;

            if (0 < this.mItemCnt)
            {
                this.mCurPage = 1;  //데이타가 1건 이상이면 1페이지 이다
            }
        }

        public void PagePrev()
        {
            if (1 < this.mCurPage)
            {
                this.mCurPage--;
            }
        }

        public void PageNext()
        {
            if (this.mCurPage + 1 <= GetTotalPages())
            {
                this.mCurPage++;
            }
        }
    }
}
