/*
 * Records fintech coupon approvals and cash payments as payment-detail rows, cancels stored
 * payments through the card terminal or directly in the database, and can print a payment receipt
 * afterwards. SaveFinTechApprovalData2DB chooses a provider-specific saver from
 * FinTechPayment.Type and the coupon kind. Each saver computes tax with CalcTax, takes the next
 * change number from the order's current maximum, stores the provider responses as UTF-8 JSON raw
 * data and inserts the row. CancelApproval sends handwriting payments and some cash-receipt
 * payments to DB-only helpers. Otherwise it drives the terminal cancel, parses and logs the
 * output, then marks the row cancelled with the device identity from GlobalValue. Callers get
 * results through bool returns plus out/ref flags and message strings.
 */
using Nanoid;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.fintech.daou;
using MELTETIX.ModooPos.App.fintech.daou.model;
using MELTETIX.ModooPos.App.fintech.mopoCoupon;
using MELTETIX.ModooPos.App.fintech.smartcon;
using MELTETIX.ModooPos.App.fintech.smartcon.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.reward.data;
using MELTETIX.ModooPos.App.model.openapi.reward.response;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using System;
using System.Collections;
using System.Data;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment.CardTerminals;
using QUADARIO.CydeNia.App.V2.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        /// <summary>
        /// Saves a Smartcon coupon approval. The amount comes from the coupon's PRICE string, so a
        /// value TryParse rejects, such as one with a thousands separator, writes nothing. A
        /// 21-character Nanoid is put in the row, and the out value ends up as whatever
        /// InsertPaymentDetailOutPaymentId returns through its own out parameter.
        /// </summary>
        public static bool SaveFinTechApprovalData2DBSmartcon(string orderNo, string orderId, CouponData couponData, ResponseAdmitCouponExchange responseAdmitCouponExchange, out string PAYMENT_ID)
        {
            PAYMENT_ID = null;
            // All three are needed because data supplies APPROVAL_NO and APPROVAL_CARD_NO below. A
            // null here returns false before any DB access.
            if (couponData == null) { return false; }
            if (responseAdmitCouponExchange == null) { return false; }
            if (responseAdmitCouponExchange.data == null) { return false; }

            int nPrice = 0;
            if (!Int32.TryParse(couponData.PRICE, out nPrice)) { return false; }
            int iCalcTaxAmonut = 0;
            int iTax = 0;

            // Only iTax is kept, stored as APPROVAL_TAX. A false result from CalcTax aborts before
            // the DAO is created.
            if (!CalcTax(nPrice, ref iCalcTaxAmonut, ref iTax)) { return false; }

            var dao = new DaoBaseCRM();

            // The new row's change number is derived from this: a maximum of 2 gives
            // PAYMENT_CHANGE_NO 3, and any negative result gives 0.
            int nPaymentChangeNum = dao.GetMaxPaymentChangeNum(orderNo);

            // Null members are left out, so the raw data holds only fields the provider actually
            // returned. APPROVAL_CANCEL_RAW_DATA starts null and is only written by a cancel.
            string approvalRawDataJson = JsonConvert.SerializeObject(responseAdmitCouponExchange, Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
            var byteApprovalRawData = Encoding.UTF8.GetBytes(approvalRawDataJson);

            PAYMENT_ID = Nanoid.Nanoid.Generate(size: 21);

            // APPROVAL_AMOUNT keeps the original PRICE text rather than the parsed nPrice.
            PaymentDetail paymentDetail = new PaymentDetail
            {
                PAYMENT_ID = PAYMENT_ID,
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = nPaymentChangeNum >= 0 ? nPaymentChangeNum + 1 : 0,
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = (int)PAYMENT_TYPE.APPROVAL_NORMAL,
                APPROVAL_NO = responseAdmitCouponExchange.data.widget_admit_code,
                APPROVAL_AMOUNT = couponData.PRICE,
                APPROVAL_COMPANY_NAME = FinTechDefine.FINTECH_TYPE_NAME_SMARTCON,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = responseAdmitCouponExchange.data.CouponNum,
                APPROVAL_CASH_DEAL_SEPARATION = FinTechDefine.FINTECH_SMARTCON_EXCHANGE,
                APPROVAL_TAX = iTax.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = byteApprovalRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = FinTechDefine.FINTECH_TYPE_SMARTCON,
                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_SMARTCON_EXCHANGE,
                ISSUER_NAME = FinTechDefine.FINTECH_TYPE_NAME_SMARTCON,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            return dao.InsertPaymentDetailOutPaymentId(paymentDetail, out PAYMENT_ID);
        }

        /// <summary>
        /// Saves a Daou amount-type coupon use. The charged amount is finTechPayment.PaymentAmount
        /// and the sub-type is FINTECH_DAOU_AMOUNT. PAYMENT_ID is not set in the row, so the caller
        /// gets the ID only through the insert's out parameter.
        /// </summary>
        public static bool SaveFinTechApprovalData2DBDaou(string orderNo, string orderId, FinTechPayment finTechPayment, DaouResponseSearch daouResponseSearch, DaouResponseApprove daouResponseApprove, out string PAYMENT_ID)
        {
            PAYMENT_ID = null;
            if (finTechPayment == null) { return false; }
            if (daouResponseSearch == null) { return false; }
            if (daouResponseApprove == null) { return false; }

            int nPrice = finTechPayment.PaymentAmount;
            int iCalcTaxAmonut = 0;
            int iTax = 0;

            if (!CalcTax(nPrice, ref iCalcTaxAmonut, ref iTax)) { return false; }

            var dao = new DaoBaseCRM();

            int nPaymentChangeNum = dao.GetMaxPaymentChangeNum(orderNo);

            // Both the coupon lookup and the approval are wrapped together, so the raw data keeps
            // the coupon number and balance alongside the approval number.
            var daouApproveItem = new DaouApproveItem()
            {
                coupon = daouResponseSearch,
                approve = daouResponseApprove,
            };

            string approvalRawDataJson = JsonConvert.SerializeObject(daouApproveItem, Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
            var byteApprovalRawData = Encoding.UTF8.GetBytes(approvalRawDataJson);

            PaymentDetail paymentDetail = new PaymentDetail
            {
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = nPaymentChangeNum >= 0 ? nPaymentChangeNum + 1 : 0,
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = (int)PAYMENT_TYPE.APPROVAL_NORMAL,
                APPROVAL_NO = daouResponseApprove.APPROVE_NO,
                APPROVAL_AMOUNT = nPrice.ToString(),
                APPROVAL_COMPANY_NAME = FinTechDefine.FINTECH_TYPE_NAME_DAOU,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = daouResponseSearch.CPN_NO,
                APPROVAL_CASH_DEAL_SEPARATION = FinTechDefine.FINTECH_DAOU_AMOUNT,
                APPROVAL_TAX = iTax.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = byteApprovalRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = FinTechDefine.FINTECH_TYPE_DAOU,
                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_DAOU_AMOUNT,
                ISSUER_NAME = FinTechDefine.FINTECH_TYPE_NAME_DAOU,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            return dao.InsertPaymentDetailOutPaymentId(paymentDetail, out PAYMENT_ID);
        }

        /// <summary>
        /// Saves a Daou exchange-type coupon use. It differs from the amount overload only in that
        /// the amount is the coupon's REMAIN_AMT, so the whole remaining value is recorded, and the
        /// EXCHANGE constants are used.
        /// </summary>
        public static bool SaveFinTechApprovalData2DBDaou(string orderNo, string orderId, DaouResponseSearch daouResponseSearch, DaouResponseApprove daouResponseApprove, out string PAYMENT_ID)
        {
            PAYMENT_ID = null;
            if (daouResponseSearch == null) { return false; }
            if (daouResponseApprove == null) { return false; }

            int nPrice = daouResponseSearch.REMAIN_AMT;
            int iCalcTaxAmonut = 0;
            int iTax = 0;

            if (!CalcTax(nPrice, ref iCalcTaxAmonut, ref iTax)) { return false; }

            var dao = new DaoBaseCRM();

            int nPaymentChangeNum = dao.GetMaxPaymentChangeNum(orderNo);

            var daouApproveItem = new DaouApproveItem()
            {
                coupon = daouResponseSearch,
                approve = daouResponseApprove,
            };

            string approvalRawDataJson = JsonConvert.SerializeObject(daouApproveItem, Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
            var byteApprovalRawData = Encoding.UTF8.GetBytes(approvalRawDataJson);

            PaymentDetail paymentDetail = new PaymentDetail
            {
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = nPaymentChangeNum >= 0 ? nPaymentChangeNum + 1 : 0,
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = (int)PAYMENT_TYPE.APPROVAL_NORMAL,
                APPROVAL_NO = daouResponseApprove.APPROVE_NO,
                APPROVAL_AMOUNT = nPrice.ToString(),
                APPROVAL_COMPANY_NAME = FinTechDefine.FINTECH_TYPE_NAME_DAOU,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = daouResponseSearch.CPN_NO,
                APPROVAL_CASH_DEAL_SEPARATION = FinTechDefine.FINTECH_DAOU_EXCHANGE,
                APPROVAL_TAX = iTax.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = byteApprovalRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = FinTechDefine.FINTECH_TYPE_DAOU,
                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_DAOU_EXCHANGE,
                ISSUER_NAME = FinTechDefine.FINTECH_TYPE_NAME_DAOU,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            return dao.InsertPaymentDetailOutPaymentId(paymentDetail, out PAYMENT_ID);
        }

        /// <summary>
        /// Entry point for saving any fintech approval. It checks the shared inputs, casts the
        /// stored lookup data and API result to provider types, and forwards to the matching saver.
        /// A branch with no matching coupon kind, or an unknown Type, returns false with PAYMENT_ID
        /// null.
        /// </summary>
        public static bool SaveFinTechApprovalData2DB(string orderNo, string orderId, FinTechPayment finTechPayment, FinTechPaymentApiResult finTechPaymentApiResult, out string PAYMENT_ID)
        {
            PAYMENT_ID = null;
            // Only this dispatcher requires a non-empty order number; the savers it calls do not
            // check it.
            if (string.IsNullOrEmpty(orderNo)) { return false; }
            if (finTechPayment == null) { return false; }
            if (finTechPaymentApiResult == null) { return false; }

            if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED)
            {
                SearchResponseData searchResponse = finTechPayment.data as SearchResponseData;
                if (searchResponse == null) { return false; }

                // This is null when the result is not a ResponseApproval, and it is passed on
                // unchecked to the mopo coupon savers.
                ApprovalResponseData approvalResponseData = (finTechPaymentApiResult.result as ResponseApproval)?.data;

                // The checks run in order and the first matching kind wins. If none match, control
                // falls through to the final return false.
                if (MopoCouponCommon.isCouponExchange(searchResponse))
                {
                    return SaveFinTechApprovalData2DBMopoCouponExchange(orderNo, orderId, searchResponse, approvalResponseData, out PAYMENT_ID);
                }
                else if (MopoCouponCommon.isCouponAmount(searchResponse))
                {
                    return SaveFinTechApprovalData2DBMopoCouponAmount(orderNo, orderId, finTechPayment, searchResponse, approvalResponseData, out PAYMENT_ID);
                }
                else if (MopoCouponCommon.isCouponDiscountPercent(searchResponse))
                {
                    return SaveFinTechApprovalData2DBMopoCouponDiscountPercent(orderNo, orderId, searchResponse, approvalResponseData, out PAYMENT_ID);
                }
            }
            else if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SMARTCON)
            {
                CouponData couponData = finTechPayment.data as CouponData;   
                if (couponData == null) { return false; }

                if (SmartconCommon.isCouponExchange(couponData))
                {
                    // If the result is not of the expected type, the cast yields null and the
                    // saver rejects it through its own null check.
                    var responseAdmitCouponExchange = finTechPaymentApiResult.result as ResponseAdmitCouponExchange;
                    return SaveFinTechApprovalData2DBSmartcon(orderNo, orderId, couponData, responseAdmitCouponExchange, out PAYMENT_ID);
                }
                else if (SmartconCommon.isCouponAmount(couponData))
                {
                    var responseAdmitCouponAmount = finTechPaymentApiResult.result as ResponseAdmitCouponAmount;
                    return SaveFinTechApprovalData2DBSmartcon(orderNo, orderId, couponData, responseAdmitCouponAmount, out PAYMENT_ID);
                }

                return false;
            }
            else if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_DAOU)
            {
                DaouResponseSearch daouResponseSearch = finTechPayment.data as DaouResponseSearch;
                if (daouResponseSearch == null) { return false; }

                // A null approve from a failed cast is rejected by both Daou savers.
                DaouResponseApprove daouResponseApprove = finTechPaymentApiResult.result as DaouResponseApprove;

                // Exchange coupons go to the overload that charges REMAIN_AMT. Amount coupons go
                // to the one that charges finTechPayment.PaymentAmount.
                if (DaouCommon.isCouponExchange(daouResponseSearch))
                {
                    return SaveFinTechApprovalData2DBDaou(orderNo, orderId, daouResponseSearch, daouResponseApprove, out PAYMENT_ID);
                }
                else if (DaouCommon.isCouponAmount(daouResponseSearch))
                {
                    return SaveFinTechApprovalData2DBDaou(orderNo, orderId, finTechPayment, daouResponseSearch, daouResponseApprove, out PAYMENT_ID);
                }

                return false;

            }
            
            return false;
        }

        /// <summary>
        /// Records a cash payment without a cash receipt. It may deduct reward points, writes the
        /// result log, then saves a LOCAL_CASH row through SaveApprovalData2DB. Both ref outputs
        /// are reset on entry, and any exception inside the try block is reported as false.
        /// </summary>
        public static bool Approval_Cash_Without_Receipt(string strOrderNo, string ORDER_UUID, int iAmount, int iCalcTaxAmonut, int iApprovalNoneTaxAmount, RewardPaymentData Reward, ref string PaymentID, ref PointMinusResponseData pointMinusResponseData)
        {
            PaymentID = null;
            pointMinusResponseData = null;
            var cmgr = new CApprovalResultMgr();

            // m_Result is only usable after Create succeeds, so failure here returns before
            // anything is recorded.
            if (cmgr.Create(" ", 10, null) == false)
            {
                return false;
            }

            try
            {
                cmgr.m_Result.Add("현금 결제", "현금 영수증 없음");
                int iCalcTaxAmonut2 = 0;
                int iTax = 0;

                // Tax is computed from the taxable amount passed in, not from iAmount; only iTax
                // is kept.
                if (!CalcTax(iCalcTaxAmonut, ref iCalcTaxAmonut2, ref iTax))
                {
                    return false;
                }

                // Points are deducted only when a reward is supplied and its mode is a use mode. A
                // null response aborts before anything is logged or saved.
                if (Reward != null && RewardUtils.isUseMode(Reward.mode))
                {
                    pointMinusResponseData = RewardUtils.usePoint(Reward.phone, Reward.usePoint, Reward.amount, null, strOrderNo, ORDER_UUID, true);
                    if (pointMinusResponseData == null) { return false; }
                }

                cmgr.m_Result.Add(CPaymentStatic.AMOUNT, iAmount.ToString());
                cmgr.m_Result.Add(CPaymentStatic.DEAL_DATE, DateTime.Now.ToString("yyyyMMddHHmmss"));
                // No terminal is involved, so the approval number is a 12-digit local timestamp in
                // "yyMMddHHmmss" form.
                cmgr.m_Result.Add(CPaymentStatic.APPROVAL_NO, DateTime.Now.ToString("yyMMddHHmmss"));
                cmgr.m_Result.Add(CPaymentStatic.TAX, iTax.ToString());
                cmgr.m_Result.Add("주문 번호", strOrderNo);

                // The log is written before the DB save, with true marking an approval, so a
                // failed save still leaves a log entry.
                SaveResult2File(cmgr.m_Result, true);

                // If the row cannot be saved, the deducted points are given back using the
                // approval number usePoint returned. This keeps the point balance in line with the
                // stored payments.
                if (!SaveApprovalData2DB(strOrderNo, ORDER_UUID, PAYMENT_TYPE.LOCAL_CASH, cmgr, "", iApprovalNoneTaxAmount, out string out_paymentID))
                {
                    if (pointMinusResponseData != null)
                    {
                        RewardUtils.useCancelPoint(pointMinusResponseData.phone, pointMinusResponseData.point, pointMinusResponseData.approval_no, true);
                    }
                    return false;
                }
                PaymentID = out_paymentID;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels one stored payment. bCancelApproval reports that the payment-side cancel
        /// succeeded and bChangeDB that the row was marked cancelled. Both start false, so every
        /// early return reports failure. strExplain returns the message, and for terminal cancels
        /// it must not be null.
        /// </summary>
        public static void CancelApproval(PaymentDetail PD, DaoBaseCRM dao, int iComport, string barcode, ref bool bCancelApproval, ref bool bChangeDB, ref string strExplain)
        {
            bCancelApproval = false;
            bChangeDB = false;

            if (PD == null) { return; }
            // Handwriting payments are cancelled in the DB only, without checking the COM port or
            // contacting a terminal.
            if (OrderUtils.isHandwritingPayment(PD))
            {
                CancelApprovalHandwriting(PD, ref bCancelApproval, ref bChangeDB, ref strExplain);
                return;
            }

            // A cash-receipt payment whose receipt record satisfies isIssuedCashReceiptCancel is
            // only marked cancelled in the DB. If dao is null the lookup is skipped and the
            // terminal path continues.
            if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                var issueCashReceipt = dao?.GetIssueCashReceipt(PD.ORDER_NO, PD.PAYMENT_ID);
                if (issueCashReceipt != null && OrderUtils.isIssuedCashReceiptCancel(issueCashReceipt))
                {
                    CancelApprovalCash(PD, issueCashReceipt, ref bCancelApproval, ref bChangeDB, ref strExplain);
                    return;
                }
            }

            // From here a terminal is needed. An invalid port returns with both flags false and
            // strExplain untouched.
            if (!CheckComPort(iComport)) { return; }

            // A null strExplain returns silently, so callers must pass a non-null string to reach
            // the terminal cancel.
            if (strExplain == null) { return; }
            strExplain = "";

            if (!WakeUpPrinter())
            {
                strExplain = GetErrorMsg(ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR);
                return;
            }

            string strInPut = "";
            string strOutPut = "";
            ECOMMON_PAYMENT_RETURN iReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // Each cancel call gets !Settings.IsSetPaymentPrint() as a flag and fills strInPut and
            // strOutPut, which are used for parsing and logging below.
            switch ((PAYMENT_TYPE)PD.APPROVAL_TYPE)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    CardCancelParam cancelParam = null;
                    // Terminal identity is passed only when the original row recorded a device
                    // number or device business number; otherwise cancelParam stays null.
                    if (!string.IsNullOrEmpty(PD.DEVICE_NO) || !string.IsNullOrEmpty(PD.DEVICE_BUSINESS_NO))
                    {
                        cancelParam = new CardCancelParam(PD.DEVICE_NO, PD.DEVICE_BUSINESS_NO);
                    }
                    iReturn = Cancel_CreditCard(iComport, PD, true, false, "", !Settings.IsSetPaymentPrint(), cancelParam, ref strInPut, ref strOutPut);
                    break;
                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                    iReturn = Cancel_Cash(iComport, PD, ECANCEL_REASON_CODE_CASH.DEAL, true, false, "", !Settings.IsSetPaymentPrint(), ref strInPut, ref strOutPut);
                    break;
                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                    iReturn = Cancel_ICCard(iComport, PD, true, false, "", !Settings.IsSetPaymentPrint(), ref strInPut, ref strOutPut);
                    break;
                case PAYMENT_TYPE.SIMPLE:
                    SimplePaymentCancelParam simpleCancelParam = null;
                    if (!string.IsNullOrEmpty(PD.DEVICE_NO) || !string.IsNullOrEmpty(PD.DEVICE_BUSINESS_NO))
                    {
                        // The barcode argument is used only here, for simple payments that
                        // recorded device details.
                        simpleCancelParam = new SimplePaymentCancelParam(PD.DEVICE_NO, PD.DEVICE_BUSINESS_NO, barcode);
                    }
                    iReturn = Cancel_SimplePayment(iComport, PD, true, false, "", !Settings.IsSetPaymentPrint(), simpleCancelParam, ref strInPut, ref strOutPut);
                    break;
                case PAYMENT_TYPE.LOCAL_CASH:
                    QUADARIO.CydeNia.App.Model.IssueCashReceipt issueCashReceipt = dao?.GetIssueCashReceipt(PD.ORDER_NO, PD.PAYMENT_ID);
                    // With no receipt record, or one where isIssuedCashReceiptCancel is true,
                    // nothing is sent to the terminal and the cancel counts as success. Otherwise
                    // the issued receipt is cancelled through Cancel_Cash.
                    if (issueCashReceipt == null || OrderUtils.isIssuedCashReceiptCancel(issueCashReceipt))
                    {
                        iReturn = ECOMMON_PAYMENT_RETURN.SUCCESS;
                        break;
                    }
                    iReturn = Cancel_Cash(iComport, PD, ECANCEL_REASON_CODE_CASH.DEAL, true, false, "", !Settings.IsSetPaymentPrint(), ref strInPut, ref strOutPut);
                    break;
                // Any other approval type, fintech included, returns here with both flags false
                // and strExplain left empty.
                default:
                    return;
            }

            if (iReturn != ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                // For COMMON_DISPLAY_RECEIVE_MSG the terminal's own output is shown; other codes
                // map through GetErrorMsg. A code of 7 with text "X" would give "[7]X".
                if (iReturn == ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG)
                {
                    strExplain = string.Format("[{0}]{1}", (int)iReturn, strOutPut);
                }
                else
                {
                    string strReasonMSG = GetErrorMsg(iReturn);
                    strExplain = string.Format("[{0}]{1}", (int)iReturn, strReasonMSG);
                }

                return;
            }

            // cmgr starts uncreated. For terminal types ParseCancelResultData is expected to fill
            // it, which m_bCreate confirms; the LOCAL_CASH case creates it itself.
            CApprovalResultMgr cmgr = new CApprovalResultMgr();
            bool isSuccess = true;

            switch ((PAYMENT_TYPE)PD.APPROVAL_TYPE)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                case PAYMENT_TYPE.SIMPLE:
                    ICardTerminal terminal = CardTerminalFactory.GetCardTerminal();
                    // A parse failure or uncreated result returns with bCancelApproval still
                    // false, even though the terminal call above already reported success.
                    iReturn = terminal.ParseCancelResultData((PAYMENT_TYPE)PD.APPROVAL_TYPE, strOutPut, cmgr, ref strExplain, null);
                    if (iReturn != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        return;
                    }

                    if (cmgr.m_bCreate == false)
                    {
                        return;
                    }

                    cmgr.m_Result.Add("입력값:", strInPut);
                    break;
                case PAYMENT_TYPE.LOCAL_CASH:
                    if (cmgr.Create("", 10, null) == false) { return; }
                    cmgr.m_Result.Add("현금 취소:", "현금 영수증 없음");
                    cmgr.m_Result.Add(CPaymentStatic.AMOUNT, PD.APPROVAL_AMOUNT);
                    cmgr.m_Result.Add(CPaymentStatic.DEAL_DATE, PD.DEAL_DATE);
                    cmgr.m_Result.Add("주문 번호", PD.ORDER_NO);
                    break;
                default:
                    return;
            }
            // false marks this log entry as a cancel, not an approval.
            SaveResult2File(cmgr.m_Result, false);

            if (iReturn == ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                // bCancelApproval is set before the DB update. A caller seeing it true with
                // bChangeDB false knows the payment was cancelled but the row was not updated.
                bCancelApproval = isSuccess;
                var dao2 = new DaoBaseCRM();

                Hashtable p = new Hashtable();
                p.Add("APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL);
                p.Add("PAYMENT_ID", PD.PAYMENT_ID);
                p.Add("CANCEL_PRODUCT_CODE", GlobalValue.ProductCode);
                p.Add("CANCEL_DEVICE_ID", GlobalValue.DEVICE_ID);
                p.Add("CANCEL_DEVICE_NO", GlobalValue.LoginData?.device_no ?? string.Empty);

                string queryId = "Payment.UpdateApprovalChangeType";

                // Simple payments use a query that also stores the serialized cancel result. If
                // serialization throws, the error is logged and the update still runs with this
                // query id, only without the APPROVAL_CANCEL_RAW_DATA parameter.
                if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.SIMPLE)
                {
                    queryId = "Payment.UpdateApprovalChangeTypeWithCancelRawData";
                    try
                    {
                        var json = JsonConvert.SerializeObject(cmgr, Formatting.None, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });
                        var byteData = Encoding.UTF8.GetBytes(json);
                        PD.APPROVAL_CANCEL_RAW_DATA = byteData;
                        p.Add("APPROVAL_CANCEL_RAW_DATA", PD.APPROVAL_CANCEL_RAW_DATA);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }

                if (dao2.UpdateData(queryId, p))
                {
                    // Only LOCAL_CASH sets a success message here. Terminal types keep whatever
                    // ParseCancelResultData left in strExplain.
                    if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.LOCAL_CASH)
                    {
                        strExplain = string.Format("현금 결제 취소 성공");
                    }
                    if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
                    {
                        try
                        {
                            var issueCashReceipt = dao2.GetIssueCashReceipt(PD.ORDER_NO, PD.PAYMENT_ID);
                            if (issueCashReceipt != null)
                            {
                                // The receipt record gets the cancel approval number and deal date
                                // from the parsed result only when its status is not "C". Both
                                // values start empty before FindResult fills them.
                                if (string.Compare("C", issueCashReceipt.APPROVAL_STATUS) != 0)
                                {
                                    string strCancelDealDate = string.Empty;
                                    cmgr.FindResult(CPaymentStatic.DEAL_DATE, ref strCancelDealDate);

                                    string strCancelApprovalNO = string.Empty;
                                    cmgr.FindResult(CPaymentStatic.APPROVAL_NO, ref strCancelApprovalNO);

                                    issueCashReceipt.APPROVAL_CANCEL_NO = strCancelApprovalNO;
                                    issueCashReceipt.APPROVAL_CANCEL_DATETIME = strCancelDealDate;
                                    var unused = dao2.UpdateIssueCashReceiptCancel(issueCashReceipt);
                                }
                            }
                        }
                        catch (Exception) { }
                    }

                    bChangeDB = true;
                }
                else
                {
                    strExplain = "결제 취소 정보 DB에 업데이트 실패!!";
                }
            }
        }

        /// <summary>
        /// Cancels a handwriting payment in the DB only. The message tells the operator that the
        /// real payment must be cancelled by hand. Cancel device fields are the literal
        /// "handwriting" and an empty device number instead of GlobalValue values.
        /// </summary>
        public static void CancelApprovalHandwriting(PaymentDetail paymentDetail, ref bool canceled, ref bool dbChanged, ref string message)
        {
            canceled = false;
            dbChanged = false;

            if (paymentDetail == null) { return; }
            if (!OrderUtils.isHandwritingPayment(paymentDetail)) { return; }

            // canceled is set before the update, so a DB failure yields canceled true with
            // dbChanged false and the failure message.
            canceled = true;

            var dao2 = new DaoBaseCRM();

            Hashtable p = new Hashtable();
            p.Add("APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL);
            p.Add("PAYMENT_ID", paymentDetail.PAYMENT_ID);
            p.Add("CANCEL_PRODUCT_CODE", GlobalValue.ProductCode);
            p.Add("CANCEL_DEVICE_ID", "handwriting");
            p.Add("CANCEL_DEVICE_NO", string.Empty);

            if (dao2.UpdateData("Payment.UpdateApprovalChangeType", p))
            {
                message = string.Format("수기결제 취소 성공\r\n실제 결제는 직접 취소 해야합니다.");
                dbChanged = true;
            }
            else
            {
                message = "수기결제 취소 정보 DB에 업데이트 실패!!";
            }
        }

        /// <summary>
        /// Cancels a cash-receipt payment in the DB only, with no terminal call. It proceeds only
        /// when isIssuedCashReceiptCancel holds for the given receipt, and records the current
        /// device identity as the cancelling device.
        /// </summary>
        public static void CancelApprovalCash(PaymentDetail paymentDetail, QUADARIO.CydeNia.App.Model.IssueCashReceipt issueCashReceipt, ref bool canceled, ref bool dbChanged, ref string message)
        {
            canceled = false;
            dbChanged = false;

            if (paymentDetail == null) { return; }
            if (!OrderUtils.isIssuedCashReceiptCancel(issueCashReceipt)) { return; }

            canceled = true;

            var dao2 = new DaoBaseCRM();

            Hashtable p = new Hashtable();
            p.Add("APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL);
            p.Add("PAYMENT_ID", paymentDetail.PAYMENT_ID);
            p.Add("CANCEL_PRODUCT_CODE", GlobalValue.ProductCode);
            p.Add("CANCEL_DEVICE_ID", GlobalValue.DEVICE_ID);
            p.Add("CANCEL_DEVICE_NO", GlobalValue.LoginData?.device_no ?? string.Empty);

            if (dao2.UpdateData("Payment.UpdateApprovalChangeType", p))
            {
                message = string.Format("현금 결제 취소 성공");
                dbChanged = true;
            }
            else
            {
                message = "결제 취소 정보 DB에 업데이트 실패!!";
            }
        }

        /// <summary>
        /// Prints the payment receipt for an order if settings and the operator allow it. It
        /// returns silently when Dao is null, no printer is selected, local-cash printing is off
        /// (checked only when isCheckLocalCashPrint is true), or the operator answers No. Otherwise
        /// it loads the order and its details, recalculates goods, applies an optional discount and
        /// calls the shared print routine.
        /// </summary>
        public static void PrintPaymentReceipt(DaoBaseCRM Dao, string orderUuid, string strOrderNo, string strDiscountType, int iDiscount, int discountAmount, Form Parent = null, int iPaymentSplitNo = -1, bool isCheckLocalCashPrint = false)
        {
            if (Dao == null) { return; }
            if (Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX < 0) { return; } // 프린터 없음

            if (isCheckLocalCashPrint)
            {
                if (!Settings.Data.Print.PRINT_LOCAL_CASH_APPROVAL) { return; }
            }
            
            // The prompt appears only when the setting is on; otherwise dr stays Yes and printing
            // continues. With a Parent form the owner overload is used.
            if (Settings.Data.Print.ASK_PRINT_PAYMENT_RECEIPT)
            {
                DialogResult dr = DialogResult.Yes;
                if (Parent == null)
                {
                    dr = MessageBox.ShowYesNo("영수증을 인쇄 하시겠습니까?");
                }
                else
                {
                    dr = MessageBox.ShowYesNo(Parent, "영수증을 인쇄 하시겠습니까?");
                }

                if (dr == DialogResult.No) { return; }
            }

            Order order = null;

            // A split number of 0 or more, the default being -1 for the whole order, makes it work
            // on a Clone of the fetched order before details are loaded.
            if (iPaymentSplitNo >= 0)
            {
                var srcOrder = Dao.SelectOrderByOrderID(strOrderNo);
                if (srcOrder == null) { return; }
                order = (Order)srcOrder.Clone();
            }
            else
            {
                order = Dao.SelectOrderByOrderID(strOrderNo);
            }

            if (order == null) { return; }

            // Details are loaded into the order through the ref parameter, so OrderGoodsList is
            // read only after this call.
            OrderManager.GetOrderDetails(Dao, ref order);

            if (order.OrderGoodsList != null)
            {
                // isNeedCalculate is evaluated once for the order and the same flag is passed to
                // every goods item.
                var needCalculate = OrderUtils.isNeedCalculate(order);
                order.OrderGoodsList.ForEach(o => o.calculate(needCalculate));
            }

            // The discount is overridden only when both conditions hold. For example, iDiscount 0
            // keeps the stored discount even if a type is given, and a null type passes the != ""
            // check.
            if (strDiscountType != "" && iDiscount != 0)
            {
                order.DISCOUNT_TYPE = strDiscountType;
                order.DISCOUNT = iDiscount;
                order.DISCOUNT_AMOUNT = discountAmount;
            }

            // The split number is forwarded as given, so -1 prints for the whole order.
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT, orderUuid, strOrderNo, null, iPaymentSplitNo);
        }
    }
}
