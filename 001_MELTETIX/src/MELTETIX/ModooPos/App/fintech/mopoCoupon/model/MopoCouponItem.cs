using MELTETIX.ModooPos.App.model.openapi.reward.data;

namespace MELTETIX.ModooPos.App.fintech.mopoCoupon.model
{
    /// <summary>
    /// 승인 저장 데이터 (APPROVAL_RAW_DATA) : 조회 결과와 승인 결과
    /// </summary>
    public class MopoCouponApproveItem
    {
        public SearchResponseData coupon { get; set; }
        public ApprovalResponseData approve { get; set; }
    }

    /// <summary>
    /// 취소 저장 데이터 (APPROVAL_CANCEL_RAW_DATA)
    /// </summary>
    public class MopoCouponCancelItem
    {
        public CancelResponseData cancel { get; set; }
    }

    /// <summary>
    /// 승인 저장 데이터에서 취소와 출력에 쓰는 값만 모은 것
    /// </summary>
    public class MopoCouponApproveCommonItem
    {
        public string coupon_type { get; set; }
        public string coupon_no { get; set; }
        public string coupon_name { get; set; }
        public string approval_no { get; set; }
        public int approval_amount { get; set; }
        public string order_no { get; set; }
        public string order_id { get; set; }
        public int balance { get; set; }
        public float discount_percent { get; set; }
    }
}
