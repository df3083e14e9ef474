/*
 * Turns the JSON stored with a payment into the small records that cancelling and printing need,
 * for two coupon kinds. Each method decodes the bytes as UTF-8 and deserializes them with Json.NET
 * into an item that holds the lookup part and the approval part. It then copies fields out, taking
 * each one from whichever part has it. Any parse error is logged and yields null.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.fintech.daou.model;
using MELTETIX.ModooPos.App.fintech.mopoCoupon.model;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;
using System;
using System.Text;

namespace MELTETIX.ModooPos.App.fintech
{
    /// <summary>
    /// 결제 상세에 저장된 선결제 승인 데이터(APPROVAL_RAW_DATA, UTF-8 JSON) 읽기. 읽을 수 없으면 null.
    /// </summary>
    public class FinTechUtils
    {
        /// <summary>
        /// 자체 발행 상품권 : MopoCouponApproveItem (조회 + 승인) => 취소와 출력에 쓰는 값
        /// </summary>
        public static MopoCouponApproveCommonItem deserializePaymentRawDataMopoCoupon(PaymentDetail paymentDetail)
        {
            try
            {
                // A null detail, or one with no stored bytes, returns null without any parsing.
                if (paymentDetail?.APPROVAL_RAW_DATA == null)
                {
                    return null;
                }
                MopoCouponApproveItem item = JsonConvert.DeserializeObject<MopoCouponApproveItem>(Encoding.UTF8.GetString(paymentDetail.APPROVAL_RAW_DATA));
                // A stored JSON literal null deserializes to null and is returned that way.
                if (item == null)
                {
                    return null;
                }
                // Each field prefers a different part. coupon_type looks at the lookup first and
                // coupon_no at the approval first. The approval number, order number and order id
                // fall back to the payment detail's own columns. The amount falls back to parsing
                // APPROVAL_AMOUNT, so "5000" gives 5000 but "5,000" or null gives 0. balance and
                // discount_percent default to 0.
                return new MopoCouponApproveCommonItem()
                {
                    coupon_type = item.coupon?.mopo_coupon_info?.mopo_coupon_type ?? item.approve?.request_info?.mopo_coupon_type,
                    coupon_no = item.approve?.mopo_coupon_no_info?.mopo_coupon_no ?? item.coupon?.mopo_coupon_no_info?.mopo_coupon_no,
                    coupon_name = item.coupon?.mopo_coupon_info?.mopo_coupon_name,
                    approval_no = item.approve?.approval_no ?? paymentDetail.APPROVAL_NO,
                    approval_amount = item.approve?.request_info?.approval_amount ?? (int.TryParse(paymentDetail.APPROVAL_AMOUNT, out int amount) ? amount : 0),
                    order_no = item.approve?.request_info?.order_no ?? paymentDetail.ORDER_NO,
                    order_id = item.approve?.request_info?.order_id ?? paymentDetail.ORDER_UUID,
                    balance = item.approve?.mopo_coupon_no_info?.remain_money ?? 0,
                    discount_percent = item.approve?.mopo_coupon_percent_value ?? item.coupon?.mopo_coupon_info?.mopo_coupon_percent_value ?? 0,
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 쿠팝(다우) : DaouApproveItem (조회 + 승인) => 취소와 출력에 쓰는 값
        /// </summary>
        public static DaouApproveCommonItem deserializePaymentRawDataDaou(byte[] rawData)
        {
            try
            {
                if (rawData == null)
                {
                    return null;
                }
                DaouApproveItem item = JsonConvert.DeserializeObject<DaouApproveItem>(Encoding.UTF8.GetString(rawData));
                if (item == null)
                {
                    return null;
                }
                // Unlike the other method, there is no payment detail to fall back on, so
                // approval_no is null and balance is 0 when the approval part is absent.
                return new DaouApproveCommonItem()
                {
                    coupon_type = item.coupon?.CPN_TYPE,
                    coupon_no = item.approve?.CPN_NO ?? item.coupon?.CPN_NO,
                    coupon_name = item.coupon?.GOODS,
                    approval_no = item.approve?.APPROVE_NO,
                    balance = item.approve?.REMAIN_AMT ?? 0,
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
    }
}
