using System.ComponentModel;
using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 결제 JSON 객체
    /// </summary>
    public class PaymentData
    {
        /// <summary>
        /// 결제 ID
        /// </summary>
        public string pay_id { get; set; }

        /// <summary>
        /// 결제수단(CARD, CASH, SIMPLE, COUPON ...)
        /// </summary>
        public string pay_method { get; set; }

        /// <summary>
        /// 결제 서브수단(VOUCHER, GIFTCARD, DISCOUNT ...)
        /// </summary>
        public string pay_sub_method { get; set; }

        /// <summary>
        /// 결제 연동업체 코드
        /// </summary>
        public string pay_code { get; set; }

        /// <summary>
        /// 결제 연동업체 보조 코드
        /// </summary>
        public string pay_code2 { get; set; }

        /// <summary>
        /// 결제 VAN(DAOU, MOPO ...)
        /// </summary>
        public string pay_van { get; set; }

        /// <summary>
        /// 할부개월
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int ins_mon { get; set; }

        /// <summary>
        /// 결제 금액
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int tot_amt { get; set; }

        /// <summary>
        /// 세액
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int tax_amt { get; set; }

        /// <summary>
        /// 결제 응답메시지
        /// </summary>
        public string res_msg { get; set; }

        /// <summary>
        /// 거래단말기 표시 구분 / 선불카드 잔액 등 부가 메시지
        /// </summary>
        public string res_msg2 { get; set; }

        /// <summary>
        /// 승인번호
        /// </summary>
        public string res_approval_num { get; set; }

        /// <summary>
        /// 승인일시(YYYY-MM-DD HH:mm:ss)
        /// </summary>
        public string res_approval_datetime { get; set; }

        /// <summary>
        /// 승인단말기 ID
        /// </summary>
        public string res_terminal_id { get; set; }

        /// <summary>
        /// 가맹점사업자번호
        /// </summary>
        public string res_business_no { get; set; }

        /// <summary>
        /// 카드BIN
        /// </summary>
        public string res_card_bin { get; set; }

        /// <summary>
        /// 발급사코드
        /// </summary>
        public string res_issuer_code { get; set; }

        /// <summary>
        /// 발급사명
        /// </summary>
        public string res_card_issuer { get; set; }

        /// <summary>
        /// 매입사코드
        /// </summary>
        public string res_acquirer_code { get; set; }

        /// <summary>
        /// 매입사명
        /// </summary>
        public string res_acquirer { get; set; }

        /// <summary>
        /// 카드잔액(선불카드)
        /// </summary>
        [DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int res_balance { get; set; }

        /// <summary>
        /// 확장항목코드 (현금영수증 거래 구분)
        /// </summary>
        public string res_ext_code { get; set; }

        /// <summary>
        /// 확장항목승인번호
        /// </summary>
        public string res_ext_approval_num { get; set; }

        /// <summary>
        /// 확장항목승인일시
        /// </summary>
        public string res_ext_approval_datetime { get; set; }

        /// <summary>
        /// 확장항목 ID
        /// </summary>
        public string res_ext_id { get; set; }
    }
}
