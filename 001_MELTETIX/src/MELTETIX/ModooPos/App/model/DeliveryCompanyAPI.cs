/*
 * Holds a delivery company's identity, connection fields and settings, payment records in two
 * shapes, and a summary of payment totals that starts at zero. DeliveryCompanySetting turns its
 * nullable flags into booleans, with a different default for an absent value on each flag.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class DeliveryCompanySetting
    {
        public bool? hideDisplayId { get; set; }
        public bool? useMenu { get; set; }
        /// <summary>
        /// An absent hideDisplayId counts as hide. Null gives true, and only an explicit false
        /// gives false.
        /// </summary>
        public bool isHideSisplayId()
        {
            if (hideDisplayId == null) return true;
            return hideDisplayId == true;
        }
        /// <summary>
        /// Unlike isHideSisplayId, an absent useMenu counts as off, so only an explicit true
        /// returns true.
        /// </summary>
        public bool isEnabedMenu()
        {
            return useMenu == true;
        }
    }
    public class DeliveryCompany
    {
        public string ID { get; set; }
        public string COMPANY { get; set; }
        public string BRAND { get; set; }
        public string NAME { get; set; }
        public string CODE { get; set; }
        public string LOGO { get; set; }
        public string API_URL { get; set; }
        public string API_URL_MYBELL { get; set; }
        public string MODE { get; set; }
        /// <summary>
        /// SETTINGS is a string and settings is a typed DeliveryCompanySetting; nothing here fills
        /// one from the other.
        /// </summary>
        public string SETTINGS { get; set; }
        public string INSTANCE { get; set; }
        public string store_id { get; set; }
        public DeliveryCompanySetting settings { get; set; }
    }
    public class PaymentInformation
    {
        public string type { get; set; }
        public string approvalNumber { get; set; }
        public int amount { get; set; }
        public string time { get; set; }
        public string issuer { get; set; }
        public string acquirer { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// Has the same members as PaymentInformation except that amount is int?, so an absent amount
    /// stays null instead of 0. DeliveryAgencyCallV2.payments holds this type.
    /// </summary>
    public class PaymentInformationV2
    {
        public string type { get; set; }
        public string approvalNumber { get; set; }
        public int? amount { get; set; }
        public string time { get; set; }
        public string issuer { get; set; }
        public string acquirer { get; set; }
        public string status { get; set; }
    }
    public class PaymentAmountSummary
    {
        public int totalSalesAmount { get; set; } = 0; //실제 매출(상품가격*수량) 값(할인 정책 금액에 영향을 줌)
        public int totalPaidAmount { get; set; } = 0; //실제 결제(receipts) 값(totalSalesAmount - discountAmount)
        public int discountAmount { get; set; } = 0; //전체 할인정책 금액
        public int pointAmount { get; set; } = 0; //전체 포인트정책 금액
        public int couponAmount { get; set; } = 0; //전체 쿠폰 금액
        public int cashAmount { get; set; } = 0; //전체 현금 결제 금액
        public int cardAmount { get; set; } = 0; //전체 카드 결제 금액
        public int simpleAmount { get; set; } = 0; //전체 간편결제 금액
        /// <summary>
        /// Each call returns a new instance, so callers can add into it without changing another
        /// summary. The explicit zeros repeat the property initializers.
        /// </summary>
        public static PaymentAmountSummary empty()
        {
            return new PaymentAmountSummary() { totalSalesAmount = 0, totalPaidAmount = 0, discountAmount = 0, pointAmount = 0, couponAmount = 0, cashAmount = 0, cardAmount = 0, simpleAmount = 0 };
        }
    }
}
