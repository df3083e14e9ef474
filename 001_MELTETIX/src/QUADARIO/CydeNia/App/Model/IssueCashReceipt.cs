/*
 * Cash receipt issuance record for an order and a payment. It holds approval and cancel numbers,
 * and amounts split into total, sale and tax. It also keeps raw approval and cancel bytes and
 * their times.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class IssueCashReceipt
    {
        public String ORDER_NO { get; set; }
        public String PAYMENT_ID { get; set; }
        public String APPROVAL_STATUS { get; set; }
        public String APPROVAL_NO { get; set; }
        public String APPROVAL_CANCEL_NO { get; set; }
        public String APPROVAL_ID_NO { get; set; }
        public String APPROVAL_DEAL_SEPARATION { get; set; }
        public int APPROVAL_TOTAL_AMOUNT { get; set; }
        public int APPROVAL_SALE_AMOUNT { get; set; }
        public int APPROVAL_TAX { get; set; }
        public byte[] APPROVAL_RAW_DATA { get; set; }
        public byte[] APPROVAL_CANCEL_RAW_DATA { get; set; }
        /// <summary>
        /// Approval and cancel times are strings, while CREATE_DATE and UPDATE_DATE are nullable
        /// DateTime values.
        /// </summary>
        public String APPROVAL_DATETIME { get; set; }
        public String APPROVAL_CANCEL_DATETIME { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
    }
}
