using MELTETIX.ModooPos.App.fintech.smartcon.model;

namespace MELTETIX.ModooPos.App.fintech.smartcon
{
    /// <summary>
    /// 스마트콘 쿠폰 종류 : 금액권은 금액권 번호(AMT_NO)가 있고, 교환권은 쿠폰 번호만 있습니다.
    /// </summary>
    public class SmartconCommon
    {
        public static bool isCouponAmount(CouponData couponData)
        {
            return couponData != null && !string.IsNullOrEmpty(couponData.AMT_NO);
        }

        public static bool isCouponExchange(CouponData couponData)
        {
            return couponData != null && string.IsNullOrEmpty(couponData.AMT_NO) && !string.IsNullOrEmpty(couponData.CouponNum);
        }
    }
}
