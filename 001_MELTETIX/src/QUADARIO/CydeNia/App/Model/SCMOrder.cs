using System.Collections.Generic;
using System.Linq;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 예약주문 정보
    /// </summary>
    public class SCMOrder
    {
        /// <summary>
        /// 순번 1,2,3...
        /// </summary> 
        public int ROWNUM { get; set; }

        /// <summary>
        /// 주문번호
        /// </summary> 
        public string ORDER_NO { get; set; }

        /// <summary>
        /// 고객번호
        /// </summary>
        public string CUSTOMER_UID { get; set; }

        /// <summary>
        /// 그룹ID
        /// </summary>
        public string GROUP_ID { get; set; }

        /// <summary>
        /// 배달주소지 우편번호
        /// </summary>
        public string ZIP_CODE { get; set; }

        /// <summary>
        /// 배달주소지 전체주소
        /// </summary> 
        public string ADDRESS1 { get; set; }

        /// <summary>
        /// 배달주소지 기타주소
        /// </summary> 
        public string ADDRESS2 { get; set; }

        /// <summary>
        /// 주문금액
        /// </summary> 
        public int AMOUNT { get; set; }

        /// <summary>
        /// 결제금액
        /// </summary> 
        public int PAYMENT { get; set; }

        /// <summary>
        /// 결제완료금액
        /// </summary> 
        public int PAID { get; set; }

        /// <summary>
        /// 주문일자
        /// </summary> 
        public System.DateTime ORDER_DATE { get; set; }

        /// <summary>
        /// 배달일자
        /// </summary>
        public System.DateTime DELIVERY_DATE { get; set; }

        /// <summary>
        /// 주문상태
        /// </summary> 
        public string ORDER_STATUS { get; set; }

        /// <summary>
        /// 비고
        /// </summary>
        public string NOTE { get; set; }

        /// <summary>
        /// 상품정보
        /// 개별상품개체수만큼 데이터 있음
        /// </summary>
        public List<SCMGoods> mLstOrderGoods { get; set; }

        /// <summary>
        /// 상품별합계정보
        /// 개별상품별로 묶음처리한 데이터
        /// </summary>
        public List<SCMOrderDetail> mLstOrderDetail { get; set; }

        /// <summary>
        /// 편집 전 대리점 메모
        /// </summary>
        public List<SCMOrderMemo> mLstAgentMemo { get; set; }
        
        /// <summary>
        /// 편집 전 본사 메모
        /// </summary>
        public List<SCMOrderMemo> mLstHeaderMemo { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        public SCMOrder()
        {
            // The lists start as null, not empty. Every reader has to check for null, as
            // MakeOrderDetail and Recalc do.
            this.mLstOrderGoods  = null;
            this.mLstOrderDetail = null;
            this.mLstAgentMemo   = null;
            this.mLstHeaderMemo  = null;
        }

        /// <summary>
        /// 소멸자
        /// </summary>
        ~SCMOrder()
        {
            // The finalizer only clears managed lists, which the garbage collector would reclaim
            // anyway.
            this.Dispose();
        }

        /// <summary>
        /// 소멸자
        /// </summary>
        public void Dispose()
        {
            if (this.mLstOrderGoods != null)
            { this.mLstOrderGoods.Clear();  this.mLstOrderGoods  = null; }

            if (this.mLstOrderDetail != null)
            { this.mLstOrderDetail.Clear(); this.mLstOrderDetail = null; }

            if (this.mLstAgentMemo != null)
            { this.mLstAgentMemo.Clear();  this.mLstAgentMemo  = null; }

            if (this.mLstHeaderMemo != null)
            { this.mLstHeaderMemo.Clear(); this.mLstHeaderMemo = null; }
        }

        /// <summary>
        /// 상품정보(mLstOrderGoods)에서 상품별로 묶어서 상품별 합계정보(mLstOrderDetail) 생성
        /// - mLstOrderGoods 의 상품정보에서 GOODS_CODE(상품코드)별로 그룹핑해서 mLstOrderDetail 변수에 추가
        /// - mLstOrderGoods 전처리가 필요함
        /// </summary>
        public void MakeOrderDetail(int DisCntRate = 0)
        {
            if (this.mLstOrderDetail != null)
            {
                this.mLstOrderDetail.Clear();
                this.mLstOrderDetail = null;
            }

            // When there are no goods, the detail list stays null rather than empty.
            if (this.mLstOrderGoods == null || this.mLstOrderGoods.Count < 1) { return; }

            this.mLstOrderDetail = new List<SCMOrderDetail>();

            // GroupBy keeps the order in which each code first appears, so NO numbers the codes in
            // that order, starting at 1.
            var groupbyItems = this.mLstOrderGoods.GroupBy(T => T.GOODS_CODE).ToList();

            int seq = 0;

            foreach (var item in groupbyItems)
            {
                seq++;

                SCMOrderDetail tmpDetail = new SCMOrderDetail();

                var tmpGoods = item.ElementAt(0);

                tmpDetail.NO        = seq;
                tmpDetail.GOODS_CODE = item.Key;
                tmpDetail.QTY        = item.Count();
                tmpDetail.GOODS_NAME = tmpGoods.GOODS_NAME;
                tmpDetail.AMOUNT     = tmpGoods.GOODS_AMOUNT;
                tmpDetail.DISCOUNTRATE = DisCntRate;
                // Only an exact "Y" turns the discount on. Lower-case "y" and null both count as
                // no discount.
                tmpDetail.APPLYDISCOUNT = (tmpGoods.GOODS_DISCOUNT == "Y") ? true : false;

                // Calc has to run after QTY, AMOUNT and the rate are set. Otherwise PRICE and
                // DISCOUNTEDPRICE stay at 0.
                tmpDetail.Calc();

                this.mLstOrderDetail.Add(tmpDetail);
            }
        }

        /// <summary>
        /// 예약상품정보 입력화면에서 리턴되는 상품상세정보를 상품정보(mLstOrderGoods)에 변환처리
        /// - 리턴된 데이터는 상품별합계정보(mLstOrderDetail)에 그대로 셋팅되어 있기 때문에
        /// - 합계정보를 기준으로 상품정보를 변환처리
        /// </summary>
        /// <param name="lstDetail"></param>
        public void MakeGoodsListFromOrderDetail(List<SCMOrderDetail> lstDetail)
        {
            if (lstDetail == null || lstDetail.Count < 1) { return; }

            if (this.mLstOrderGoods != null)
            {
                this.mLstOrderGoods.Clear();
                this.mLstOrderGoods = null;
            }
            this.mLstOrderGoods = new List<SCMGoods>();

            foreach (var obj in lstDetail)
            {
                // A QTY of zero or less adds no entries, so that item drops out of the order.
                for (int i = 0; i < obj.QTY; i++)
                {
                    SCMGoods tmpGoods = new SCMGoods();

                    tmpGoods.GOODS_CODE = obj.GOODS_CODE;
                    // GOODS_CODE must be at least 10 characters. The first 3 become the large
                    // category and the next 7 the small one. A shorter code throws
                    // ArgumentOutOfRangeException.
                    tmpGoods.GOODS_GUBUN_CODE_L = obj.GOODS_CODE.Substring(0, 3);
                    tmpGoods.GOODS_GUBUN_CODE_S = obj.GOODS_CODE.Substring(3, 7);
                    tmpGoods.GOODS_NAME = obj.GOODS_NAME;
                    tmpGoods.GOODS_DISCOUNT = obj.APPLYDISCOUNT ? "Y" : "N";
                    tmpGoods.GOODS_AMOUNT = obj.AMOUNT;
                    // ORDER_IDX resets to 0, so any kitchen-print order set before this call is
                    // lost.
                    tmpGoods.ORDER_IDX = 0;

                    this.mLstOrderGoods.Add(tmpGoods);
                }
            }
        }

        /// <summary>
        /// 화면에 표시되는 합계금액, 상품리스트, 결제금액 등 계산하여 셋팅
        /// 합계금액 : 총금액 (할인미적용포함 전체 금액)
        /// 결제금액 : 총금액의 할인금액이 계산된 금액
        /// </summary>
        public void Recalc()
        {
            long floTotalAmt = 0;
            long floDiscountTotalAmt = 0;

            if (this.mLstOrderDetail != null && this.mLstOrderDetail.Count > 0)
            {
                foreach (var obj in this.mLstOrderDetail)
                {
                    floTotalAmt += (long)obj.AMOUNT * obj.QTY;
                    floDiscountTotalAmt += obj.DISCOUNTEDPRICE;
                }
            }

            // Sums go past the int range and wrap on the cast, because the accumulators are long.
            this.AMOUNT = (int)floTotalAmt;
            this.PAYMENT = (int)floDiscountTotalAmt;
        }
    }
}
