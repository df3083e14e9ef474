/*
 * Binds the coupon request and reply shapes. An approval echoes its request as
 * RequestInfoApprovalData, a cancel echoes RequestInfoCancelData, and a search returns the coupon
 * definition as MopoCouponInfoData. All three replies include MopoCouponNoInfoData, which holds
 * the coupon number with its used and remaining money. Amounts are ints, while the percent value
 * is a float.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;

    public class RequestInfoApprovalData
    {
        [JsonProperty("mopo_coupon_type")]
        public string mopo_coupon_type { get; set; }

        [JsonProperty("approval_amount")]
        public int approval_amount { get; set; }

        [JsonProperty("order_no")]
        public string order_no { get; set; }

        [JsonProperty("order_id")]
        public string order_id { get; set; }
    }

    /// <summary>
    /// Differs from the approval request shape only by approval_no, which carries the approval
    /// number this cancel refers to.
    /// </summary>
    public class RequestInfoCancelData
    {
        [JsonProperty("mopo_coupon_type")]
        public string mopo_coupon_type { get; set; }

        [JsonProperty("approval_no")]
        public string approval_no { get; set; }

        [JsonProperty("approval_amount")]
        public int approval_amount { get; set; }

        [JsonProperty("order_no")]
        public string order_no { get; set; }

        [JsonProperty("order_id")]
        public string order_id { get; set; }
    }

    /// <summary>
    /// The coupon definition. Its start and end times stay strings, so any validity check must
    /// parse them elsewhere.
    /// </summary>
    public class MopoCouponInfoData
    {
        [JsonProperty("mopo_coupon_name")]
        public string mopo_coupon_name { get; set; }

        [JsonProperty("mopo_coupon_start_time")]
        public string mopo_coupon_start_time { get; set; }

        [JsonProperty("mopo_coupon_end_time")]
        public string mopo_coupon_end_time { get; set; }

        [JsonProperty("mopo_coupon_type")]
        public string mopo_coupon_type { get; set; }

        [JsonProperty("mopo_coupon_sub_type")]
        public string mopo_coupon_sub_type { get; set; }

        [JsonProperty("mopo_coupon_amount")]
        public int mopo_coupon_amount { get; set; }

        /// <summary>
        /// A fixed amount and a percent value are both carried. This class does not decide which of
        /// them applies.
        /// </summary>
        [JsonProperty("mopo_coupon_percent_value")]
        public float mopo_coupon_percent_value { get; set; }

        /// <summary>
        /// An int cap next to the float percent. Nothing in this class applies it.
        /// </summary>
        [JsonProperty("mopo_coupon_max_amount")]
        public int mopo_coupon_max_amount { get; set; }

        [JsonProperty("mopo_coupon_pre_purchase_yn")]
        public string mopo_coupon_pre_purchase_yn { get; set; }
    }

    /// <summary>
    /// use_total_money and remain_money are ints read as sent. Nothing here checks them against
    /// each other.
    /// </summary>
    public class MopoCouponNoInfoData
    {
        [JsonProperty("mopo_coupon_no")]
        public string mopo_coupon_no { get; set; }

        [JsonProperty("use_total_money")]
        public int use_total_money { get; set; }

        [JsonProperty("remain_money")]
        public int remain_money { get; set; }
    }

    public class ApprovalResponseData
    {
        [JsonProperty("request_info")]
        public RequestInfoApprovalData request_info { get; set; }

        [JsonProperty("mopo_coupon_no_info")]
        public MopoCouponNoInfoData mopo_coupon_no_info { get; set; }

        [JsonProperty("approval_no")]
        public string approval_no { get; set; }

        [JsonProperty("approval_time")]
        public string approval_time { get; set; }

        /// <summary>
        /// The approval and cancel replies carry the percent at their top level, while the search
        /// reply carries it inside MopoCouponInfoData.
        /// </summary>
        [JsonProperty("mopo_coupon_percent_value")]
        public float mopo_coupon_percent_value { get; set; }
    }

    public class CancelResponseData
    {
        [JsonProperty("request_info")]
        public RequestInfoCancelData request_info { get; set; }

        [JsonProperty("mopo_coupon_no_info")]
        public MopoCouponNoInfoData mopo_coupon_no_info { get; set; }

        [JsonProperty("cancel_time")]
        public string cancel_time { get; set; }

        [JsonProperty("mopo_coupon_percent_value")]
        public float mopo_coupon_percent_value { get; set; }
    }

    /// <summary>
    /// The search reply: the coupon definition plus its number and balances, with no approval
    /// fields.
    /// </summary>
    public class SearchResponseData
    {
        [JsonProperty("mopo_coupon_info")]
        public MopoCouponInfoData mopo_coupon_info { get; set; }

        [JsonProperty("mopo_coupon_no_info")]
        public MopoCouponNoInfoData mopo_coupon_no_info { get; set; }
    }
}
