/*
 * Data shapes for reward points. TReward and TOrderPosReward are two approval records with
 * identical fields. RewardPaymentData holds the values for one payment, and RewardUsagePointData
 * sums point counters.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// One approval event: ids, phone, action, amount, points and balance, the raw bytes, and a
    /// nullable update date.
    /// </summary>
    public class TReward
    {
        public string approval_no { get; set; }
        public string order_no { get; set; }
        public string order_id { get; set; }
        public string payment_id { get; set; }
        public string phone { get; set; }
        public string action { get; set; }
        public int amount { get; set; }
        public int point { get; set; }
        public int balance { get; set; }
        public string origin_arppoval_no { get; set; }
        public string product_code { get; set; }
        public string device_id { get; set; }
        public string approval_datetime { get; set; }
        public Byte[] raw_data { get; set; }
        public DateTime create_date { get; set; }
        public DateTime? update_date { get; set; }
    }

    /// <summary>
    /// Field-for-field match of TReward but a separate, unrelated type, so moving a record between
    /// them means copying each member.
    /// </summary>
    public class TOrderPosReward
    {
        public string approval_no { get; set; }
        public string order_no { get; set; }
        public string order_id { get; set; }
        public string payment_id { get; set; }
        public string phone { get; set; }
        public string action { get; set; }
        public int amount { get; set; }
        public int point { get; set; }
        public int balance { get; set; }
        public string origin_arppoval_no { get; set; }
        public string product_code { get; set; }
        public string device_id { get; set; }
        public string approval_datetime { get; set; }
        public Byte[] raw_data { get; set; }
        public DateTime create_date { get; set; }
        public DateTime? update_date { get; set; }
    }


    /// <summary>
    /// Values for one payment: phone, amount, points to use and to earn, and a mode string.
    /// </summary>
    public class RewardPaymentData
    {
        public string phone { get; set; }
        public int amount { get; set; }
        public int usePoint { get; set; }
        public int earnPoint { get; set; }
        public string mode { get; set; }
    }

    /// <summary>
    /// Four point counters, split by earn or use and by approval or cancel.
    /// </summary>
    public class RewardUsagePointData
    {
        public int earnApproval { get; set; }
        public int earnCancel { get; set; }
        public int useApproval { get; set; }
        public int useCancel { get; set; }
    }
}
