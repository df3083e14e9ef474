/*
 * Classifies a looked-up coupon by comparing its type and its sub type, ignoring case, with the
 * VOUCHER, GIFTCARD and DISCOUNT names.
 */
using MELTETIX.ModooPos.App.model.openapi.reward.data;

namespace MELTETIX.ModooPos.App.fintech.mopoCoupon
{
    /// <summary>
    /// 자체 발행 상품권의 종류 (주문 결제의 pay_sub_method 와 같은 이름 : VOUCHER 교환권, GIFTCARD 금액권, DISCOUNT 할인권)
    /// </summary>
    public class MopoCouponCommon
    {
        public const string COUPON_TYPE_EXCHANGE = "VOUCHER";
        public const string COUPON_TYPE_AMOUNT = "GIFTCARD";
        public const string COUPON_TYPE_DISCOUNT = "DISCOUNT";

        private static bool isCouponType(SearchResponseData searchResponseData, string type)
        {
            MopoCouponInfoData info = searchResponseData?.mopo_coupon_info;
            if (info == null)
            {
                return false;
            }
            // A match in either field counts, so "giftcard" as the sub type makes it an amount
            // coupon. A coupon whose type and sub type name different kinds passes two checks, and
            // the order in which callers check decides. Null data or null info gives false.
            return string.Compare(info.mopo_coupon_type, type, true) == 0 || string.Compare(info.mopo_coupon_sub_type, type, true) == 0;
        }

        public static bool isCouponExchange(SearchResponseData searchResponseData)
        {
            return isCouponType(searchResponseData, COUPON_TYPE_EXCHANGE);
        }

        public static bool isCouponAmount(SearchResponseData searchResponseData)
        {
            return isCouponType(searchResponseData, COUPON_TYPE_AMOUNT);
        }

        public static bool isCouponDiscountPercent(SearchResponseData searchResponseData)
        {
            return isCouponType(searchResponseData, COUPON_TYPE_DISCOUNT);
        }
    }
}
