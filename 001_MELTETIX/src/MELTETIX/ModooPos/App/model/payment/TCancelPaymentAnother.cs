/*
 * Record of one payment cancellation: the original approval number and date, the cancel date, VAN,
 * amount, tax, month, terminal and card details.
 */
using System;

namespace MELTETIX.ModooPos.App.model.payment
{
    #region 결제 취소 트랜잭션
    /// <summary>
    /// 결제 취소 트랜잭션    
    /// </summary>
    public class TCancelPaymentAnother
    {
        public Int32 seq { get; set; } //only db 시퀀스
        public string cpa_approval_no { get; set; }
        public string cpa_approval_date { get; set; }
        public string cpa_cancel_date { get; set; }
        public string cpa_van { get; set; }
        public Int32 cpa_amount { get; set; }
        public Int32 cpa_tax { get; set; }
        public Int32 cpa_month { get; set; }
        public string cpa_terminal_id { get; set; }
        public string cpa_card_corp_name { get; set; }
        public string cpa_card_no { get; set; }
        /// <summary>
        /// A DateTime, so it holds DateTime.MinValue if never set, while the other dates are
        /// strings.
        /// </summary>
        public DateTime create_date { get; set; } //트랜잭션 일시
    }
    #endregion
}
