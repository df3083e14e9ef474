/*
 * JSON shapes of two POS files: one sale with its goods lines and slips, and one day-close record.
 * Every amount, count and flag is a string, so callers parse before computing. The only non-string
 * members are the three JsonIgnore working fields on Detail, which Json.NET neither reads nor
 * writes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QUADARIO.CydeNia.App.POS.Astems.Model
{
    /// <summary>
    /// 판매정보 파일 (\Sales\yyyymmdd\S{...}.json) : 한 건의 매출, 금액은 모두 문자열입니다.
    /// </summary>
    public class SalesInformation
    {
        /// <summary>
        /// One goods line of a sale, keyed by GoodsCode, with unit price, quantity, totals, VAT and
        /// a per-kind discount breakdown.
        /// </summary>
        public class Detail
        {
            /// <summary>
            /// The numeric-looking values are strings here. An absent field deserializes to null,
            /// and null will not parse as a number.
            /// </summary>
            public string GoodsCode { get; set; }
            public string Uprice { get; set; }
            public string Qty { get; set; }
            public string SaleTot { get; set; }
            public string SaleAmt { get; set; }
            public string VatDeposit { get; set; }
            public string DcTot { get; set; }
            public string NormDcAmt { get; set; }
            public string ServiceDcAmt { get; set; }
            public string CardDcAmt { get; set; }
            public string CouponDcAmt { get; set; }
            public string CustDcAmt { get; set; }
            /// <summary>
            /// PackFg and VatFg are flag strings. Their values are not checked anywhere in these
            /// types.
            /// </summary>
            public string PackFg { get; set; }
            public string VatFg { get; set; }

            // 할인 나누기 계산용 (파일에는 쓰지 않음)
            [JsonIgnore]
            public int mAmount { get; set; }
            /// <summary>
            /// Because of JsonIgnore, mPrice and the other working fields are 0 after a file is
            /// read and are never saved, so any value they hold lasts only in memory.
            /// </summary>
            [JsonIgnore]
            public int mPrice { get; set; }
            [JsonIgnore]
            public int mCount { get; set; }
        }

        /// <summary>
        /// A slip attached to a sale, holding delivery order, discount and pay amounts with their
        /// delivery and pay types.
        /// </summary>
        public class Slip
        {
            public string SlipName { get; set; }
            public string DeliveryOrderAmt { get; set; }
            public string DeliveryDcAmt { get; set; }
            public string DeliveryPayAmt { get; set; }
            public string DeliveryType { get; set; }
            public string PayType { get; set; }
        }

        /// <summary>
        /// SaleDate, MsNo, PosNo and BillNo identify the sale. SysDate and SysHhMi are kept as
        /// separate strings.
        /// </summary>
        public string SaleDate { get; set; }
        public string MsNo { get; set; }
        public string PosNo { get; set; }
        public string BillNo { get; set; }
        public string SysDate { get; set; }
        public string SysHhMi { get; set; }
        public string TradeTotAmt { get; set; }
        public string SaleAmt { get; set; }
        public string VatDeposit { get; set; }
        public string TipDeposit { get; set; }
        public string CashDeposit { get; set; }
        public string CardDeposit { get; set; }
        public string EtcDeposit { get; set; }
        public string GiftDeposit { get; set; }
        public string DcAmt { get; set; }
        public string NormDcAmt { get; set; }
        public string ServiceDcAmt { get; set; }
        public string CardDcAmt { get; set; }
        public string CouponDcAmt { get; set; }
        public string CustDcAmt { get; set; }
        public string SaleType { get; set; }
        public string OrgBillNo { get; set; }
        /// <summary>
        /// Details and Slips have no initializer, so they are null when the file omits them. Check
        /// before iterating.
        /// </summary>
        public List<Detail> Details { get; set; }
        /// <summary>
        /// As with Details, this list is null when the key is absent from the file.
        /// </summary>
        public List<Slip> Slips { get; set; }
    }

    /// <summary>
    /// 일마감 파일 (\Close\R{...}.json)
    /// </summary>
    public class DayAdjustment
    {
        /// <summary>
        /// Day-close totals. Almost every measure comes as an Amt/Cnt pair of strings, and an empty
        /// or missing pair deserializes to null.
        /// </summary>
        public string SaleDate { get; set; }
        public string MsNo { get; set; }
        public string PosNo { get; set; }
        public string OpenDatetime { get; set; }
        /// <summary>
        /// OpenDatetime and CloseDatetime are plain strings; no date format is enforced by this
        /// type.
        /// </summary>
        public string CloseDatetime { get; set; }
        public string BillNo { get; set; }
        public string TotAmt { get; set; }
        public string TotCnt { get; set; }
        public string CancelTot { get; set; }
        public string CancelCnt { get; set; }
        public string SaletotAmt { get; set; }
        public string SaletotCnt { get; set; }
        public string DcAmt { get; set; }
        public string DcCnt { get; set; }
        public string SaleAmt { get; set; }
        public string SaleCnt { get; set; }
        public string Card1Amt { get; set; }
        public string Card1Cnt { get; set; }
        public string Card2Amt { get; set; }
        public string Card2Cnt { get; set; }
        public string ReturnCard1Amt { get; set; }
        public string ReturnCard1Cnt { get; set; }
        public string ReturnCard2Amt { get; set; }
        public string ReturnCard2Cnt { get; set; }
        public string Tmpcard1Amt { get; set; }
        public string Tmpcard1Cnt { get; set; }
        public string Tmpcard2Amt { get; set; }
        public string Tmpcard2Cnt { get; set; }
        public string SellGiftAmt { get; set; }
        public string SellGiftCnt { get; set; }
        public string RepayGiftAmt { get; set; }
        public string RepayGiftCnt { get; set; }
        public string CashAmt { get; set; }
        public string CashCnt { get; set; }
        public string SaleGiftAmt { get; set; }
        public string SaleGiftCnt { get; set; }
        public string RepayCashAmt { get; set; }
        public string RepayCashCnt { get; set; }
        public string SaletotGiftAmt { get; set; }
        public string SaletotGiftCnt { get; set; }
        public string SaletotCashAmt { get; set; }
        public string SaletotCashCnt { get; set; }
        /// <summary>
        /// DeliveryAmt and StoreAmt split the day's sales by channel. This type does nothing to
        /// keep their sum equal to any total.
        /// </summary>
        public string DeliveryAmt { get; set; }
        public string DeliveryCnt { get; set; }
        public string StoreAmt { get; set; }
        public string StoreCnt { get; set; }
        public string PackAmt { get; set; }
        public string PackCnt { get; set; }
        public string WeaAmt { get; set; }
        public string WeaCnt { get; set; }
        public string CloseStockAmt { get; set; }
        public string CloseStockCnt { get; set; }
        public string CashLossAmt { get; set; }
        public string CashLossCnt { get; set; }
        public string NormalDcAmt { get; set; }
        public string NormalDcCnt { get; set; }
        public string ServiceDcAmt { get; set; }
        public string ServiceDcCnt { get; set; }
        public string KtfDcAmt { get; set; }
        public string KtfDcCnt { get; set; }
        public string CouponDcAmt { get; set; }
        public string CouponDcCnt { get; set; }
        public string CustDcAmt { get; set; }
        public string CustDcCnt { get; set; }
        public string TipAmt { get; set; }
        public string TipCnt { get; set; }
        public string ReturnDcAmt { get; set; }
        public string ReturnDcCnt { get; set; }
    }
}
